/*
 * A hammer that can be dragged and springs back home, but locks itself while its strike animation
 * plays. Picking it up sets the static IsHamerSelected flag that tableScript watches. hamerParent
 * forwards animation events to PlayAnim and EndAnim: PlayAnim disables dragging, and EndAnim
 * counts one repair, re-enables dragging and sends the hammer home.
 */
using UnityEngine;

public class hamerScript : MonoBehaviour
{
    private bool detected;
    private Vector3 initialPosition;
    [HideInInspector]
    public bool gotoInitial = true;
    private Vector2 offset;
    private float animTime=1f;
    private bool isClickAllow;
    public static bool IsHamerSelected;
    private bool isdone;
    private Vector3 initialSize;
    public Vector3 scale;
 
    void Awake()
    {
        
    }
    void Start()
    {
        IsHamerSelected = false;
        initialPosition = transform.position;
        initialSize = transform.localScale;
        // gotoInitial starts false, so the hammer does not move until it has been dragged once;
        // pickup and EndAnim turn it on.
        gotoInitial = false;
        isClickAllow = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (isClickAllow)
        {
            if (Utility.isTouched() && !isdone)
            {
               
                if (Utility.isClicked_2D(GetComponent<Collider2D>()) && !detected)
                {
                    Utility.SoundPollInitCall();
                    animTime = 0;
                    offset = new Vector2(gameObject.transform.position.x - Utility.getPositionVector2().x, gameObject.transform.position.y - Utility.getPositionVector2().y);
                    detected = true;
                    transform.localScale = scale;
                    IsHamerSelected = true;
                    gotoInitial = true;
                }

                if (detected)
                {
                    gameObject.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
                    if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected)
                    {
                        detected = false;
                        IsHamerSelected = false;

                    }
                }
            }
            // The return runs on any frame when the hammer is not held, 0.05 of Lerp per frame,
            // until animTime reaches 1.
            if (!detected && animTime < 1 && gotoInitial)
            {
                transform.localScale = initialSize;
                animTime += 0.05f;
                transform.position = new Vector3(Mathf.Lerp(transform.position.x, initialPosition.x, animTime),
                Mathf.Lerp(transform.position.y, initialPosition.y, animTime), transform.position.z);
            }
        }
    }

    public void PlayAnim()
    {

        if (AppController.isMusic)
            transform.parent.GetComponent<AudioSource>().Play();
        
        // Clearing detected and IsHamerSelected drops the hammer from the finger and hides the
        // table hints. Clearing gotoInitial keeps it where it struck until EndAnim.
        IsHamerSelected = false;
        gotoInitial = false;
        detected = false;
        isClickAllow = false;
    }
    public void EndAnim()
    {
        // TotalRepairObj is the number of children under the tables' parent, as set by
        // tableScript. The equality test fires once, when the last strike finishes, flagging
        // hamerDone and celebrating.
        tableScript.RepairDoneCount++;
        isClickAllow = true;
        if(tableScript.TotalRepairObj==tableScript.RepairDoneCount)
        {
            Debug.Log("Hamer Done");
            RepaingSceneEnding.hamerDone = true;
            ShowParticles.Celebration();
        }
           
        gotoInitial = true;
        transform.parent.GetComponent<AudioSource>().Stop();
    }
}
