/*
 * Applies the stored sound setting, then keeps the first instance alive across scene loads. Any
 * later copy destroys its own GameObject.
 */
using UnityEngine;

public class dontDestroy : MonoBehaviour 
{

private static dontDestroy _instance;

int soundCheck;

void Awake () 
	{

	soundCheck = PlayerPrefs.GetInt("SoundCheck");

	if(soundCheck == 1)
		{
		AudioListener.volume = 0;
		}
		else
			{
			AudioListener.volume = 1;
			}
	if (!_instance)
		{
		_instance = this;
		}

		else
			{
			Destroy(gameObject); 
			}

		DontDestroyOnLoad (gameObject);
	}

}
