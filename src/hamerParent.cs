using UnityEngine;

public class hamerParent : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {
        
	}
	
	// Update is called once per frame
	void Update ()
    {
	    
	}

    void StartAnim()
    {
        transform.GetChild(0).gameObject.GetComponent<hamerScript>().PlayAnim();
    }

    void EndAnim()
    {
        transform.GetChild(0).gameObject.GetComponent<hamerScript>().EndAnim();
    }
}
