/*
 * Drags the medicine and, unlike the towel and tube, only acts on release. If it is dropped
 * overlapping otherCollider, the lips get the open-mouth sprite, otherCollider plays its "go"
 * animation and Fun is scheduled to advance the health bar. Whether or not it hits, the medicine
 * resets and snaps back.
 */
using UnityEngine;

public class medicineDrag : MonoBehaviour 
{
	public bool detected;
	private Vector3 initialPosition;
	private Vector2 offset;
	public GameObject  otherCollider;
	public Sprite dragSprite;
	public GameObject healtheBar,fish;
	public GameObject pointer;

	private Sprite originalSprite;

	public GameObject dragon;
	public GameObject lips;
	public Sprite mouthOpenSprite;
	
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
				
				
				pointer.SetActive(true);
				
				GetComponent<SpriteRenderer>().sprite = dragSprite;
				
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
				
				if(Utility.getTouched_Phase2D(0)== TouchPhase.Ended && detected)
				{

					pointer.SetActive(false);
					// The overlap is tested once, at touch end, so passing over the target
					// mid-drag does nothing.
					if(GetComponent<Collider2D>().bounds.Intersects(otherCollider.GetComponent<Collider2D>().bounds))
					{
						lips.GetComponent<SpriteRenderer>().sprite = mouthOpenSprite;
						// CancelInvoke stops pending invokes on changeMouthSprite so they do not
						// replace the open-mouth sprite just set.
						lips.GetComponent<changeMouthSprite>().CancelInvoke();
						otherCollider.GetComponent<Animator>().SetTrigger("go");
						Invoke("Fun",1);
						otherCollider.GetComponent<SpriteRenderer>().enabled = true;
						// Turning off its own collider makes later isClicked_2D tests fail, so the
						// medicine can be given only once.
						GetComponent<Collider2D>().enabled = false;
					}
					for(int i=0; i < transform.childCount; i++)
					{
						transform.GetChild(i).gameObject.SetActive(false);
					}
					GetComponent<SpriteRenderer>().sprite  = originalSprite;
					detected = false;
					transform.position = initialPosition;
				}
			}
			
		}
		
		
		
		
	}
	void Fun()
	{

		// Each finished task adds 1/6 to the bar's x scale: from 0, six tasks reach 1.0; from 0.5,
		// one task gives about 0.667.
		float localScale = healtheBar.transform.localScale.x + (1.0f/6);
		// The dragon steps 0.8 to the right per finished task, and its z is forced to 1.
		dragon.transform.position = new Vector3(dragon.transform.position.x +0.8f,dragon.transform.position.y,1);
		healtheBar.transform.localScale = new Vector3(localScale,healtheBar.transform.localScale.y,healtheBar.transform.localScale.z);
	}
}
