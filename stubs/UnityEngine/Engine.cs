/*
 * Stand-in for the engine (UnityEngine), not the engine itself: the host API, which is no engine
 * API. A host program or a test gives the next frame its touches and keys and runs frames: each
 * frame advances Time.time, runs Start before a behaviour's first Update, then Update on every
 * active, enabled behaviour, then the Invoke timers and coroutines that are due.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Touch> nextTouches = new List<Touch>();
		static KeyCode nextKeyUp;

		// Called by Application.LoadLevel after the scene is unloaded, to build that level.
		public static Action<int> LevelLoader;

		public static bool QuitRequested;

		public static void Reset()
		{
			objects.Clear();
			nextTouches.Clear();
			nextKeyUp = KeyCode.None;
			Input.current = new Touch[0];
			Input.keyUp = KeyCode.None;
			Time.time = 0;
			Time.deltaTime = 1f / 60f;
			Screen.width = 1280;
			Screen.height = 720;
			PlayerPrefs.ints.Clear();
			Application.loadedLevel = 0;
			LevelLoader = null;
			QuitRequested = false;
		}

		// The next frame gets this touch, for that frame only.
		public static void GiveTouch(TouchPhase phase, Vector2 screenPosition)
		{
			nextTouches.Add(new Touch { phase = phase, position = screenPosition });
		}

		// The next frame sees this key go up.
		public static void GiveKeyUp(KeyCode key)
		{
			nextKeyUp = key;
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++) {
				Frame();
			}
		}

		public static void Frame()
		{
			Input.current = nextTouches.ToArray();
			Input.keyUp = nextKeyUp;
			nextTouches.Clear();
			nextKeyUp = KeyCode.None;
			Time.time += Time.deltaTime;

			MonoBehaviour[] scripts = Scripts();
			foreach (MonoBehaviour mb in scripts.Where(mb => !mb.started)) {
				if (Live(mb)) {
					mb.started = true;
					mb.Call("Start", null);
				}
			}
			foreach (MonoBehaviour mb in scripts.Where(mb => mb.started)) {
				if (Live(mb)) {
					mb.Call("Update", null);
				}
			}
			foreach (MonoBehaviour mb in Scripts()) {
				foreach (MonoBehaviour.Timer timer in mb.timers.ToArray()) {
					if (timer.due <= Time.time + 1e-4f && mb.timers.Contains(timer) && mb.gameObject) {
						if (timer.rate > 0) {
							timer.due += timer.rate;
						} else {
							mb.timers.Remove(timer);
						}
						mb.Call(timer.method, null);
					}
				}
				foreach (MonoBehaviour.Routine routine in mb.routines.ToArray()) {
					if (routine.resumeAt <= Time.time + 1e-4f && mb.routines.Contains(routine) && mb.gameObject.activeInHierarchy) {
						if (!MonoBehaviour.Step(routine)) {
							mb.routines.Remove(routine);
						}
					}
				}
			}
			Input.current = new Touch[0];
			Input.keyUp = KeyCode.None;
		}

		static MonoBehaviour[] Scripts()
		{
			return objects.ToArray().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToArray();
		}

		static bool Live(MonoBehaviour mb)
		{
			return mb.live && mb.gameObject && !mb.destroyed;
		}
	}
}
