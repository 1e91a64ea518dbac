/*
 * Shows a rating prompt from Awake when neither the shown flag nor the hide flag is stored and the
 * stored play count is at least 1. A first stage asks yes or no, and Yes swaps to the main panel.
 * Rate, Never and No store the hide flag and close the prompt. Later only closes it.
 */
using UnityEngine;

public class RateDialog : MonoBehaviour 
{
public GameObject rateDialog;
public GameObject yesNoDialog;
public GameObject mainDialog;
int showRateDialog;
int hideRateDialog;
int playCounter;
int odabraniYes;

string urlString = "market://details?id=com.example.truckhero3d";

void Awake()
	{

	showRateDialog = PlayerPrefs.GetInt("RateDialog");
	hideRateDialog = PlayerPrefs.GetInt("RateDialogHide");
	playCounter = PlayerPrefs.GetInt("PlayCounter");
	odabraniYes = PlayerPrefs.GetInt("odabranYes");

	if((showRateDialog == 0) && (hideRateDialog == 0) && (playCounter >= 1))
		{

		rateDialog.gameObject.SetActive(true);

			if(odabraniYes == 0)
				{
				yesNoDialog.gameObject.SetActive(true);
				mainDialog.gameObject.SetActive(false);
				   }
				else
					{
					yesNoDialog.gameObject.SetActive(false);
					mainDialog.gameObject.SetActive(true);
					   }

		// Set right after showing, so while this stays 1 Awake will not open the prompt again.
		PlayerPrefs.SetInt("RateDialog", 1);

		   }

	}



public void RateButton()
	{
	Application.OpenURL(urlString);
	PlayerPrefs.SetInt("RateDialogHide", 1);
	rateDialog.gameObject.SetActive(false);
	}


public void NeverButton()
	{
	PlayerPrefs.SetInt("RateDialogHide", 1);
	rateDialog.gameObject.SetActive(false);
	}


public void LaterButton()
	{
	rateDialog.gameObject.SetActive(false);
	}



public void NoButton()
	{
	PlayerPrefs.SetInt("RateDialogHide", 1);
	rateDialog.gameObject.SetActive(false);
	}


public void YesButton()
	{

	yesNoDialog.gameObject.SetActive(false);
	mainDialog.gameObject.SetActive(true);

	// Storing the Yes choice makes any later display skip the yes/no stage and open on the main
	// panel.
	PlayerPrefs.SetInt("odabranYes", 1);

	}





}
