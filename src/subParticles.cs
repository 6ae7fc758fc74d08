/*
 * Matches parentParticles: it sets the sorting layer and order, and from the start it changes the
 * material to a random fleeks entry every changeTiming seconds.
 */
using UnityEngine;

public class subParticles : MonoBehaviour 
{
	public string sortingLayerName;
	public int sortOrder;
	public Material[] fleeks;
	public float changeTiming;

	// Use this for initialization
	void Start () 
	{
		gameObject.GetComponent<Renderer>().sortingLayerName = sortingLayerName;
		GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = sortOrder;
		InvokeRepeating("ChnageMaterial",0,changeTiming);
		
	}
	
	void ChnageMaterial()
	{	
		// The integer Random.Range never returns fleeks.Length, so an empty fleeks array is the
		// only out-of-range case.
		GetComponent<ParticleSystem>().GetComponent<Renderer>().material = fleeks[Random.Range(0,fleeks.Length)];
	}

}
