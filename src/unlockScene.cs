/*
 * Tracks which tasks in the scene are finished: UpdateStatus marks one index and rechecks all of
 * them, and once every entry is true, after delay seconds, showHint.Iscomplete is set and the
 * flags are cleared for reuse. OnEnable resets the same state.
 */
using System.Collections.Generic;
using UnityEngine;

public class unlockScene : MonoBehaviour
{
	private bool isSceneComplete;

	public float delay = 1f;

	public int sceneNumber;

	public bool[] IsWorkDone;

	public float count;

	private List<GameObject> LevelCompleteTick;

	private void Start()
	{
		this.count = 0f;
	}

	private void Update()
	{
		if (this.isSceneComplete)
		{
			this.count += Time.deltaTime;
			if (this.count >= this.delay)
			{
				showHint.Iscomplete = true;
				for (int i = 0; i < this.IsWorkDone.Length; i++)
				{
					this.IsWorkDone[i] = false;
				}
				this.isSceneComplete = false;
				this.count = 0f;
			}
		}
	}

	private void OnEnable()
	{
		for (int i = 0; i < this.IsWorkDone.Length; i++)
		{
			this.IsWorkDone[i] = false;
		}
		this.isSceneComplete = false;
		this.count = 0f;
	}

	public void UpdateStatus(int indexNumber)
	{
		bool allDone = true;
		this.IsWorkDone[indexNumber] = true;
		for (int i = 0; i < this.IsWorkDone.Length; i++)
		{
			if (!this.IsWorkDone[i])
			{
				allDone = false;
			}
		}
		// Recomputed from the whole array each time, so repeating an index changes nothing.
		this.isSceneComplete = allDone;
	}
}
