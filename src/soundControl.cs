/*
 * Shows and toggles the sound setting on a button, storing 1 for off and 2 for on.
 */
using UnityEngine;
using UnityEngine.UI;

public class soundControl : MonoBehaviour 
{

public Text SoundButtonText;
int soundCheck;


	void Awake()
		{
		// Resets the time scale to 1, undoing any pause such as the one set when a level ends.
		Time.timeScale = 1;

		soundCheck = PlayerPrefs.GetInt("SoundCheck");

			if(soundCheck == 1)
				{
				AudioListener.volume = 0;
				SoundButtonText.text = "OFF";
				}
		}


public void Sound()
	{

	// A volume above 0.65 counts as on, so the press turns it off. Anything lower turns it fully
	// on.
	if(AudioListener.volume > 0.65f)
		{
		SoundButtonText.text = "OFF";
		AudioListener.volume = 0;

		PlayerPrefs.SetInt("SoundCheck", 1);
		}
		else
			{
			SoundButtonText.text = "ON";
			AudioListener.volume = 1;

			PlayerPrefs.SetInt("SoundCheck", 2);
			}

	}





}
