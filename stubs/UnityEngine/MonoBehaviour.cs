/*
 * Stand-in for the engine (UnityEngine), not the engine itself: MonoBehaviour finds a script's
 * magic methods (Awake, OnEnable, OnDisable, Start, Update) by name, public or private, and keeps
 * its Invoke timers and coroutines, which Engine.cs runs on game time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal List<Timer> timers = new List<Timer>();
		internal List<Routine> routines = new List<Routine>();

		internal class Timer
		{
			public string method;
			public float due;
			public float rate;
		}

		internal class Routine
		{
			public IEnumerator body;
			public float resumeAt;
		}

		internal override void OnFirstActive()
		{
			Call("Awake", null);
		}

		internal override void OnLiveChanged(bool nowLive)
		{
			Call(nowLive ? "OnEnable" : "OnDisable", null);
			if (!nowLive && !gameObject.activeInHierarchy) {
				routines.Clear();
			}
		}

		internal override Component CloneTo(GameObject owner)
		{
			MonoBehaviour mb = (MonoBehaviour)base.CloneTo(owner);
			mb.started = false;
			mb.timers = new List<Timer>();
			mb.routines = new List<Routine>();
			return mb;
		}

		// Calls the named method of this script if it has one; says whether it had.
		internal bool Call(string methodName, object value)
		{
			for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType) {
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					int count = m.GetParameters().Length;
					if (m.Name == methodName && (count == 0 || (count == 1 && value != null))) {
						try {
							m.Invoke(this, count == 0 ? null : new[] { value });
						} catch (TargetInvocationException e) {
							System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
						}
						return true;
					}
				}
			}
			return false;
		}

		public void Invoke(string methodName, float time)
		{
			timers.Add(new Timer { method = methodName, due = Time.time + time, rate = -1 });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			timers.Add(new Timer { method = methodName, due = Time.time + time, rate = repeatRate });
		}

		public void CancelInvoke()
		{
			timers.Clear();
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Routine r = new Routine { body = routine };
			if (Step(r)) {
				routines.Add(r);
			}
			return new Coroutine();
		}

		// Runs a coroutine to its next yield; false once it has ended.
		internal static bool Step(Routine r)
		{
			if (!r.body.MoveNext()) {
				return false;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.resumeAt = wait == null ? Time.time + Time.deltaTime / 2 : Time.time + wait.seconds;
			return true;
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Coroutine
	{
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
