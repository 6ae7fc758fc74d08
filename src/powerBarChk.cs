/*
 * Once powerBar's x scale reaches 0.5, every frame after that fires the "go" trigger on
 * mainItemBar and activates mainItemBar2.
 */
using UnityEngine;

public class powerBarChk : MonoBehaviour 
{

	public GameObject powerBar,mainItemBar,mainItemBar2;
	private bool chk;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(powerBar.transform.localScale.x >= 0.5f)
		{
			mainItemBar.GetComponent<Animator>().SetTrigger("go");
			mainItemBar2.SetActive(true);

		}
	}
}
