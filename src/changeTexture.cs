/*
 * A button that copies its UI image into the maskApply sprite and calls
 * maskapplying.CreateDummySprite. It then shows maskApply, plays particles, and plays a click
 * sound when music is on.
 */
using UnityEngine;
using UnityEngine.UI;
public class changeTexture : MonoBehaviour
{
    public GameObject maskApply;
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ChangeTexture()
    {
        ShowParticles.ClickCall(transform.position);

        if (AppController.isMusic)
            GetComponent<AudioSource>().Play();
     
        maskApply.GetComponent<SpriteRenderer>().sprite = GetComponent<Image>().sprite;
        maskApply.GetComponent<maskapplying>().CreateDummySprite();
       
        maskApply.SetActive(true);
      
    }
}
