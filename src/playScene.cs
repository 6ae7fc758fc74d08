/*
 * Loads the scene with the build index set in level once this object's 2D collider is released,
 * after clearing the necklace flag; a press plays its click sound if music is on, and the load is
 * deferred 0.01 s through Invoke.
 */
using UnityEngine;

public class playScene : MonoBehaviour {

	public int level;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
            if (Utility.isClicked_2D(GetComponent<Collider2D>()))
            {
                if (AppController.isMusic)
                {
                    GetComponent<AudioSource>().Play();
                }
            }
            if (Utility.isClickedUp_2D(GetComponent<Collider2D>()))
            {
                AppController.isneklace = false;
                Invoke("DoThisOnBtnUp", 0.01f);
            }
	}

    void DoThisOnBtnUp() {
        Application.LoadLevel(level);
    }
}
