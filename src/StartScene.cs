/*
 * When this collider is clicked, nextObj is shown and thisObj hidden in the same frame.
 */
using UnityEngine;

public class StartScene : MonoBehaviour
{
    public GameObject nextObj;
    public GameObject thisObj;
  	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
       if(Utility.isClicked_2D(GetComponent<Collider2D>()))
        {
            nextObj.SetActive(true);
            thisObj.SetActive(false);
        }
	}
}
