/*
 * animEnd shows a random sprite from number; the int Random.Range excludes its maximum, so indices
 * stay in range.
 */
using System;
using UnityEngine;
public class numbersAnim : MonoBehaviour {
    public Sprite[] number;
    void Start() {
    }
    // Update is called once per frame
    void Update() {
    }
    void animEnd() {
        int rand = UnityEngine.Random.Range(0, number.Length);
        this.GetComponent<SpriteRenderer>().sprite = number[rand];
    }
}
