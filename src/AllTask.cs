/*
 * Unlocks levels from task checklists. Enabling this object clears every static task array and
 * hides the next-level button. Each frame the lists are checked in order, and the first fully done
 * list unlocks its level through LevelUnlock.setLevelStatus and shows the button.
 */
using UnityEngine;

public class AllTask : MonoBehaviour {
	public GameObject nextLevel;

	/// <summary>
	/// These arrays are static, so the flags outlive this object and are shared with whatever sets
	/// them, until the next OnEnable clears them.
	/// </summary>
	public static bool[] mamaCareTask = new bool[4];
	public static bool[] checkUpTask = new bool[6];
	public static bool[] babyBathing = new bool[4];
	public static bool[] babySleepingTask = new bool[4];
	public static bool[] babybornTasks = new bool[5];
	void OnEnable () {
		nextLevel.SetActive (false);
		for(int i=0;i<mamaCareTask.Length;i++){
			mamaCareTask[i] =false;
		}
		for(int i=0;i<checkUpTask.Length;i++){
			checkUpTask[i] = false;
		}
		for(int i=0;i<babyBathing.Length;i++){
			babyBathing[i] = false;
		}
		for(int i=0;i<babySleepingTask.Length;i++){
			babySleepingTask[i] = false;
		}
		for(int i=0;i<babybornTasks.Length;i++){
			babybornTasks[i] = false;
		}
	}
	void Update () {
		// Only the first complete list counts each frame, and its call repeats on every frame it
		// stays complete. The newborn list unlocks level 6 without showing the button.
		if (mamaCareTask [0] && mamaCareTask [1] && mamaCareTask [2]&& mamaCareTask [3]) {
			nextLevel.SetActive(true);
			LevelUnlock.setLevelStatus(2);
		}else if(checkUpTask [0] && checkUpTask [1] && checkUpTask [2]&& checkUpTask [3] && checkUpTask[4] && checkUpTask [5]){
			nextLevel.SetActive(true);
			LevelUnlock.setLevelStatus(3);
		}else if(babyBathing [0] && babyBathing [1] && babyBathing [2] && babyBathing [3]){
			nextLevel.SetActive(true);
			LevelUnlock.setLevelStatus(7);
		}else if(babySleepingTask [0] && babySleepingTask [1] && babySleepingTask [2] && babySleepingTask [3]){
			nextLevel.SetActive(true);
			LevelUnlock.setLevelStatus(8);
		}else if(babybornTasks[0] && babybornTasks[1] && babybornTasks[2] && babybornTasks[3] && babybornTasks[4]){
			LevelUnlock.setLevelStatus(6);
		}
	}
}
