using UnityEngine;

public class crossingDialog : MonoBehaviour
{
    public GameObject Dialog;
    public GameObject bar;
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	     
        if(Utility.isClicked_2D(GetComponent<Collider2D>()))
        {
            Dialog.SetActive(false);
            AppController._isDialogue = false;
            bar.SetActive(true);
        }

    }
}
