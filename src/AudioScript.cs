using UnityEngine;
using System.Collections;

public class AudioScript : MonoBehaviour {

	// 0 click, 1 fridge door opens, 2 door closes, 3 mixer, 4 done, 5 milk, 7 spoon, 8 egg
	public AudioClip[] clips ;

	private AudioSource source ;

	// Use this for initialization
	void Awake () {

		source = GetComponent<AudioSource> ();
	}

	public void audioClipSound (int clipNo, float delay = 0.0f) {

		source.clip = clips [clipNo];
		source.PlayDelayed (delay);
	}
}
