using UnityEngine;

public class changeMouthSprite : MonoBehaviour {

	public Sprite[] allExpressions;
	// Use this for initialization
	void Start () {
		float interval = Random.Range (2f, 5f);
		InvokeRepeating ("Fun", interval, interval);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void Fun(){
		int rand = Random.Range (0, allExpressions.Length);
		GetComponent<SpriteRenderer> ().sprite = allExpressions [rand];
	}
}
