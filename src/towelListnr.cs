/*
 * Wipes mud with the towel. Each MessageRecieved call fades the mud the towel overlaps. Update
 * counts the patches whose alpha is at or below 0.2, and when every patch has faded it grows the
 * health bar and moves the dragon exactly once.
 */
using UnityEngine;

public class towelListnr : MonoBehaviour 
{
	public GameObject towel;
	public GameObject[] allMud;
	private SpriteRenderer[] allMudRender;
	private Color[] allMudColor;
	 int count;
	public GameObject healtheBar;
	bool sizeIncrementChk;
	bool isIncrementDone;

	public GameObject dragon;

	void Awake()
	{
		allMudRender = new SpriteRenderer[allMud.Length];
		allMudColor = new Color[ allMud.Length];
		for(int i=0; i<allMud.Length; i++)
		{
			allMudRender[i] = allMud[i].GetComponent<SpriteRenderer>();
			// The colours are kept as a working copy: the alpha is lowered in the copy and then
			// written back to the renderer.
			allMudColor[i] = new Color(allMudRender[i].color.r,allMudRender[i].color.g,allMudRender[i].color.b ,allMudRender[i].color.a);
		}
	}
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{

		if(sizeIncrementChk==true)

		{

			isIncrementDone=true;
			sizeIncrementChk=false;

			dragon.transform.position= new Vector3(dragon.transform.position.x +0.8f,dragon.transform.position.y,1);
			float localScale = healtheBar.transform.localScale.x + (1.0f/6);
			healtheBar.transform.localScale = new Vector3(localScale,healtheBar.transform.localScale.y,healtheBar.transform.localScale.z);
		}

		// Count is totalled over the patches and checked at the last index: with four patches all
		// at 0.2 or less it reaches 4 and sets the reward; otherwise it is reset to zero.
		for (int i = 0; i < allMud.Length; i++) 
		{
			if(allMudColor[i].a <= 0.2f)
			{
				count++;

			}

			if(i == allMud.Length-1)
			{
				// isIncrementDone blocks the reward from firing again after all the mud is gone.
				if(count>=allMud.Length && isIncrementDone==false)
				{
					sizeIncrementChk=true;
					count=0;
				}

				else
				{
					count=0;
				}
			}

		}
	}

	public void MessageRecieved()
	{
		for(int i=0; i<allMud.Length;i++)
		{
			if(towel.GetComponent<Collider2D>().bounds.Intersects(allMud[i].GetComponent<Collider2D>().bounds))
			{
				if(allMudColor[i].a >0)
				{
					// Each dragged frame over a patch takes off 0.02 of alpha, so a fully opaque
					// patch reaches 0.2 after about 40 frames.
					allMudColor[i].a -= 0.02f;
				}
				allMudRender[i].color = allMudColor[i];
			}
		}
	}
}
