/*
 * A broken table that the hammer repairs. OnEnable optionally moves it to newPosition, places the
 * hint 0.2 units to its left, and resets the shared repair counters. While the hammer is held the
 * hint shows. When the hammer's grandchild collider overlaps this table, the start trigger fires
 * on both animators once; hamerScript.EndAnim counts the repair later.
 */
using UnityEngine;

public class tableScript : MonoBehaviour
{
    public static int TotalRepairObj;
    public static int RepairDoneCount;

    public GameObject hamer;
    private bool  isDone;
    public GameObject Hint;
    public Vector3 newPosition;

    void OnEnable()
    {
        if (itemSelection._isCoutomize)
        {
            Debug.Log("to change position");
            transform.localPosition = newPosition;
        }
        
        Hint.transform.position = new Vector3(transform.position.x-0.2f,transform.position.y,1);
        isDone = false;
        Hint.SetActive(false);
        // Every sibling under the parent counts as a table to repair, and each table's OnEnable
        // resets RepairDoneCount to zero.
        TotalRepairObj = transform.parent.childCount;
        RepairDoneCount = 0;

    }
    // Update is called once per frame
    void Update()
    {

       
        if (hamerScript.IsHamerSelected && !isDone)
        {
            Hint.SetActive(true);
            // Only the first child of the hammer's first child is tested for overlap.
            if(hamer.transform.GetChild(0).GetChild(0).transform.GetComponent<Collider2D>().bounds.Intersects(GetComponent<Collider2D>().bounds))
            {
                hamer.GetComponent<Animator>().SetTrigger("start");
                GetComponent<Animator>().SetTrigger("start");
                // isDone stops the trigger from firing again and keeps this table's hint hidden
                // from then on.
                isDone = true;
                ShowParticles.ClickCall(transform.position);

            }
        }
        else
        {
            Hint.SetActive(false);
            
        }

       

    }
    
}
