/*
 * In Awake, unless AppController.isFirstTime is set, shows every object in allPaintings and hides
 * every object in deleteObjs; on a first run the scene stays as authored.
 */
using UnityEngine;
public class enablePaintingOrNot : MonoBehaviour {
    public GameObject[] allPaintings;
    public GameObject[] deleteObjs;
    void Awake() {
        if(!AppController.isFirstTime) {
            for(int i = 0; i < allPaintings.Length; i++) {
                allPaintings[i].SetActive(true);
            }
            for(int j = 0; j < deleteObjs.Length; j++) {
                deleteObjs[j].SetActive(false);
            }
        }
    }
    void Start() {
    }
    void Update() {
    }
}
