/*
 * Sound toggle backed by PlayerInfo.soundOn. Start shows the matching sprite and mutes or unmutes
 * every AudioSource found in Awake. Each click flips the setting, sets GameManager and NGUI volume
 * to 0 or 1, and saves it.
 */
using UnityEngine;

public class ButtonSound : MonoBehaviour
{
	public UISprite spriteOn;
	public UISprite spriteOff;
	AudioSource[]	allAudioSources;
	
	void Awake(){
		// Only AudioSources that exist when Awake runs are collected, so sources created later are
		// not touched by MuteAllSounds.
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
	}
	
	void Start()
	{
		if( PlayerInfo.soundOn )
		{
			spriteOn.gameObject.SetActiveRecursively(true);
			spriteOff.gameObject.SetActiveRecursively(false);
			MuteAllSounds(false);
		}
		else
		{
			spriteOn.gameObject.SetActiveRecursively(false);
			spriteOff.gameObject.SetActiveRecursively(true);
			MuteAllSounds(true);
		}

		// The siren loop starts at whatever GameManager.soundVolume currently holds, because Start
		// does not set that value.
		SoundManager.Instance.PlayLoopedSound("siren",Singleton<GameManager>.Instance.soundVolume);
	}

	
	void OnClick()
	{
		if( PlayerInfo.soundOn )
		{
			Singleton<GameManager>.Instance.soundVolume = 0.0f;
			NGUITools.soundVolume = 0.0f;
			PlayerInfo.soundOn = false;
			MuteAllSounds(true);
			spriteOn.gameObject.SetActiveRecursively(false);
			spriteOff.gameObject.SetActiveRecursively(true);
			
		}else{
			Singleton<GameManager>.Instance.soundVolume = 1.0f;
			NGUITools.soundVolume = 1.0f;
			PlayerInfo.soundOn = true;
			MuteAllSounds(false);
			spriteOn.gameObject.SetActiveRecursively(true);
			spriteOff.gameObject.SetActiveRecursively(false);
		}
		
		// Persists the new setting.
		PlayerInfo.SaveValues();
	}
	
	
	private void MuteAllSounds(bool mute)
	{
		foreach(AudioSource audioS in allAudioSources)
		{
			audioS.mute = mute;	
		}
	}
}
