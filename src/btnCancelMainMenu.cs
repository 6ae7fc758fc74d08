/*
 * Calls Utility.SoundPollInitCall, hides quitDialog and clears EscapeScript.isRatus when this
 * collider is clicked while that flag is set.
 */
using UnityEngine;
public class btnCancelMainMenu : MonoBehaviour {
    public GameObject quitDialog;
    void Start() {
    }
    void Update() {
        if(Utility.isClicked_2D(GetComponent<Collider2D>()) && EscapeScript.isRatus) {
            Utility.SoundPollInitCall();
            quitDialog.SetActive(false);
            EscapeScript.isRatus = false;
        }
    }
}
