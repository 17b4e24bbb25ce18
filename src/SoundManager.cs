/*
 * Plays the assigned buttonClick AudioSource when ButtonClickSound is called.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public AudioSource buttonClick;

	public void ButtonClickSound(){
		buttonClick.Play();
	}
}
