using UnityEngine;

public class changeItemBar : MonoBehaviour {
	public GameObject previousBar, nextBar;
	bool isDone;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (gameObject.transform.localScale.x > 0.5f && !isDone) {
			previousBar.SetActive (false);
			nextBar.SetActive(true);
			isDone = true;
		}
	}
}
