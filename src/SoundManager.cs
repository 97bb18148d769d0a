using UnityEngine;

public class SoundManager : MonoBehaviour {

	private static SoundManager instance;

	public AudioClip[] clips;
	public AudioSource source;

	private void Awake(){
		instance = this;
	}

	public static SoundManager Instance {
		get {
			return instance;
		}
	}

	/// <summary>
	/// Plays the clip of that name, looped, at that volume.
	/// </summary>
	public void PlayLoopedSound(string soundName, float volume){
		foreach(AudioClip clip in clips){
			if(clip.name == soundName){
				source.clip = clip;
				source.loop = true;
				source.volume = volume;
				source.Play();
				return;
			}
		}
	}
}
