/*
 * Places this object at the local position GemPositions holds for the index in
 * AppController.crownSelected.
 */
using UnityEngine;

public class AllGemPositionsWithTheirItems : MonoBehaviour
{
	public Vector3[] GemPositions;

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void ChangePositions()
	{
		gameObject.transform.localPosition = this.GemPositions[AppController.crownSelected];
	}
}
