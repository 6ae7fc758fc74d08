/*
 * A click on this button turns off every mermet button's collider, plays its sound, stores index
 * as AppController.murmetSelected and sets the animator's "go" bool. Fun turns the colliders back
 * on after 4 seconds, so taps during the change animation are ignored.
 */
using UnityEngine;

public class ChangeMurmet : MonoBehaviour 
{
	public int index;
	public GameObject murmetAnimator;
	public GameObject[] allMurmetsButtons;

	void Start () 
	{
	 
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Utility.isClicked_2D(GetComponent<Collider2D>()) && !SimpleEscape.dialogeActivated)
		{
			colliderEnableDisable(false);
			if(AppController.isMusic)
			{
				GetComponent<AudioSource>().Play();
			}
			Invoke("Fun",4);
			AppController.murmetSelected = index;
			murmetAnimator.GetComponent<Animator>().SetBool("go",true);
		}

	}
	void colliderEnableDisable(bool enAble)
	{
		for(int i=0; i<allMurmetsButtons.Length;i++)
		{
			allMurmetsButtons[i].GetComponent<Collider2D>().enabled=enAble;
		}
	}
	void Fun()
	{
		colliderEnableDisable(true);
	}
}
