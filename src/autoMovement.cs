/*
 * Moves this object back and forth between its start and a destination in local space, stepping a
 * linear interpolation a fixed amount each frame. At each end it swaps in the matching sprite or
 * scale and reverses direction.
 */
using UnityEngine;

public class autoMovement : MonoBehaviour {
	public Vector3 StartingPosition; 
	public Vector3 destinationPosition;
	float speed;
	public float incrementValue;
	public bool destinationChk;
	public Vector3 startingScale;
	public bool isSpriteGiven;
	public Sprite startingSprite,destinationSprite;
	public Vector3 destinationScale;

	// Use this for initialization
	void Start () {
		StartingPosition = transform.localPosition;
	}
	
	// Update is called once per frame
	void Update () {
		// speed is the interpolation fraction. With incrementValue 0.25 it runs 0, 0.25, 0.5,
		// 0.75, 1, then 1.25 sends it to the end branch. z is left unchanged.
		if (speed <= 1) {
			if(!destinationChk){
				transform.localPosition = new Vector3(Mathf.Lerp(StartingPosition.x, destinationPosition.x, speed),
				                                      Mathf.Lerp(StartingPosition.y, destinationPosition.y, speed),
				                                      transform.localPosition.z);
				speed += incrementValue;
			}else{
				transform.localPosition = new Vector3(Mathf.Lerp(destinationPosition.x, StartingPosition.x, speed),
				                                      Mathf.Lerp(destinationPosition.y, StartingPosition.y, speed),
				                                      transform.localPosition.z);
				speed += incrementValue;
			}
		} else {
			// Reaching an end resets the fraction to zero and flips destinationChk, so the next
			// leg runs the other way.
			if(destinationChk){
				speed = 0f;
				if(isSpriteGiven){
					GetComponent<SpriteRenderer>().sprite = startingSprite;
				}else
					transform.localScale = startingScale;
				destinationChk = false;
			}else{
				speed = 0f;
				if(isSpriteGiven){
					GetComponent<SpriteRenderer>().sprite = destinationSprite;
				}else
					transform.localScale = destinationScale;
				destinationChk = true;
			}
		}
	}
}
