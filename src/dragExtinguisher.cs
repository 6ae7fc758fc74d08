/*
 * A draggable tool that springs back home, used in one of two roles chosen by isFire. A touch
 * beginning on its collider picks it up, plays Utility.SoundPollInitCall, enlarges it and makes it
 * follow the finger. It raises the static isExtinguisherSelected flag when isFire is set,
 * otherwise isSealer, so other scripts know which tool is held.
 */
using UnityEngine;

public class dragExtinguisher : MonoBehaviour
{

	private bool detected;
	private Vector3 initialPosition;
	private Vector2 offset;
    public static bool isExtinguisherSelected=false;
    public static bool isSealer;
    private float animTime = 1;
    private Vector3 initialSize;
    public Vector3 scale;

    private Animator dogAnimator;
    public bool isFire = true;


	// Use this for initialization

	void Awake ()
    {
        
	
	}
	void Start ()
    {
        // Only isExtinguisherSelected is reset here; isSealer keeps its previous value.
        isExtinguisherSelected = false;
		initialPosition = transform.position;
        initialSize = transform.localScale;
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (!Utility.isTouched()) {
			// Pickup sets animTime to 0, and each frame adds 0.05 as the Lerp factor toward
			// initialPosition. Mathf.Lerp clamps the factor at 1, so by about the twentieth frame
			// the tool sits exactly at home.
			if(animTime<1)
            {
                transform.localScale = initialSize;
		        animTime += 0.05f;
        		transform.position = new Vector3 (Mathf.Lerp (transform.position.x, initialPosition.x, animTime),	
                Mathf.Lerp (transform.position.y, initialPosition.y, animTime), transform.position.z);
                
            }

           
         }
        if (Utility.isTouched())
        {
          
           
            if (Utility.isClicked_2D(GetComponent<Collider2D>())&&!detected)
            {
                Utility.SoundPollInitCall();
                animTime = 0;
                // offset is the object position minus the touch point, so the tool keeps its place
                // relative to the finger.
                offset = new Vector2(gameObject.transform.position.x-Utility.getPositionVector2().x,gameObject.transform.position.y - Utility.getPositionVector2().y);
                detected = true;
                transform.localScale = scale;
                if (isFire)
                {
                    isExtinguisherSelected = true;
                }
                else
                {
                    isSealer = true;
                }

                    
            }

            if (detected)
            {
                    gameObject.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
                    // Release is read from touch 0's phase. Clearing detected stops the follow,
                    // and the return starts on the first frame with no touch.
                    if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected)
                   {
                        detected = false;
                    if (isFire)
                    {
                        isExtinguisherSelected = false;
                    }
                    else
                    {
                        isSealer = false;
                    }
                }
             }
        }
	}
}
