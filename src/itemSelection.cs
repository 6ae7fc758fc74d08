/*
 * One entry in the crown selection dialog. The entry with SubItemNumber 0 starts enlarged as the
 * shared selection. A click records SubItemNumber as crownSelected and isCutomize as the static
 * _isCoutomize, copies the sprite to RefrenceObject, and repositions each gem. It then moves the
 * enlargement from the previous entry to this one, closes the dialog and shows the bar.
 */
using UnityEngine;

public class itemSelection : MonoBehaviour
{
    public GameObject RefrenceObject;
    public int SubItemNumber;
    private static GameObject selectedItem;
    public GameObject Dialog;
    public GameObject bar;
    public AllGemPositionsWithTheirItems[] gems;

    private Vector3 InitialScale;
    public bool isCutomize=false;
    public static bool _isCoutomize; 
    public   Vector3  newScale=new Vector3(0.3f,0.3f,1);
    // Use this for initialization
    void Start()
    {
        InitialScale = transform.localScale;
        if(SubItemNumber == 0)
        {
            
            selectedItem = gameObject;
            selectedItem.transform.localScale = newScale;
        }
       
    }
    // Update is called once per frame
    void Update()
    {
        if (Utility.isClicked_2D(GetComponent<Collider2D>()))
        {

            _isCoutomize = isCutomize;
            AppController.crownSelected = SubItemNumber;
            RefrenceObject.GetComponent<SpriteRenderer>().sprite = GetComponent<SpriteRenderer>().sprite;

            for (int i = 0;i<gems.Length;i++)
            {
                gems[i].ChangePositions();
            }

            // selectedItem is static and shared by all entries. It is set only by the
            // SubItemNumber 0 entry's Start or by a click, so that entry must have started before
            // any click.
            selectedItem.transform.localScale = selectedItem.GetComponent<itemSelection>().InitialScale;
            selectedItem = gameObject ;
            selectedItem.transform.localScale = newScale;
            
            Dialog.SetActive(false);
            AppController._isDialogue = false;
            bar.SetActive(true);
            Debug.Log("sub item selected  ");

            ShowParticles.ClickCall(transform.position);

        }

    }
}
