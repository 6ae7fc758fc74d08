/*
 * Lets the player drag this tool by touch and messages otherCollider every frame of the drag so it
 * can test for overlaps. On release the tool snaps back to where it started.
 */
using UnityEngine;

public class medicalScreenGermSuckerDrag : MonoBehaviour {

	public bool detected;
	Vector3 initialPosition;
	Vector2 offset;
	public GameObject otherCollider;
	// Use this for initialization
	void Awake () {

	}
	void Start(){
		initialPosition = transform.position;
	}
	
	
	void Update () {
		if (Utility.isTouched()) {
			if(Utility.isClicked_2D(GetComponent<Collider2D>()) && !detected){
				Utility.SoundPollInitCall();
				// The offset keeps the grabbed point under the finger, so the tool does not jump
				// to centre itself on the touch.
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
						detected = false;
						transform.position = initialPosition;
					}
				}
			}
		}
	}
}
