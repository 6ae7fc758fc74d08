/*
 * Each MessageRecieved call checks which blood items the tube touches. A touched item has its
 * sprite hidden, its first child shown and the reward flagged. Update then grows the health bar by
 * 1/6 and moves the dragon 0.8, and isDone lets that happen only once.
 */
using UnityEngine;

public class tubeListner : MonoBehaviour 
{
	public GameObject tube;
	public GameObject[] allBlood;
	int count;
	public GameObject healtheBar;
	bool sizeIncrementChk;
	bool isDone;
	public GameObject dragon;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(sizeIncrementChk==true && isDone==false)

		{

			sizeIncrementChk=false;
			isDone=true;
			dragon.transform.position= new Vector3(dragon.transform.position.x +0.8f,dragon.transform.position.y,1);
			float localScale = healtheBar.transform.localScale.x + (1.0f/6);
			healtheBar.transform.localScale = new Vector3(localScale,healtheBar.transform.localScale.y,healtheBar.transform.localScale.z);
		}
	}

	public void MessageRecieved()
	{
		for(int i=0; i<allBlood.Length;i++)
		{
			if(tube.GetComponent<Collider2D>().bounds.Intersects(allBlood[i].GetComponent<Collider2D>().bounds))
			{

				// Touching any single blood item is enough to set the reward; isDone keeps later
				// touches from adding more.
				sizeIncrementChk=true;
				allBlood[i].transform.GetChild(0).gameObject.SetActive(true);
				allBlood[i].GetComponent<SpriteRenderer>().enabled=false;

			}
		}
		if(count==2)
		{
			sizeIncrementChk=true;
		}
	}
}
