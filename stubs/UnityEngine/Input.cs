/*
 * Stand-in for the engine (UnityEngine), not the engine itself: touch and key input for the
 * current frame (given by the host through Engine), the mouse following touch 0 as on a phone,
 * the screen, time and an orthographic camera.
 */
using System.Linq;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	/// <summary>
	/// Only these two keys exist here, and Escape is 1, not Unity's 27.
	/// </summary>
	public enum KeyCode
	{
		None,
		Escape
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		internal static Touch[] current = new Touch[0];
		internal static KeyCode keyUp;

		public static Touch[] touches { get { return (Touch[])current.Clone(); } }

		public static int touchCount { get { return current.Length; } }

		public static Touch GetTouch(int index)
		{
			return current[index];
		}

		public static Vector3 mousePosition
		{
			get { return current.Length > 0 ? (Vector3)current[0].position : Vector3.zero; }
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return key != KeyCode.None && keyUp == key;
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime = 1f / 60f;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		float fixedAspect;

		public float aspect
		{
			get { return fixedAspect > 0 ? fixedAspect : (float)Screen.width / Screen.height; }
			set { fixedAspect = value; }
		}

		public static Camera main
		{
			get {
				return Engine.objects.Where(go => go.tag == "MainCamera" && go.activeInHierarchy)
					.Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
			}
		}

		/// <summary>
		/// The camera here is always orthographic and ignores its rotation and viewport rect,
		/// unlike Unity's.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 world)
		{
			Vector3 p = world - transform.position;
			return new Vector3((p.x / (2 * orthographicSize * aspect) + 0.5f) * Screen.width,
				(p.y / (2 * orthographicSize) + 0.5f) * Screen.height, p.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 screen)
		{
			return transform.position + new Vector3((screen.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect,
				(screen.y / Screen.height - 0.5f) * 2 * orthographicSize, screen.z);
		}
	}
}
