/*
 * A UI button whose image is the design chosen by AppController.mainGemShapeSelected. Pressing it
 * copies that image onto mainGem with a particle burst and, if music is on, a click sound.
 * ChangeImage refreshes the image after the shape index changes.
 */
using UnityEngine;
using UnityEngine.UI;


public class changeColorMainGem : MonoBehaviour
{
    public GameObject mainGem;
    public Sprite[] allDesigns;
    // Use this for initialization
    void Start()
    {
        GetComponent<Image>().sprite = allDesigns[AppController.mainGemShapeSelected];
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void ChangeColor()
    {
        ShowParticles.ClickCall(transform.position);
        if (AppController.isMusic)
        {
            GetComponent<AudioSource>().Play();
        }
            
        mainGem.GetComponent<SpriteRenderer>().sprite = GetComponent<Image>().sprite;
        
    }

    public void ChangeImage()
    {
      GetComponent<Image>().sprite = allDesigns[AppController.mainGemShapeSelected];
    }
}
