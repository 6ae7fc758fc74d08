/*
 * Sets this particle renderer's sorting layer and order, then swaps its material for a random
 * fleeks entry every changeTiming seconds, starting at once.
 */
using UnityEngine;

public class parentParticles : MonoBehaviour 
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
		// Random.Range with integers excludes the upper bound, so every pick is a valid index, but
		// fleeks must not be empty.
		GetComponent<ParticleSystem>().GetComponent<Renderer>().material = fleeks[Random.Range(0,fleeks.Length)];
	}

}
