/*
 * Plays the attached AudioSource once at start, only when CCAppController.music is set.
 */
using UnityEngine;

public class MusicOn : MonoBehaviour {
	void Start () {
    	if(CCAppController.music){
			this.GetComponent<AudioSource>().Play();
		}
    }
	
	void Update () {
    }
}
