/*
 * Holds whether the game music has begun; Audio clears it when it removes the music object.
 */
using UnityEngine;

public class SoundInit : MonoBehaviour
{
	public static bool AudioBegin = false;
}
