/*
 * Quits the application when clicked while EscapeScript.isRatus is set and
 * AppController.isDialogue is not.
 */
using UnityEngine;
public class mainMenueBtnQuit : MonoBehaviour {
    void Start() {
    }
    void Update() {
        if(Utility.isClicked_2D(GetComponent<Collider2D>()) && !AppController.isDialogue && EscapeScript.isRatus) {
            Utility.SoundPollInitCall();
            Application.Quit();
        }
    }
}
