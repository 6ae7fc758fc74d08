/*
 * Turns vertical touch drags into Up and Down movements while no dialog is open. Each Moved phase
 * measures the step since the last sample; when it passes 5% of the screen height, it appends a
 * movement and raises the static ups or downs flag, which stays set until the next enable. Lifting
 * a finger clears the list, and CheckForPatternMove compares a slice of it with a given pattern.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class Gestures : MonoBehaviour
{
	public enum Movement
	{
		Up,
		Down
	}
	public List <Movement> movements = new List<Movement>();
	
	private Vector2 fingerStart;
	private Vector2 fingerEnd;
	
	private float dragDistance;  //minimum distance for a swipe to be registered
	 public static bool downs;
	public static bool ups=false;
	void OnEnable(){
		ups = false;
		downs = false;
	}

	void Start () 
	{
		// This uses integer maths, so a 1080-pixel-high screen gives 54 pixels and 1000 gives 50.
		dragDistance = (Screen.height * 5) / 100;
	}

	void Update ()
	{
		
		if (AppController.isDialogue == false) {
			foreach (Touch touch in Input.touches) {
				if (touch.phase == TouchPhase.Began && AppController.isDialogue == false) {
					//save began touch 2d point	
					fingerStart = touch.position;
					fingerEnd = touch.position;
				}
				if (touch.phase == TouchPhase.Moved && AppController.isDialogue == false) {
					//save ended touch 2d point
					fingerEnd = touch.position;
					
					//Check if drag distance is greater than 5% of the screen height
					if (Mathf.Abs (fingerStart.x - fingerEnd.x) > Mathf.Abs (fingerStart.y - fingerEnd.y)) {
						//Horizontal swipe or Diagonal swipe
					} else if (Mathf.Abs (fingerEnd.y - fingerStart.y) > dragDistance) {//It's a drag
							//Check if drag is Vertical

						if (fingerEnd.y - fingerStart.y > 1) {//If drag direction is greater than 0, then direction is Upwards
							movements.Add (Movement.Up);
							ups = true;
				
						} else if (fingerEnd.y - fingerStart.y < -1) {//If drag direction is less than 0, then direction is Downwards
							movements.Add (Movement.Down);
							downs = true;
						}
					}
					// fingerStart is re-based on every move, horizontal or not, so a slow drag
					// whose steps each stay under the threshold never registers.
					fingerStart = touch.position;
				}
				if (touch.phase == TouchPhase.Ended) {
					fingerStart = Vector2.zero;
					fingerEnd = Vector2.zero;
					movements.Clear ();
				}
			}

		}
	}
	
	
	bool CheckForPatternMove (int startIndex, int lengthOfPattern, List<Movement> movementToCheck) {
		// For example, movements [Up, Down, Up] with start 1 and length 2 match [Down, Up]; any
		// slice running past the end gives false.
		if (lengthOfPattern > movements.Count) {
			return false;
		}
		
		if (startIndex + lengthOfPattern > movements.Count) {
			return false;
		}	
		List<Movement> _patternMovements = new List<Movement> ();	
		for (int i = startIndex; i < startIndex + lengthOfPattern; i++) {
			_patternMovements.Add (movements [i]);
		}	
		return _patternMovements.SequenceEqual (movementToCheck);

	}

}
