/*
 * MurmetChanger hides every child, clears the animator's "go" bool and shows only the child at
 * AppController.murmetSelected, which therefore must be below childCount.
 */
using UnityEngine;

public class changeMermetShape : MonoBehaviour 
{
	// Use this for initialization

	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void MurmetChanger()
	{
		for(int i=0; i< transform.childCount; i++)
		{
			transform.GetChild(i).gameObject.SetActive(false);
		}
		GetComponent<Animator>().SetBool("go",false);
		transform.GetChild(AppController.murmetSelected).gameObject.SetActive(true);
	}
}
