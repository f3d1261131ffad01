using UnityEngine;

public class SoundManager : MonoBehaviour {
	public static SoundManager instance;
	public AudioClip[] clips;

	void Awake () {
		instance = this;
	}

	/// <summary>
	/// Plays the clip of that name on this object's AudioSource. With interrupt false, a clip that is
	/// still playing is left to finish.
	/// </summary>
	public void PlaySound(string clipName, bool interrupt){
		AudioSource source = GetComponent<AudioSource> ();
		if (!interrupt && source.isPlaying) {
			return;
		}
		for (int i = 0; i < clips.Length; i++) {
			if (clips [i].name == clipName) {
				source.clip = clips [i];
				source.Play ();
			}
		}
	}
}
