/*
 * Cycles the stored control mode through 1, 2 and 3 on each button press and labels the button to
 * match.
 */
using UnityEngine;
using UnityEngine.UI;

public class steeringControl : MonoBehaviour 
{

public Text ControlsButtonText;
int counter;




void Awake()
	{
	// counter is set so the next press moves to the following mode, and mode 3 maps to 0 so the
	// cycle wraps to 1. With no stored mode, counter stays 0 and the label is left as it is.
	if(PlayerPrefs.GetInt("upravljanje") == 1)
		{
		ControlsButtonText.text = "STEERING WHEEL";
		counter = 1;
		}

	if(PlayerPrefs.GetInt("upravljanje") == 2)
		{
		ControlsButtonText.text = "ACCELEROMETER";
		counter = 2;
		}

	if(PlayerPrefs.GetInt("upravljanje") == 3)
		{
		ControlsButtonText.text = "L/R ARROWS";
		counter = 0;
		}
	}





public void Controls()
	{
	counter++;

	if(counter == 1)
		{
		PlayerPrefs.SetInt("upravljanje", 1);
		ControlsButtonText.text = "STEERING WHEEL";
		}

	else if(counter == 2)
		{
		PlayerPrefs.SetInt("upravljanje", 2);
		ControlsButtonText.text = "ACCELEROMETER";
		}

	else if(counter == 3)
		{
		PlayerPrefs.SetInt("upravljanje", 3);
		ControlsButtonText.text = "L/R ARROWS";
		// Resetting here makes the next press give mode 1 again.
		counter = 0;
		}



	}
}
