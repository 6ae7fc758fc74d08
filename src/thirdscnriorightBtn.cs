/*
 * Raises a private static flag on a click of this object's 2D collider; nothing here clears it.
 */
using UnityEngine;

public class thirdscnriorightBtn : MonoBehaviour {


	private static bool RightClick;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Utility.isClicked_2D(GetComponent<Collider2D>()))
		{
			RightClick=true;
		}
	
	}
}
