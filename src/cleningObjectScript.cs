/*
 * A dust spot that fades as the dragged cleaner rubs it. While touch 0 moves and the two colliders
 * overlap, each accepted wipe lowers alpha by 1/wipes, at most once per timeDelayInWipe seconds.
 * At zero alpha the spot adds itself to the static objectsCleaned. A child hint shows while the
 * cleaner is held and the spot is unfinished.
 */
using UnityEngine;

public class cleningObjectScript : MonoBehaviour
{

    public GameObject cleanerObject;
    public int totalCleaeningObject;
    public float wipes;
    private float subtractFacter;
    private SpriteRenderer sprendrer;

    public static int objectsCleaned = 0;

    private bool isDone;
    private float timeCount;

    private static bool allDone;

    public static bool isCleaning;

    public Vector3 newPosition;
    public float timeDelayInWipe=0.5f;

    void OnEnable()
    {
        if (itemSelection._isCoutomize)
            transform.localPosition = newPosition;

        isCleaning = false;
       objectsCleaned = 0;
       sprendrer = GetComponent<SpriteRenderer>();
        sprendrer.color = new Color(1,1,1, 1);
       isDone = false;
        // For example, wipes = 4 gives 0.25, so four accepted wipes take alpha from 1 to 0.
        subtractFacter = 1 / wipes;
        allDone = false;
    }
  
	// Update is called once per frame
    void Update()
    {
       

        // timeCount keeps growing between wipes and resets only on an accepted wipe, so the first
        // rub after a pause counts at once.
        timeCount += Time.deltaTime;
        if (GetComponent<Collider2D>().bounds.Intersects(cleanerObject.GetComponent<Collider2D>().bounds) && !isDone && timeCount > timeDelayInWipe && Utility.getTouched_Phase2D(0) == TouchPhase.Moved)
        {
            if (AppController.isMusic&&!cleanerObject.transform.parent.GetComponent<AudioSource>().isPlaying)
            {
                cleanerObject.transform.parent.GetComponent<AudioSource>().Play();
            }
            timeCount = 0;
            sprendrer.color = new Color(1, 1, 1, sprendrer.color.a-subtractFacter);
         if(sprendrer.color.a<=0)
            {
                objectsCleaned++;
                ShowParticles.ClickCall(transform.position);
                isDone = true;
            }
         }
        
       

        // objectsCleaned and allDone are static, so every spot checks the shared total but only
        // the first to see it reached sets DustDone and celebrates. The check runs only while the
        // cleaner is not held or this spot is finished.
        if(DragCleaner.isClkeanerSelected&&!isDone)
        {
            transform.GetChild(0).gameObject.SetActive(true);
        }
        else
        {
            transform.GetChild(0).gameObject.SetActive(false);
            // success sequence

            if (objectsCleaned>=totalCleaeningObject&&!allDone)
            {
                Debug.Log("cleaning Done");
                RepaingSceneEnding.DustDone = true;
                allDone = true;
                ShowParticles.Celebration();
            }
                
        }

          
    }
}
