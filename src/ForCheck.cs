/*
 * Keeps this object alive across scene loads and lets other code reparent objects under it.
 */
using UnityEngine;

public class ForCheck : MonoBehaviour
{
	public static GameObject main;

	private void Start()
	{
		ForCheck.main = gameObject;
		DontDestroyOnLoad(gameObject);
	}

	public static void mainObject(GameObject obj)
	{
		obj.transform.parent = ForCheck.main.transform;
	}
}
