/*
 * On start, restores full volume unless the stored sound setting is 1, which means off.
 */
using UnityEngine;

public class SoundActivatorForLevelMenus : MonoBehaviour {

int soundCheck;

	void Start()
		{
		soundCheck = PlayerPrefs.GetInt("SoundCheck");
			if(soundCheck == 0 || soundCheck == 2)
				{
				AudioListener.volume = 1;
				}
		}
	}
