/*
 * The podium result screen. Start freezes the animators of d1–d3 and rolls pos1Index as 0, 1 or 2.
 * Each Update places the dressed girl, canidate[0], at positionArr[pos1Index] and the two rivals
 * chosen in girlRandom in the other slots. It then reveals the stands, the crown and one animation
 * for that slot, and after about 100 frames shows the home button and particles.
 */
using UnityEngine;

public class finalgirlsResult : MonoBehaviour
{
    public static int pos1Index;

    public GameObject g1;
    public GameObject g2;
    public GameObject g3;

    public GameObject s1;
    public GameObject s2;
    public GameObject s3;

    public GameObject d1;
    public GameObject d2;
    public GameObject d3;
    public GameObject taaj;

    private float sceneEndingtime;
    private bool sceneEnded;

    public Vector3 pos1;
    public Vector3 pos2;
    public Vector3 pos3;

    public GameObject particleSystem;
    public GameObject homeButton;

    public Vector3[] positionArr = new Vector3[3];

    void Start ()
    {
        d1.GetComponent<Animator>().enabled = false;
        d2.GetComponent<Animator>().enabled = false;
        d3.GetComponent<Animator>().enabled = false;
       
        pos1Index = Random.Range(0, 3);

        if (AppController.isMusic)
            GetComponent<AudioSource>().Play();
    }
	
	// Update is called once per frame
	void Update ()
    {
		// This placement repeats every frame, so the girls stay pinned to their slots.
		g1 = girlRandom.canidate[0];
		g2 = girlRandom.canidate[girlRandom.girl1Index];
		g3 = girlRandom.canidate[girlRandom.girl2Index];
		girlRandom.canidate[0].transform.localScale = new Vector3 (0.5f,0.5f,0);
		girlRandom.canidate[girlRandom.girl1Index].transform.localScale = new Vector3 (0.5f,0.5f,0);
		girlRandom.canidate[girlRandom.girl2Index].transform.localScale = new Vector3 (0.5f,0.5f,0);

		// The slots rotate. pos1Index 0 puts g3 at 1 and g2 at 2, 1 puts g3 at 2 and g2 at 0, and
		// 2 puts g3 at 0 and g2 at 1, so each slot gets exactly one girl.
		g1.transform.localPosition = positionArr [pos1Index];

		if (pos1Index==0) 
		{		
			g3.transform.localPosition = positionArr [1];
			g2.transform.localPosition = positionArr [2];
		}
		else if(pos1Index==1)
		{
			g3.transform.localPosition = positionArr [2];
			g2.transform.localPosition = positionArr [0];
		}		
		else if(pos1Index==2)
		{
			g3.transform.localPosition = positionArr [0];
			g2.transform.localPosition = positionArr [1];
		}
        g1.SetActive(true);
        g2.SetActive(true);
        g3.SetActive(true);

		// The branch is chosen by comparing g1's position with each slot using Unity's approximate
		// Vector3 equality. Slot 0 shows all three s objects, animates d1 and puts the crown at
		// pos3. Slot 1 shows only s3, animates d3 and uses pos1. Slot 2 shows s2 and s3, animates
		// d2 and uses pos2.
		if (g1.transform.localPosition == positionArr [0]) 
        {
            s1.SetActive(true);
            s2.SetActive(true);
            s3.SetActive(true);

            d1.SetActive(true);
            d2.SetActive(true);
            d3.SetActive(true);
			d1.GetComponent<Animator>().enabled = true;
			taaj.transform.localPosition = pos3;
            taaj.SetActive(true);
            sceneEnded = true;
        }
		else if (g1.transform.localPosition == positionArr [1])
        {
            s3.SetActive(true);

            d1.SetActive(true);
            d2.SetActive(true);
            d3.SetActive(true);
			d3.GetComponent<Animator>().enabled = true;
			taaj.transform.localPosition = pos1;
            taaj.SetActive(true);
            sceneEnded = true;
        }
		else if (g1.transform.localPosition == positionArr [2])
        {
            s3.SetActive(true);
            s2.SetActive(true);

            d1.SetActive(true);
            d3.SetActive(true);
            d2.SetActive(true);
			d2.GetComponent<Animator>().enabled = true;
			taaj.transform.localPosition = pos2;
            taaj.SetActive(true);
            sceneEnded = true;
        }

        // sceneEndingtime rises by 0.01 each frame. Once it passes 1 (about 100 frames) it is set
        // to 2, which fails the < 1.01 test, so the button and particles are turned on once.
        if(sceneEnded && sceneEndingtime<1.01f)
        {
            sceneEndingtime += 0.01f;
            if (sceneEndingtime > 1)
            {
                sceneEndingtime = 2;
                homeButton.SetActive(true);
                particleSystem.SetActive(true);
            }

        }
             
	}
}
