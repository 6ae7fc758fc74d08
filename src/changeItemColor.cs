/*
 * A button that applies one shape choice. It stores index as AppController.mainGemShapeSelected,
 * copies its image onto item, and reshapes every changeTransparemtShape in obj to that index. As
 * the main scroller it starts with the crown picked by crownSelected; otherwise it first refreshes
 * every changeColorMainGem.
 */
using UnityEngine;
using UnityEngine.UI;
public class changeItemColor : MonoBehaviour
{
    public GameObject item;
    public int index;
    public Sprite[] newSprite;
    public changeTransparemtShape[] obj;
    public bool isMainScroller;
    public Sprite[] allCrowns;
    public changeColorMainGem[] allColors;

    void Awake()
    {
        if (isMainScroller)
            GetComponent<Image>().sprite = allCrowns[AppController.crownSelected];
    }

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ChangeColor()
    {
        ShowParticles.ClickCall(transform.position);
        if (AppController.isMusic)
            GetComponent<AudioSource>().Play();
        int i = 0;
        // This is set before the allColors loop, so each ChangeImage reads the new index.
        AppController.mainGemShapeSelected = index;
        if (isMainScroller)
        {
            item.GetComponent<SpriteRenderer>().sprite = GetComponent<Image>().sprite;
        }
        else
        {
            

            for (i = 0; i < allColors.Length; i++)
            {
                allColors[i].ChangeImage();
            }
            item.GetComponent<SpriteRenderer>().sprite = GetComponent<Image>().sprite;
        }
          

        for (i = 0; i < obj.Length; i++)
        {
            obj[i].ChanhgeMaskedObjectShape(index);

            // An applied mask is removed on the first pass only, because the flag is cleared right
            // after. RemoveTexture is always reached through obj[0]'s parent.
            if(AppController.isMasked)
            {
                obj[0].transform.parent.gameObject.GetComponent<maskapplying>().RemoveTexture();
                AppController.isMasked = false;
            }

           
            // For a non-main scroller, the second shape object also calls
            // newColoring.changeTexture after it is reshaped, so obj needs at least two entries.
            if(!isMainScroller&&i==1)
            {
                obj[1].gameObject.GetComponent<newColoring>().changeTexture();            }
            }
      
    }
}
