/*
 * Three parameterless handlers switch scene objects and audio. DigitAnimStart shows nextObject,
 * NextAnimFuncActive swaps myObject for nextObject, and MusicPlay stops this object's audio when
 * music is off.
 */
using UnityEngine;

public class fourthScnarioAnimFunc : MonoBehaviour
{
    public GameObject nextObject;
    public GameObject myObject;
    // Use this for initialization
    void Start ()
    {
	
	}
	
    void DigitAnimStart()
    {
        nextObject.SetActive(true);
    }
    void NextAnimFuncActive()
    {
        myObject.SetActive(false);
        nextObject.SetActive(true);
    }
    void MusicPlay()
    {
        if (!AppController.isMusic)
            GetComponent<AudioSource>().Stop();
    }
}
