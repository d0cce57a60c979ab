using UnityEngine;

/// <summary>
/// Plays sound effects, and the scene's background music from this object's AudioSource.
/// </summary>
public class PlaySound : MonoBehaviour {

	static AudioSource bgMusic;

	void Start () {
		bgMusic = audio;
		BgMusicCheck ();
	}

	public static void PlayClipAtPoint (AudioClip clip, Vector3 position, float volume) {
		AudioSource.PlayClipAtPoint (clip, position, volume);
	}

	public static void PauseBgMusic () {
		bgMusic.Pause ();
	}

	// Plays the music when it is switched on, else pauses it.
	public static void BgMusicCheck () {
		if (MyAudioSettings.music == 1) {
			bgMusic.Play ();
		} else {
			bgMusic.Pause ();
		}
	}
}
