/*
 * Makes this a draggable tool that shows a tray and turns on its children when grabbed. While
 * dragged it messages otherCollider every frame, and on release it sends a second message and puts
 * itself back.
 */
using UnityEngine;

public class medicalScreenPlucker : MonoBehaviour {

	public bool detected;
	Vector3 initialPosition;
	Vector2 offset;
	public GameObject otherCollider;
	public GameObject tray;
	// Use this for initialization
	void Awake () {
	}
	void Start(){
		initialPosition = transform.position;
	}
	
	
	void Update () {
		if (Utility.isTouched()) {
			if(Utility.isClicked_2D(GetComponent<Collider2D>()) && !detected && !SimpleEscape.dialogeActivated){
				tray.SetActive(true);
				GetComponent<SpriteRenderer>().enabled = false;
				for(int i = 0; i<transform.childCount;i++){
					transform.GetChild(i).gameObject.SetActive(true);
				}
				// initialPosition is retaken at each grab, so the tool returns to where this drag
				// began.
				initialPosition = transform.position;
				offset = new Vector2(this.gameObject.transform.position.x-Utility.getPositionVector2().x,this.gameObject.transform.position.y-Utility.getPositionVector2().y);
				detected = true;
			}
			if(detected)
			{
				this.gameObject.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
				otherCollider.SendMessage("MessageRecieved");
				if(Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
				{
					if (detected)
					{
						otherCollider.SendMessage("MessageRecieved2");

						GetComponent<SpriteRenderer>().enabled = true;
						// The tray's "go" animation plays first, and Fun hides the tray and
						// children half a second later, giving the animation time to run.
						tray.GetComponent<Animator>().SetTrigger("go");
						Invoke("Fun",.5f);
						for(int i=0; i<transform.childCount;i++){
							transform.GetChild(i).gameObject.SetActive(false);
						}
						detected = false;
						transform.position = initialPosition;
					}
				}
			}
		}
	}

	void Fun(){
		for(int i=0; i<transform.childCount;i++){
			transform.GetChild(i).gameObject.SetActive(false);
		}
		tray.SetActive(false);
	}
}
