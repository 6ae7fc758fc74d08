/*
 * Shows tap and celebration particle effects through static methods backed by the array copied in
 * Start. ClickCall(position) shows one of the first eight effects at the tap and starts a
 * 0.5-second timer, and Update hides all eight when the timer ends. Index 8 is reserved for
 * Celebration, so the array needs at least nine entries.
 */
using UnityEngine;

public class ShowParticles : MonoBehaviour 
{
	public GameObject[] particles;
	static GameObject[] _particles;

	static	bool isDone=true;
	static float countTime;
	static	float timeTotal;
	// Use this for initialization
	void Start () 
	{
		_particles = particles;
		countTime = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(isDone ==false)
		{
			countTime+=Time.deltaTime;
			if(countTime>=timeTotal)
			{
				isDone = true;
				for(int i=0; i<8; i++)
				{
					particles[i].SetActive(false);
				}
			}
		}
	}

	public static void ClickCall(Vector3 position)
	{
		timeTotal=0.5f;
		// The integer Random.Range(0,8) returns 0 to 7, so entry 8 is never picked by a tap.
		int rand = Random.Range(0,8);
		_particles[rand].transform.position = position;
		_particles[rand].SetActive(true);
		countTime=0;
		isDone = false;
	}
	public static void Celebration()
	{
		_particles[8].SetActive(true);
		trigerAnim.PlayCheer();
	}

	/// <summary>
	/// This overload shows a chosen effect with no timer; Update only hides entries 0 to 7, so
	/// higher indices stay visible.
	/// </summary>
	public static void ClickCall(Vector3 position,int index)
	{

		_particles[index].transform.position = position;
		_particles[index].SetActive(true);
	}
}
