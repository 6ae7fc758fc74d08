/*
 * Pressing this button copies its UI Image sprite onto the SpriteRenderer of every object in
 * assistantGem, with a particle burst and, when music is on, a click sound.
 */
using UnityEngine;

public class changegens : MonoBehaviour
{
    public GameObject[] assistantGem;
    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
    public void ChangeGem()
    {
        ShowParticles.ClickCall(transform.position);
        if (AppController.isMusic)
            GetComponent<AudioSource>().Play();

            for (int i = 0;i<assistantGem.Length;i++)
        {
            assistantGem[i].GetComponent<SpriteRenderer>().sprite = GetComponent<UnityEngine.UI.Image>().sprite;
        }       
    }
}
