/*
 * Lets the player drag this towel by touch and, on every dragged frame, sends MessageRecieved to
 * otherCollider so it can react to the current overlap. A press on the collider while
 * SimpleEscape.dialogeActivated is false swaps in dragSprite, shows the children, plays the sound
 * when music is on and records the grab offset. On TouchPhase.Ended it stops the sound, restores
 * the sprite, hides the children and snaps the towel back.
 */
using UnityEngine;

public class medicalScreenTowel : MonoBehaviour 
{
	public bool detected;
	private Vector3 initialPosition;
	private Vector2 offset;
	public GameObject  otherCollider;
	public Sprite dragSprite;

	private Sprite originalSprite;

	void Awake()
	{
		originalSprite = GetComponent<SpriteRenderer>().sprite;
	}
	void Start ()
	{
		initialPosition = transform.position;
	}



	void Update () 
	{
		if(Utility.isTouched())
		{
			if(Utility.isClicked_2D(GetComponent<Collider2D>()) && !detected && !SimpleEscape.dialogeActivated)
			{
				if(AppController.isMusic)
				{
					GetComponent<AudioSource>().Play();
				}

				GetComponent<SpriteRenderer>().sprite = dragSprite;

				for(int i=0; i < transform.childCount; i++)
				{
					transform.GetChild(i).gameObject.SetActive(true);
				}
				initialPosition = transform.position;
				// Keeps the grab point under the finger: a towel at (2,1) touched at (1.5,1) gives
				// an offset of (0.5,0), so the towel does not jump onto the touch.
				offset = new Vector2(gameObject.transform.position.x - Utility.getPositionVector2().x , gameObject.transform.position.y - Utility.getPositionVector2().y );
				detected=true;
			}
			
			
			if(detected)
			{
				gameObject.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x,Utility.getPositionVector2().y + offset.y, transform.position.z ); 

				otherCollider.SendMessage("MessageRecieved");

				if(Utility.getTouched_Phase2D(0)== TouchPhase.Ended && detected)
				{
					if(AppController.isMusic)
					{
						GetComponent<AudioSource>().Stop();
					}
					
					GetComponent<SpriteRenderer>().sprite  = originalSprite;
					for(int i=0; i < transform.childCount; i++)
					{
						transform.GetChild(i).gameObject.SetActive(false);
					}
					detected = false;
					// initialPosition was refreshed at the grab, so the towel returns to where it
					// was picked up.
					transform.position = initialPosition;
				}
			}

		}
		


	
	}
}
