/*
 * A paint swatch button. Pressing it squashes every other swatch to 0.8 width, stretches this one
 * to 1.2 height, and shows color. It also sets the paint state in AppController:
 * paintColorSelected becomes indexNumber, the magic stick turns off, and isRemover decides whether
 * the brush erases.
 */
using UnityEngine;

public class changePaintColor : MonoBehaviour
{
    public int indexNumber;
    public GameObject[] otherColors;
    public GameObject color;
    public bool isRemover;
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
        if (AppController.isSound)
            GetComponent<AudioSource>().Play();

        for (int i = 0; i < otherColors.Length; i++ )
        {
            otherColors[i].transform.localScale = new Vector3(0.8f,1,1);
        }

        gameObject.transform.localScale = new Vector3(1, 1.2f, 1);

        AppController.isReadyToPaint = true;

        color.SetActive(true);

        AppController.paintColorSelected = indexNumber;

        AppController.isMagicStick = false;

        AppController.isRemover = isRemover;

     

    }
}
