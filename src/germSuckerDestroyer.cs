/*
 * When notified, finds the germs overlapping this object's collider. Each newly hit germ is
 * switched from its autoMovement to its Animator, once only.
 */
using UnityEngine;

public class germSuckerDestroyer : MonoBehaviour {

	public GameObject[] allGrems;
	/// <summary>
	/// One flag per germ, at the same index as allGrems.
	/// </summary>
	bool[] germsSucked = new bool[5];
	
	// Use this for initialization
	void Start(){
		for (int i = 0; i<allGrems.Length; i++) {
			allGrems [i].GetComponent<Animator> ().enabled = false;
		}
	}
	
	void Update () {
	}

	
	public void MessageRecieved() {
		for (int i = 0; i < allGrems.Length; i++) {
			if (!germsSucked [i]) {
				if (this.gameObject.GetComponent<Collider2D> ().bounds.Intersects (allGrems [i].GetComponent<Collider2D> ().bounds)) {
					germsSucked [i] = true;
					allGrems [i].GetComponent<autoMovement> ().enabled = false;
					allGrems [i].GetComponent<Animator> ().enabled = true;
				}
			}
		}
	}
}
