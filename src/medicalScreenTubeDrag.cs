/*
 * Drags the tube by touch in the same way as the towel, with no sound, and also shows pointer1 and
 * Pointer2 while it is held. Each dragged frame moves the tube by the finger plus the grab offset
 * and sends MessageRecieved to otherCollider. When the touch ends, the pointers, the children and
 * the original sprite are reset and the tube snaps back.
 */
using UnityEngine;

public class medicalScreenTubeDrag : MonoBehaviour 
{
	public bool detected;
	private Vector3 initialPosition;
	private Vector2 offset;
	public GameObject  otherCollider;
	public Sprite dragSprite;

	private Sprite originalSprite;
	public GameObject pointer1;
	public GameObject Pointer2;
	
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
				GetComponent<SpriteRenderer>().sprite = dragSprite;
				pointer1.SetActive(true);
				Pointer2.SetActive(true);
				for(int i=0; i < transform.childCount; i++)
				{
					transform.GetChild(i).gameObject.SetActive(true);
				}
				initialPosition = transform.position;
				offset = new Vector2(gameObject.transform.position.x - Utility.getPositionVector2().x , gameObject.transform.position.y - Utility.getPositionVector2().y );
				detected=true;
			
			}
			
			
			if(detected)
			{
				gameObject.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x,Utility.getPositionVector2().y + offset.y, transform.position.z ); 
				
				// The receiver is told on every frame of the drag, not only on release, so it can
				// act on whatever the tube passes over.
				otherCollider.SendMessage("MessageRecieved");
				
				if(Utility.getTouched_Phase2D(0)== TouchPhase.Ended && detected)
				{
					pointer1.SetActive(false);
					Pointer2.SetActive(false);
					GetComponent<SpriteRenderer>().sprite  = originalSprite;
					for(int i=0; i < transform.childCount; i++)
					{
						transform.GetChild(i).gameObject.SetActive(false);
					}
					detected = false;
					// Start sets initialPosition only once, but each grab refreshes it, so the
					// tube returns to its pick-up spot.
					transform.position = initialPosition;
					
					
				}
			}
			
		}
		
		
		
		
	}
}
