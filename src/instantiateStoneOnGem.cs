/*
 * InstantiateStone plays the click sound when music is on and fires click particles here. It then
 * clones the stone prefab under mainGem at mainGem's local origin, which replaces the spawn point
 * given to Instantiate.
 */
using UnityEngine;

public class instantiateStoneOnGem : MonoBehaviour {
	
	public GameObject stone;
	public Transform mainGem;

	GameObject stoneCopy;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void InstantiateStone()
	{        if (AppController.isMusic)
		{
		 	GetComponent<AudioSource>().Play();
		}
		ShowParticles.ClickCall(transform.position);
		stoneCopy = Instantiate (stone, new Vector3(0,0.8f,0), Quaternion.identity) as GameObject;
		stoneCopy.transform.parent = mainGem;
		stoneCopy.transform.localPosition = Vector3.zero;
	}

}
