/*
 * After timeDelay seconds without a touch, while hints are enabled and the scene is not complete,
 * moves this object to the point listed for the first unfinished task in unlockScene.IsWorkDone
 * that is not in SkipIndex, and shows Hand. Any touch hides the hand and restarts the shared
 * timer.
 */
using System.Collections.Generic;
using UnityEngine;

public class showHint : MonoBehaviour
{
	public List<int> SkipIndex = new List<int>();

	public GameObject Hand;

	public Vector2[] position;

	public GameObject unlcScene;

	private unlockScene _unlockScene;

	public float timeDelay = 5f;

	public static bool isHintShow;

	public static bool _showHint = true;

	public static bool Iscomplete;

	public static float count;

	private void Start()
	{
		showHint.count = 0f;
		this._unlockScene = this.unlcScene.GetComponent<unlockScene>();
		showHint._showHint = true;
		showHint.Iscomplete = false;
	}

	private void Update()
	{
		if (showHint._showHint && !showHint.Iscomplete)
		{
			showHint.count += Time.deltaTime;
			if (showHint.count >= this.timeDelay)
			{
				for (int i = 0; i < this._unlockScene.IsWorkDone.Length; i++)
				{
					if (!this._unlockScene.IsWorkDone[i])
					{
						if (!this.SkipIndex.Contains(i))
						{
							// position is indexed like IsWorkDone, so it needs an entry for every
							// task that can be hinted.
							transform.position = this.position[i];
							this.Hand.SetActive(true);
							showHint.isHintShow = true;
							break;
						}
					}
				}
				showHint.count = 0f;
			}
		}
		else
		{
			showHint.count = 0f;
		}
		if (Utility.isTouched())
		{
			this.Hand.SetActive(false);
			showHint.isHintShow = false;
			showHint.count = 0f;
		}
	}
}
