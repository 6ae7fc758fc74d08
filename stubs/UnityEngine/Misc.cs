/*
 * Stand-in for the engine (UnityEngine), not the engine itself: an Animator that records its
 * parameters (no clips play: the host fires animation events by SendMessage), an AudioSource that
 * only keeps its state (no sound), level loading, in-memory PlayerPrefs and the console log.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> parameters = new Dictionary<string, int>();

		public void SetBool(string name, bool value)
		{
			parameters[name] = value ? 1 : 0;
		}

		public void SetTrigger(string name)
		{
			parameters[name] = 1;
		}

		public void SetInteger(string name, int value)
		{
			parameters[name] = value;
		}

		public bool GetBool(string name)
		{
			return GetInteger(name) != 0;
		}

		public int GetInteger(string name)
		{
			int value;
			return parameters.TryGetValue(name, out value) ? value : 0;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public static class Application
	{
		public static int loadedLevel;

		// Unloads every object not kept by DontDestroyOnLoad, then lets the host build the level.
		public static void LoadLevel(int index)
		{
			foreach (GameObject go in Engine.objects.Where(go => go.transform.parent == null && !go.keepOnLoad).ToArray()) {
				go.DestroyTree();
			}
			loadedLevel = index;
			Debug.Log("Loaded level " + index);
			Engine.LevelLoader?.Invoke(index);
		}

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			Engine.QuitRequested = true;
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}
	}
}
