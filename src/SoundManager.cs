using UnityEngine;

public class SoundManager : MonoBehaviour {
	public static SoundManager instance;
	public AudioClip[] clips;

	void Awake () {
		instance = this;
	}

	/// <summary>
	/// Plays the clip of that name on this object's AudioSource, cutting off the one playing.
	/// </summary>
	public void PlaySound(string clipName, bool interrupt){
		AudioSource source = GetComponent<AudioSource> ();
		for (int i = 0; i < clips.Length; i++) {
			if (clips [i].name == clipName) {
				source.clip = clips [i];
				source.Play ();
			}
		}
	}
}
