/*
 * Records unlocked levels in PlayerPrefs, one key per level ("Level" and its number), set to 1.
 */
using UnityEngine;

public class LevelUnlock
{
	public static void setLevelStatus(int level)
	{
		PlayerPrefs.SetInt("Level" + level, 1);
	}
}
