/*
 * Shows and toggles a sound on/off button. Start picks the sprite from the saved SoundState and
 * treats a missing key as on. Each click flips AudioListener.volume between 0 and 1, saves the new
 * state and swaps the sprite.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class SoundStatus : MonoBehaviour
{
	public Button buttonSoundOn;

	public Sprite buttonSoundOnSprite;

	public Sprite buttonSoundOffSprite;

	public virtual void Start()
	{
		buttonSoundOn.onClick.AddListener(() => SetSoundSprite());
		bool flag = PlayerPrefs.GetInt("SoundState") == 1 || !PlayerPrefs.HasKey("SoundState");
		if (!flag)
		{
			buttonSoundOn.image.sprite = buttonSoundOffSprite;
			return;
		}
		{
			buttonSoundOn.image.sprite = buttonSoundOnSprite;
			return;
		}
	}

	public virtual void SetSoundSprite()
	{
		// Any nonzero volume counts as on, so this click turns it off.
		bool flag = AudioListener.volume != 0f;
		if (flag)
		{
			Debug.Log("Off");
			PlayerPrefs.SetInt("SoundState", 0);
			AudioListener.volume = 0f;
			buttonSoundOn.image.sprite = buttonSoundOffSprite;
		}
		else
		{
			PlayerPrefs.SetInt("SoundState", 1);
			Debug.Log("On");
			AudioListener.volume = 1f;
			buttonSoundOn.image.sprite = buttonSoundOnSprite;
		}
	}

	public virtual void Main()
	{
	}
}
