/*
 * Plays a sound effect once on this object's AudioSource. COIN is 1, so PlaySE(COIN) plays
 * seClips[1].
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public enum SE {
		BUTTON_OK,
		COIN
	}

	/// <summary>
	/// Indexed by (int)SE.
	/// </summary>
	public AudioClip[] seClips;

	public void PlaySE(SE se) {
		GetComponent<AudioSource> ().PlayOneShot (seClips[(int)se]);
	}
}
