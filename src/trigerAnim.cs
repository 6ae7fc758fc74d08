/*
 * Plays a cheer animation at a series of positions. Start copies the instance data into static
 * fields, so PlayCheer can be called without an instance, but only after Start has run. Each end
 * call advances count and replays at the next position until the list runs out.
 */
using UnityEngine;
using System.Collections.Generic;
public class trigerAnim : MonoBehaviour 
{	
	static bool play=false;

	static Animator anim=null;

	public List<Vector3 >position;
	static List<Vector3> _position;
	 static Transform _transform;
	static int count=0;
	// Use this for initialization
	void Start () 
	{
		_position = position;
		anim=GetComponent<Animator>();
		anim.SetTrigger("start");

		_transform = transform;
		gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}


	public static void PlayCheer()
	{
	
		if (play==false)
			{
				count = 0;
				_transform.position =_position[count];
				anim.SetTrigger("start");
				play=true;
			}
		else
			{
				_transform.position =_position[count];
				anim.SetTrigger("start");
				play=true;
			}
	}

	/// <summary>
	/// With three positions, the first end sets count to 1 and replays at position[1]. The third
	/// sets count to 3 and clears play, so the next PlayCheer starts again from position[0].
	/// </summary>
	void end()
	{
		count++;
		if(count<_position.Count)
		{
			PlayCheer();
		}
		else
		{
			play=false;
		}
	}
}
