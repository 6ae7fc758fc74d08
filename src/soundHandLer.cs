/*
 * Exposes one AudioSource and a clip list through static methods; Start fills both statics, so it
 * must run before playClip or stopSound.
 */
using System.Collections.Generic;
using UnityEngine;

public class soundHandLer : MonoBehaviour
{
	private static List<AudioClip> _sound;

	private static AudioSource source;

	public AudioClip[] sound;

	private void Start()
	{
		soundHandLer._sound = new List<AudioClip>();
		soundHandLer.source = GetComponent<AudioSource>();
		foreach (AudioClip item in this.sound)
		{
			soundHandLer._sound.Add(item);
		}
	}

	private void Update()
	{
	}

	public static void playClip(int index, bool isLoop = true)
	{
		// Nothing plays while music is off; otherwise the clip replaces whatever is playing,
		// looping unless isLoop is false.
		if (AppController.isMusic)
		{
			if (isLoop)
			{
				soundHandLer.source.loop = true;
			}
			else
			{
				soundHandLer.source.loop = false;
			}
			soundHandLer.source.clip = soundHandLer._sound[index];
			soundHandLer.source.Play();
		}
	}

	public static void stopSound()
	{
		soundHandLer.source.Stop();
	}
}
