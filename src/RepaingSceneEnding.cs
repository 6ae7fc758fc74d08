/*
 * Waits until the static hammer, dust and sealing flags are all set by other components, then
 * celebrates and one second later shows the colour bar and tick while hiding the repair parent.
 */
using UnityEngine;

public class RepaingSceneEnding : MonoBehaviour
{
	public GameObject ColorBar;

	public GameObject ReparingPArent;

	public GameObject tickBtn;

	public static bool hamerDone;

	public static bool DustDone;

	public static bool SealingDone;

	private bool isDone;

	private void OnEnable()
	{
		// Clearing the flags on every enable makes each visit start the repair steps over.
		this.isDone = false;
		RepaingSceneEnding.hamerDone = false;
		RepaingSceneEnding.DustDone = false;
		RepaingSceneEnding.SealingDone = false;
	}

	private void Update()
	{
		if (!this.isDone && RepaingSceneEnding.hamerDone && RepaingSceneEnding.DustDone && RepaingSceneEnding.SealingDone)
		{
			Debug.Log("Repair Done");
			Invoke("WorkDone", 1f);
			this.isDone = true;
			ShowParticles.Celebration();
		}
	}

	private void WorkDone()
	{
		this.ColorBar.SetActive(true);
		this.tickBtn.SetActive(true);
		this.ReparingPArent.SetActive(false);
	}
}
