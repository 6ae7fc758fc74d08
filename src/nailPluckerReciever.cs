/*
 * Runs the plucking task. While MessageRecieved is called, a sareKanta item that the nailPlucker
 * overlaps is reparented to the plucker so it follows the drag, and dropping it over the tray
 * moves it into the tray. MessageRecieved2 checks whether all three were plucked and hands any
 * still-held item back to this object, at its starting place, to be picked again. Update then
 * applies the reward on the frame after the flag is set.
 */
using UnityEngine;

public  class nailPluckerReciever : MonoBehaviour 
{
	public GameObject[] sareKanta;
	public GameObject nailPlucker;
	GameObject tempKanta;
	public GameObject tray;
	bool isHolding=false;
	int count=0;
	public GameObject healtheBar;
	/// <summary>
	/// Marks each sareKanta item as already taken so it cannot be grabbed twice; these flags have a
	/// fixed size of 3, so sareKanta must hold at most three items.
	/// </summary>
	bool[] kantaCHks=new bool[3];
	bool sizeIncrementChk=false;
	public Sprite fishModeSprite;
	public GameObject fishLips,dragon;

	bool[] pluckerCountChk=new bool[3];
	/// <summary>
	/// Start fills this with each item's local position; an item released off the tray goes back there.
	/// </summary>
	public Vector3[] allInitPos=new Vector3[3];

		
	// Use this for initialization
	void Start ()
	{
		for (int i = 0; i < sareKanta.Length; i++) 
		{
			kantaCHks[i]=false;
			allInitPos[i] = sareKanta[i].transform.localPosition;

		}
	}
	
	// Update is called once per frame
	void Update ()
	{

		if(sizeIncrementChk==true)

		{


			sizeIncrementChk=false;
			
			fishLips.GetComponent<SpriteRenderer>().sprite = fishModeSprite;
			dragon.transform.position = new Vector3(dragon.transform.position.x +0.8f,dragon.transform.position.y,1);
			float localScale = healtheBar.transform.localScale.x + (1.0f/6);
			healtheBar.transform.localScale = new Vector3(localScale,healtheBar.transform.localScale.y,healtheBar.transform.localScale.z);
		}
	}

	public void MessageRecieved()
	{
		for(int i=0; i<sareKanta.Length;i++)
		{

			// isHolding lets the plucker carry only one item at a time, even if several overlap
			// it.
			if(nailPlucker.GetComponent<Collider2D>().bounds.Intersects(sareKanta[i].GetComponent<Collider2D>().bounds) && !isHolding &&  !kantaCHks[i])
			{
				pluckerCountChk[i]=true;
				
				kantaCHks[i]=true;
				nailPlucker.transform.GetChild(0).gameObject.transform.eulerAngles = new Vector3(0,0,12.54f);
				isHolding=true;
				tempKanta = sareKanta[i];
				sareKanta[i].transform.parent = nailPlucker.transform;
				// Reparenting makes the item follow the plucker; it then sits 0.5 units above the
				// plucker's origin.
				tempKanta.transform.localPosition = new Vector3(0,0.5f,0);
				
			}
		}
		if(isHolding)
		{
			// Dropping the item over the tray parents it to the tray, shrinks it to 0.4 and frees
			// the plucker for the next one.
			if(tempKanta.GetComponent<Collider2D>().bounds.Intersects(tray.GetComponent<Collider2D>().bounds))
			{
				if(AppController.isMusic)
				{
					GetComponent<AudioSource>().Play();
				}
				nailPlucker.transform.GetChild(0).gameObject.transform.eulerAngles = Vector3.zero;
				tempKanta.transform.parent =  tray.transform;
				tempKanta.transform.localPosition = Vector3.zero;
				tempKanta.transform.localScale= new Vector3(0.4f,0.4f,1);
				isHolding=false;
				
			}
		}


	}

	public void MessageRecieved2()
	{


		// The three flags are cleared as soon as they are read, so the reward in Update fires once
		// per full set.
		if(pluckerCountChk[0]==true && pluckerCountChk[1]==true && pluckerCountChk[2]==true)
		{
			pluckerCountChk[0]=false;
			pluckerCountChk[1]=false;
			pluckerCountChk[2]=false;
			sizeIncrementChk=true;

			
		}

		for(int i=0; i<sareKanta.Length;i++)
		{
			if(sareKanta[i].transform.parent == nailPlucker.transform)
			{
				sareKanta[i].transform.parent = gameObject.transform;
				sareKanta[i].transform.localPosition = allInitPos[i];
				kantaCHks[i]=false;
				pluckerCountChk[i]=false;
				isHolding=false;
			}

		}

	}
}
