using UnityEngine;

public class enableXray : MonoBehaviour {
	public GameObject xRayObj, homeBtn;
	public static bool isXrayEnabled;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D (GetComponent<Collider2D> ()) && !isXrayEnabled && !SimpleEscape.dialogeActivated) {
			isXrayEnabled = true;
			homeBtn.SetActive(false);
			xRayObj.SetActive(true);
		}
	}
}
