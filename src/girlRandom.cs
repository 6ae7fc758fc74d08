/*
 * Picks the contestants for the contest. Awake shuffles girls, puts the girl chosen by
 * AppController.allDressItems[0] at canidate[0], and draws two different rival indices. It also
 * schedules ActuveScenerio1 to hide every girl and show scenerio1 after 2.5 seconds. Other scripts
 * read the static canidate, girl1Index and girl2Index.
 */
using UnityEngine;

public class girlRandom : MonoBehaviour
{
    public GameObject[] girls;
    public static GameObject[] canidate;

    public static int girl1Index;
    public static int girl2Index;

    public GameObject scenerio1;
    
    void Awake ()
    {

        Invoke("ActuveScenerio1", 2.5f);


        GameObject dressedGirl = girls[AppController.allDressItems[0]];
		canidate = new GameObject[girls.Length];
        // shuffleArray shuffles girls in place and returns that same array, so canidate ends up
        // referring to girls itself.
        canidate = shuffleArray(girls);
        GameObject swapObj = canidate[0];
        // The dressed girl's old slot takes whoever came first, then slot 0 takes the dressed
        // girl, so each girl still appears once. For example, [B,D,A] with D dressed becomes
        // [B,B,A] and then [D,B,A].
        for (int i = 0; i < canidate.Length; i++)
        {
            if (canidate[i] == dressedGirl)
                canidate[i] = swapObj;
        }
        canidate[0] = dressedGirl;

        // Integer Random.Range excludes its maximum, so both indices fall in 1..4, and girls needs
        // at least five entries.
        girl1Index = Random.Range(1, 5);
        do
        {
            girl2Index = Random.Range(1, 5);
        }
        while (girl1Index == girl2Index);
    }

    public GameObject[] shuffleArray(GameObject[] newArray)
    {
        // Each position swaps with a random position at or after it (a Fisher–Yates shuffle).
        for(int i=0;i<newArray.Length;i++)
        {
            GameObject temp = newArray[i];
            int randomIndex = Random.Range(i, newArray.Length);
            newArray[i] = newArray[randomIndex];
            newArray[randomIndex] = temp;
        }

        return newArray;
    }

  
    void ActuveScenerio1()
    {
        for(int i=0;i<girls.Length;i++)
        {
           girls[i].SetActive(false);
        }

        scenerio1.SetActive(true);
    }
}
