/*
 * Fades to a level. LoadLevel makes a fader object that is kept across the load: it takes the
 * screen colour from clear to the given colour over fadeOutTime, loads the level, takes it back
 * to clear over fadeInTime and then goes. currentColor is what it draws over the screen.
 */
using System.Collections;
using UnityEngine;

public class AutoFade : MonoBehaviour
{
	public Color currentColor;

	public static void LoadLevel(int level, float fadeOutTime, float fadeInTime, Color color)
	{
		GameObject fader = new GameObject("AutoFade");
		DontDestroyOnLoad(fader);
		AutoFade fade = fader.AddComponent<AutoFade>();
		fade.StartCoroutine(fade.Fade(level, fadeOutTime, fadeInTime, color));
	}

	IEnumerator Fade(int level, float fadeOutTime, float fadeInTime, Color color)
	{
		Color clear = new Color(color.r, color.g, color.b, 0f);
		float t = 0f;
		while (t < fadeOutTime) {
			t += Time.deltaTime;
			currentColor = Color.Lerp(clear, color, t / fadeOutTime);
			yield return null;
		}
		Application.LoadLevel(level);
		t = 0f;
		while (t < fadeInTime) {
			t += Time.deltaTime;
			currentColor = Color.Lerp(color, clear, t / fadeInTime);
			yield return null;
		}
		Destroy(gameObject);
	}
}
