/*
 * Each time it is enabled, this object jumps to startPosition, plays its sound if music is on, and
 * then slides to endPosition.
 */
using UnityEngine;

public class startAnim : MonoBehaviour {
	
	private float animTime;
	public Vector3 startPosition;
	public Vector3 endPosition;

	private bool reachDestination;
	void Awake(){
	}
	void OnEnable(){
		
		        transform.position = startPosition;
				reachDestination = false;
				animTime =0;
		if (AppController.isMusic) {
			GetComponent <AudioSource>().Play ();
		 
		}
		
	}
	// Update is called once per frame
	void Update () {
		
	if (!reachDestination) {
				// At 0.05 per frame t passes 1 after about 21 frames. Mathf.Lerp clamps t, so the
				// last step lands exactly on endPosition, and z is left unchanged.
				animTime += 0.05f;
				if (animTime > 1.0f) {
						reachDestination = true;
				}
				transform.position = new Vector3 (Mathf.Lerp (startPosition.x, endPosition.x, animTime), Mathf.Lerp (startPosition.y, endPosition.y, animTime), transform.position.z);
		}
	
	}
	
	void OnDisable(){
		transform.position = startPosition;
	}
}
