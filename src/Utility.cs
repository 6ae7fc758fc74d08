/*
 * Touch helpers shared by the scripts. A click is a touch that begins, and a click-up one that
 * ends, at a point inside the given collider (enabled, on an active object); positions are the
 * touch's world point through the main camera. SoundPollInitCall plays the click sound.
 */
using UnityEngine;

public class Utility
{
	public static bool isClicked_2D(Collider2D collider)
	{
		return isTouchedIn(collider, TouchPhase.Began);
	}

	public static bool isClickedUp_2D(Collider2D collider)
	{
		return isTouchedIn(collider, TouchPhase.Ended);
	}

	static bool isTouchedIn(Collider2D collider, TouchPhase phase)
	{
		if (!isTouched() || getTouched_Phase2D(0) != phase) {
			return false;
		}
		Collider2D[] hits = Physics2D.OverlapPointAll(getPositionVector2());
		for (int i = 0; i < hits.Length; i++) {
			if (hits[i] == collider) {
				return true;
			}
		}
		return false;
	}

	public static bool isTouched()
	{
		return Input.touchCount > 0;
	}

	public static Vector2 getPositionVector2()
	{
		return Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
	}

	// With no such touch the phase is Canceled, so a caller can ask at any time.
	public static TouchPhase getTouched_Phase2D(int index)
	{
		if (Input.touchCount > index) {
			return Input.GetTouch(index).phase;
		}
		return TouchPhase.Canceled;
	}

	public static void SoundPollInitCall()
	{
		if (AppController.isSound && Object.FindObjectOfType<soundHandLer>() != null) {
			soundHandLer.playClip(0, false);
		}
	}
}
