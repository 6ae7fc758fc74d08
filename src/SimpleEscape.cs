/*
 * Holds whether a dialog is up, so that the scene's buttons and tools ignore touches meanwhile.
 */
using UnityEngine;

public class SimpleEscape : MonoBehaviour
{
	public static bool dialogeActivated = false;
}
