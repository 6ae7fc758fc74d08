using UnityEngine;

public class Destroy : MonoBehaviour
{
    private GameObject[] des;
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        if(Utility.isClicked_2D(GetComponent<Collider2D>()))
        {
           des = GameObject.FindGameObjectsWithTag("mainItem");
            for (int i = 0; i < des.Length; i++)
            {
                Destroy(des[i]);
            }
        }
	}
}
