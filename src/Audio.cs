/*
 * On Awake, destroys any object named GamePlayM and clears SoundInit.AudioBegin when one was
 * found.
 */
using UnityEngine;

public class Audio : MonoBehaviour {
	
	// Use this for initialization
	void Awake () {

        GameObject gameMusicObj = GameObject.Find("GamePlayM");
        if(gameMusicObj)
        {
            SoundInit.AudioBegin = false;
            Destroy(gameMusicObj);
        }
    
	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
