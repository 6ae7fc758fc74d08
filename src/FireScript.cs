/*
 * Shrinks this object one step per timeDelayInWipe seconds while cleanerObject overlaps it, until
 * its scale reaches zero and it adds one to the static ObjectSeald tally shared by every instance.
 * When the tally reaches totalSealingObject the tick appears, and a single celebration sets
 * RepaingSceneEnding.SealingDone. While dragExtinguisher.isSealer is true and this object is
 * unfinished, its hint arrow stays visible.
 */
using UnityEngine;

public class FireScript : MonoBehaviour
{
	public GameObject cleanerObject;

	public int totalSealingObject;

	public float wipes;

	private bool isCollide;

	public static int ObjectSeald;

	public GameObject tick;

	private float subtractFacter;

	private SpriteRenderer sprendrer;

	private bool isDone;

	private static bool isBoolTrueDone;

	public float timeDelayInWipe = 0.5f;

	private float timeCount;

	public GameObject HintArrow;

	public Vector3 newPosition;

	private void OnEnable()
	{
		if (itemSelection._isCoutomize)
		{
			transform.localPosition = this.newPosition;
		}
		this.HintArrow.transform.position = new Vector3(transform.position.x + 0.2f, transform.position.y + 0.2f, 1f);
		transform.localScale = Vector3.one;
		// These statics are shared, so enabling any instance clears the count and the one-time
		// celebration for all of them.
		FireScript.ObjectSeald = 0;
		FireScript.isBoolTrueDone = false;
		this.isDone = false;
		// Each counted wipe removes this much scale: with wipes set to 4, a scale of 1 drops by
		// 0.25 per wipe and reaches 0 on the fourth.
		this.subtractFacter = 1f / this.wipes;
	}

	private void Update()
	{
		this.timeCount += Time.deltaTime;
		if (GetComponent<Collider2D>().bounds.Intersects(this.cleanerObject.GetComponent<Collider2D>().bounds) && !this.isDone && this.timeCount > this.timeDelayInWipe)
		{
			this.isCollide = true;
			this.timeCount = 0f;
			this.cleanerObject.GetComponent<SpriteRenderer>().enabled = true;
			if (AppController.isMusic && !this.cleanerObject.GetComponent<AudioSource>().isPlaying)
			{
				this.cleanerObject.GetComponent<AudioSource>().Play();
			}
			transform.localScale = new Vector3(transform.localScale.x - this.subtractFacter, transform.localScale.y - this.subtractFacter, 1f);
			if (transform.localScale.x <= 0f)
			{
				FireScript.ObjectSeald++;
				ShowParticles.ClickCall(transform.position);
				if (FireScript.ObjectSeald >= this.totalSealingObject)
				{
					this.tick.SetActive(true);
				}
				this.isDone = true;
			}
			return;
		}
		if (this.isCollide && this.timeCount > this.timeDelayInWipe)
		{
			this.cleanerObject.GetComponent<SpriteRenderer>().enabled = false;
			this.cleanerObject.GetComponent<AudioSource>().Stop();
			this.isCollide = false;
			return;
		}
		if (dragExtinguisher.isSealer && !this.isDone)
		{
			this.HintArrow.SetActive(true);
			return;
		}
		this.HintArrow.SetActive(false);
		// Reached only on frames with no pending wipe or visible arrow; isBoolTrueDone keeps the
		// celebration to one run across instances.
		if (FireScript.ObjectSeald >= this.totalSealingObject && !FireScript.isBoolTrueDone)
		{
			Debug.Log("All seald");
			this.tick.SetActive(true);
			FireScript.isBoolTrueDone = true;
			ShowParticles.Celebration();
			RepaingSceneEnding.SealingDone = true;
		}
	}
}
