/*
 * Runs a four-vote contest between pairs drawn from girlRandom.canidate. After a short intro the
 * first pair appears in place. Each click on this object or on rightbtn advances the static count,
 * locks both buttons for two seconds and hides the old pair. On the next frame the new pair slides
 * in from the start positions and a like icon is marked for the vote just cast. After the fourth
 * vote a one-second timer resets count and swaps myObj for nextObj.
 */
using UnityEngine;

public class showGirl : MonoBehaviour
{	
	public GameObject girl1;
	public GameObject girl2;
	public GameObject nextObj;
	public GameObject myObj;
	public GameObject rightbtn;

	public GameObject like1;
	public GameObject like2;
	public GameObject like3;
	public GameObject like4;

	public Sprite like1sp;

	public Vector3 positionRight;
	public Vector3 positionLeft;
	public Vector3 positionRightStart;
	public Vector3 positionLeftStart;
	
	private bool votingDone;
	private bool contestOver;
	private int index;
	private bool isclicked;
	/// <summary>
	/// Shared by the slide-in, where it grows 0.02 per frame, and the exit timer, where it grows by
	/// real seconds; each vote resets it to 0.
	/// </summary>
	private float animTime;
	private float girlsShowTime;

	
	bool buttonsLocked;
	float timer;
	
	/// <summary>
	/// Round number from 0 to 4. It is static, so every instance sees it, and it is reset to 0 when
	/// the contest ends.
	/// </summary>
	public static int count = 0;
	
	bool reachDestination;
	
	// Use this for initialization
	void Start ()
	{	
		isclicked = false;
		reachDestination = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Reopens both vote colliders once more than two seconds of real time have passed since
		// the vote, then stops counting.
		if (buttonsLocked) {
			timer += Time.deltaTime;
			if (timer > 2.0f) {
				gameObject.GetComponent<Collider2D> ().enabled = true;
				rightbtn.GetComponent<Collider2D> ().enabled = true;
				timer = 0;
				buttonsLocked = false;
			}
		}  
		// Intro delay for round 0: 0.02 per frame crosses 1.0 after about 51 frames and raises
		// isclicked, so the set-girls block shows the first pair.
		if (girlsShowTime < 1.0f && count == 0) {
			girlsShowTime += 0.02f;
			if (girlsShowTime > 1.0f) {
				isclicked = true;
			}
		}
		
		// After the fourth vote animTime counts real seconds, and contestOver is raised once it
		// passes one second.
		if (votingDone) {
			animTime += Time.deltaTime;
			if (animTime > 1.0f) {
				contestOver = true;
			}
		}
		
		// contestOver is only raised once animTime is past 1, so the swap happens on that frame.
		// Mathf.Lerp clamps t to 1, which leaves both girls at their start positions.
		if (contestOver) {
			if (animTime > 1.0f) {
				count = 0;
				nextObj.SetActive (true);
				myObj.SetActive (false);
			}
			if (AppController.isMusic) {
				like1.GetComponent<AudioSource> ().Play ();
			}
			
			
			girl1.transform.position = new Vector3 (Mathf.Lerp (positionLeft.x, positionLeftStart.x, animTime), Mathf.Lerp (positionLeft.y, positionLeftStart.y, animTime), transform.position.z);
			girl2.transform.position = new Vector3 (Mathf.Lerp (positionRight.x, positionRightStart.x, animTime), Mathf.Lerp (positionRight.y, positionRightStart.y, animTime), transform.position.z);
		}
		// girls slide in
		if (!reachDestination && count == 1) {
			// Rounds 1 to 3: t grows 0.02 per frame, so the pair reaches the final positions after
			// about 50 frames. Lerp clamps the overshoot, and z is taken from this object.
			animTime += 0.02f;
			if (animTime > 1.0f) {
				reachDestination = true;
			}
			girl1.transform.position = new Vector3 (Mathf.Lerp (positionLeftStart.x, positionLeft.x, animTime), Mathf.Lerp (positionLeftStart.y, positionLeft.y, animTime), transform.position.z);
			girl2.transform.position = new Vector3 (Mathf.Lerp (positionRightStart.x, positionRight.x, animTime), Mathf.Lerp (positionRightStart.y, positionRight.y, animTime), transform.position.z);
		} else if (!reachDestination && count == 2) {
			animTime += 0.02f;
			if (animTime > 1.0f) {
				reachDestination = true;
			}
			girl1.transform.position = new Vector3 (Mathf.Lerp (positionLeftStart.x, positionLeft.x, animTime), Mathf.Lerp (positionLeftStart.y, positionLeft.y, animTime), transform.position.z);
			girl2.transform.position = new Vector3 (Mathf.Lerp (positionRightStart.x, positionRight.x, animTime), Mathf.Lerp (positionRightStart.y, positionRight.y, animTime), transform.position.z);
		}else if (!reachDestination && count == 3) {
			animTime += 0.02f;
			if (animTime > 1.0f) {
				reachDestination = true;
			}
			girl1.transform.position = new Vector3 (Mathf.Lerp (positionLeftStart.x, positionLeft.x, animTime), Mathf.Lerp (positionLeftStart.y, positionLeft.y, animTime), transform.position.z);
			girl2.transform.position = new Vector3 (Mathf.Lerp (positionRightStart.x, positionRight.x, animTime), Mathf.Lerp (positionRightStart.y, positionRight.y, animTime), transform.position.z);
		}
		
		
		// set girls
		if (isclicked) {
			// Runs one frame after a vote or after the intro. Fixed candidate indices pick each
			// round's pair, which is placed at the start positions for the slide; round 0 goes
			// straight to the final positions. like1sp then marks the icon for the vote just cast,
			// so count 2 shows candidates 4 and 1 and marks like2.
			if (count == 0) {
				girl1 = girlRandom.canidate [1];
				girl2 = girlRandom.canidate [3];
				girl1.transform.position = positionLeft;
				girl2.transform.position = positionRight;
				girl1.SetActive (true);
				girl2.SetActive (true);
			}
			if (count == 1) {
				
				girl1 = girlRandom.canidate [4];
				girl2 = girlRandom.canidate [2];
				girl1.transform.position = positionLeftStart;
				girl2.transform.position = positionRightStart;
				
				girl1.SetActive (true);
				girl2.SetActive (true);
				if (AppController.isMusic) {
					like1.GetComponent<AudioSource> ().Play ();
					
				}
				like1.GetComponent<SpriteRenderer> ().sprite = like1sp;
				
				
			}
			if (count == 2) {
				girl1 = girlRandom.canidate [4];
				girl2 = girlRandom.canidate [1];
				girl1.transform.position = positionLeftStart;
				girl2.transform.position = positionRightStart;
				girl2.SetActive (true);
				
				girl1.SetActive (true);
				if (AppController.isMusic) {
					like1.GetComponent<AudioSource> ().Play ();
					
				}
				
				like2.GetComponent<SpriteRenderer> ().sprite = like1sp;
				
				
			}if (count == 3) {
				
				
				girl1 = girlRandom.canidate [2];
				girl2 = girlRandom.canidate [1];
				girl1.transform.position = positionLeftStart;
				girl2.transform.position = positionRightStart;
				girl2.SetActive (true);
				
				girl1.SetActive (true);
				if (AppController.isMusic) {
					like1.GetComponent<AudioSource> ().Play ();
					
				}
				
				like3.GetComponent<SpriteRenderer> ().sprite = like1sp;
				
				
			}
			// Last vote: no new pair is chosen, and hiding was skipped for count 4, so the final
			// pair stays on screen; like4 is marked and votingDone starts the exit timer.
			if (count == 4) {
				votingDone = true;
				if (AppController.isMusic) {
					like1.GetComponent<AudioSource> ().Play ();
					
				}
				like4.GetComponent<SpriteRenderer> ().sprite = like1sp;
				
			}
			
			
			isclicked = false;
		}
		
		
		
		// Both buttons act the same way, and the chosen side is not recorded; only the round
		// advances.
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			count++;
			gameObject.GetComponent<Collider2D> ().enabled = false;
			rightbtn.GetComponent<Collider2D> ().enabled = false;
			if (count < 4) {
				girl1.SetActive (false);
				girl2.SetActive (false);
			}
			animTime = 0;
			// The set-girls block sits above this one, so the new pair appears on the next frame.
			isclicked = true;
			reachDestination = false;
			buttonsLocked = true;
		}
		
		
		if (Utility.isClicked_2D (rightbtn.GetComponent<Collider2D> ())) {
			gameObject.GetComponent<Collider2D> ().enabled = false;
			rightbtn.GetComponent<Collider2D> ().enabled = false;
			count++;
			if (count < 4) {
				girl1.SetActive (false);
				girl2.SetActive (false);
			}
			
			animTime = 0;
			isclicked = true;
			reachDestination = false;
			buttonsLocked = true;
		}
		
	}
}
