/*
 * When enabled, finds the object tagged mainItem. If AppController.isneklace is set, it moves that
 * object under the necklace holder, shows the holder at necklacePos and necklaceScale, and puts
 * the item's first child on sorting layer ID 4.
 */
using UnityEngine;

public class girlsJewelry : MonoBehaviour
{
    private GameObject[] des;

    private GameObject mainObj;
    private GameObject mainobj1;

    public GameObject mobile;
    public GameObject neckalce;
    public GameObject crown;
    public GameObject braslates;
    public GameObject hairPin;
    public GameObject ear1;
    public GameObject ear2;

   public Vector3 necklaceScale; 
   public Vector3 mobileScale; 
   public Vector3 crowScale; 
   public Vector3 brelateSacle; 
   public Vector3 hairPinScale; 
   public Vector3 ear1Scale; 
   public Vector3 ear2Scale; 
   public Vector3 necklacePos; 
   public Vector3 mobilePos; 
   public Vector3 crowPos; 
   public Vector3 brelatePos; 
   public Vector3 hairPinPos; 
   public Vector3 ear1pos; 
   public Vector3 ear2pos; 
    void OnEnable()
    {
        mainObj = GameObject.FindGameObjectWithTag("mainItem");
        Debug.Log(mainObj.name);
        if(AppController.isneklace)
        {
            mainObj.transform.parent = neckalce.transform;
            neckalce.SetActive(true);
            neckalce.transform.localPosition = necklacePos;
            neckalce.transform.localScale = necklaceScale;
            // Resetting scale and position after re-parenting makes the item take exactly the
            // holder's placement, whatever transform it had before.
            mainObj.transform.localScale = Vector3.one;
            mainObj.transform.localPosition = Vector3.zero;
            mainObj.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sortingLayerID = 4;

        }

    }
        void Start ()
    {
       
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
