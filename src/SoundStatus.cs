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
		if (PlayerPrefs.GetInt("SoundState") != 1 && PlayerPrefs.HasKey("SoundState"))
		{
			buttonSoundOn.image.sprite = buttonSoundOffSprite;
		}
		else
		{
			buttonSoundOn.image.sprite = buttonSoundOnSprite;
		}
	}

	public virtual void SetSoundSprite()
	{
		// Any nonzero volume counts as on, so this click turns it off.
		if (AudioListener.volume != 0f)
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
