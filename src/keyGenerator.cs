/*
 * Runs a key-exchange unlock: the player is given one of 25 fixed six-letter codes and must enter
 * three others to unlock a bonus truck. Generiraj picks a code at random only on its first call
 * and stores it, and Awake shows a stored code and blocks further picks. Unos reads the three
 * input fields and rejects empty, own, repeated or unknown codes. On success it stores the unlock
 * flag and loads the scene named Car1.
 */
using UnityEngine;
using UnityEngine.UI;

public class keyGenerator : MonoBehaviour {

public Button generirajGumb;
public Text textGumba;
public Text textTest;
int randomBroj;
/// <summary>
/// 0 on a fresh install, and the first Generiraj call raises it to 1 and picks a code. Awake sets
/// it to 1 when a code is stored, so later calls take it to 2 or more and do nothing.
/// </summary>
int generirajJednom;
string vecGeneriraniKey;
/// <summary>
/// The 25 accepted codes. Comparisons against them are exact and case-sensitive.
/// </summary>
string key1 = "JBJFFR";
string key2 = "QQKVVF";
string key3 = "KTIAEH";
string key4 = "BHPMBP";
string key5 = "IVZQAI";
string key6 = "WVVOEF";
string key7 = "NGYSFL";
string key8 = "EYBOYR";
string key9 = "TKUULN";
string key10 = "PPTLGJ";
string key11 = "IRZYIN";
string key12 = "JGDNBQ";
string key13 = "MANEVT";
string key14 = "ZXOTZG";
string key15 = "HCUEFL";
string key16 = "MHTEUI";
string key17 = "GASPOL";
string key18 = "GUJJKQ";
string key19 = "SHPSAJ";
string key20 = "NVZSXD";
string key21 = "DSJZCV";
string key22 = "VCGBUI";
string key23 = "RDUNIH";
string key24 = "NZJUCH";
string key25 = "SLPLXA";

public InputField input1;
public InputField input2;
public InputField input3;

string unos1;
string unos2;
string unos3;

/// <summary>
/// Per-field validity flags, reset at the start of each Unos call.
/// </summary>
bool zaUnos1;
bool zaUnos2;
bool zaUnos3;




void Awake()
	{
	vecGeneriraniKey = PlayerPrefs.GetString("generiraniKey");
		// A non-empty stored value shows the code on the button and marks generation as used.
		if(vecGeneriraniKey != "")
			{
			generirajJednom = 1;
			textGumba.text = vecGeneriraniKey;
			}
	}



public void Generiraj()
	{
	generirajJednom++;

	// Only the call that brings the counter to exactly 1 picks a code.
	if(generirajJednom == 1)
		{
			// The int overload excludes the upper bound, so the result is 1 to 25, one value per
			// code.
			randomBroj = Random.Range(1, 26);

			if(randomBroj == 1)
				{
				textGumba.text = key1;
				// The chosen code is saved so it survives restarts and can be rejected as the
				// player's own in Unos.
				PlayerPrefs.SetString("generiraniKey", key1);
				}
		  
			if(randomBroj == 2)
				{
				textGumba.text = key2;
				PlayerPrefs.SetString("generiraniKey", key2);
				}
		  
			if(randomBroj == 3)
				{
				textGumba.text = key3;
				PlayerPrefs.SetString("generiraniKey", key3);
				}
		  
			if(randomBroj == 4)
				{
				textGumba.text = key4;
				PlayerPrefs.SetString("generiraniKey", key4);
				}
		  
			if(randomBroj == 5)
				{
				textGumba.text = key5;
				PlayerPrefs.SetString("generiraniKey", key5);
				}
		  
			if(randomBroj == 6)
				{
				textGumba.text = key6;
				PlayerPrefs.SetString("generiraniKey", key6);
				}
		  
			if(randomBroj == 7)
				{
				textGumba.text = key7;
				PlayerPrefs.SetString("generiraniKey", key7);
				}
		  
			if(randomBroj == 8)
				{
				textGumba.text = key8;
				PlayerPrefs.SetString("generiraniKey", key8);
				}

			if(randomBroj == 9)
				{
				textGumba.text = key9;
				PlayerPrefs.SetString("generiraniKey", key9);
				}

			if(randomBroj == 10)
				{
				textGumba.text = key10;
				PlayerPrefs.SetString("generiraniKey", key10);
				}

			if(randomBroj == 11)
				{
				textGumba.text = key11;
				PlayerPrefs.SetString("generiraniKey", key11);
				}

			if(randomBroj == 12)
				{
				textGumba.text = key12;
				PlayerPrefs.SetString("generiraniKey", key12);
				}

			if(randomBroj == 13)
				{
				textGumba.text = key13;
				PlayerPrefs.SetString("generiraniKey", key13);
				}

			if(randomBroj == 14)
				{
				textGumba.text = key14;
				PlayerPrefs.SetString("generiraniKey", key14);
				}

			if(randomBroj == 15)
				{
				textGumba.text = key15;
				PlayerPrefs.SetString("generiraniKey", key15);
				}

			if(randomBroj == 16)
				{
				textGumba.text = key16;
				PlayerPrefs.SetString("generiraniKey", key16);
				}

			if(randomBroj == 17)
				{
				textGumba.text = key17;
				PlayerPrefs.SetString("generiraniKey", key17);
				}

			if(randomBroj == 18)
				{
				textGumba.text = key18;
				PlayerPrefs.SetString("generiraniKey", key18);
				}

			if(randomBroj == 19)
				{
				textGumba.text = key19;
				PlayerPrefs.SetString("generiraniKey", key19);
				}

			if(randomBroj == 20)
				{
				textGumba.text = key20;
				PlayerPrefs.SetString("generiraniKey", key20);
				}

			if(randomBroj == 21)
				{
				textGumba.text = key21;
				PlayerPrefs.SetString("generiraniKey", key21);
				}

			if(randomBroj == 22)
				{
				textGumba.text = key22;
				PlayerPrefs.SetString("generiraniKey", key22);
				}

			if(randomBroj == 23)
				{
				textGumba.text = key23;
				PlayerPrefs.SetString("generiraniKey", key23);
				}

			if(randomBroj == 24)
				{
				textGumba.text = key24;
				PlayerPrefs.SetString("generiraniKey", key24);
				}

			if(randomBroj == 25)
				{
				textGumba.text = key25;
				PlayerPrefs.SetString("generiraniKey", key25);
				}
			
		}
	}



public void Unos()
	{
	// Reads the player's own code fresh on each call.
	vecGeneriraniKey = PlayerPrefs.GetString("generiraniKey");
	unos1 = input1.text;
	unos2 = input2.text;
	unos3 = input3.text;
	zaUnos1 = false;
	zaUnos2 = false;
	zaUnos3 = false;

	// The checks run in order and the first one that fails sets the message, so later checks are
	// skipped.
	if(unos1 == "" || unos2 == "" || unos3 == "")
		{
		textTest.text = "YOU NEED TO ENTER ALL THREE KEYS!";
		}

	else if (vecGeneriraniKey == unos1 || vecGeneriraniKey == unos2 || vecGeneriraniKey == unos3)
		{
		textTest.text = "YOU CAN'T USE YOUR GENERATED KEY!";
		}

		else if (unos1 == unos2 || unos1 == unos3 || unos2 == unos3)
			{
			textTest.text = "YOU CAN'T USE SAME KEY FOR TWO OR MORE INPUT FIELDS!";
			}


			else
				{
				// Each field is checked against all 25 codes. A miss sets the shared invalid
				// message and leaves that field's flag false.
				if(unos1 == key1 || unos1 == key2 || unos1 == key3 || unos1 == key4 || unos1 == key5 ||
					unos1 == key6 || unos1 == key7 || unos1 == key8 || unos1 == key9 || unos1 == key10 ||
					unos1 == key11 || unos1 == key12 || unos1 == key13 || unos1 == key14 || unos1 == key15 ||
					unos1 == key16 || unos1 == key17 || unos1 == key18 || unos1 == key19 || unos1 == key20 ||
					unos1 == key21 || unos1 == key22 || unos1 == key23 || unos1 == key24 || unos1 == key25)
						{
						zaUnos1 = true;
						}
						else
							{
							textTest.text = "ONE OR MORE KEYS ARE INVALID!";
							}

				if(unos2 == key1 || unos2 == key2 || unos2 == key3 || unos2 == key4 || unos2 == key5 ||
					unos2 == key6 || unos2 == key7 || unos2 == key8 || unos2 == key9 || unos2 == key10 ||
					unos2 == key11 || unos2 == key12 || unos2 == key13 || unos2 == key14 || unos2 == key15 ||
					unos2 == key16 || unos2 == key17 || unos2 == key18 || unos2 == key19 || unos2 == key20 ||
					unos2 == key21 || unos2 == key22 || unos2 == key23 || unos2 == key24 || unos2 == key25)
						{
						zaUnos2 = true;
						}
						else
							{
							textTest.text = "ONE OR MORE KEYS ARE INVALID!";
							}

				if(unos3 == key1 || unos3 == key2 || unos3 == key3 || unos3 == key4 || unos3 == key5 ||
					unos3 == key6 || unos3 == key7 || unos3 == key8 || unos3 == key9 || unos3 == key10 ||
					unos3 == key11 || unos3 == key12 || unos3 == key13 || unos3 == key14 || unos3 == key15 ||
					unos3 == key16 || unos3 == key17 || unos3 == key18 || unos3 == key19 || unos3 == key20 ||
					unos3 == key21 || unos3 == key22 || unos3 == key23 || unos3 == key24 || unos3 == key25)
						{
						zaUnos3 = true;
						}
						else
							{
							textTest.text = "ONE OR MORE KEYS ARE INVALID!";
							}

				}

	// This test sits outside the chain, but the flags can only be true when the final else ran and
	// all three fields matched codes.
	if(zaUnos1 && zaUnos2 && zaUnos3)
		{
		textTest.text = "BONUS TRUCK IS UNLOCKED!";
		PlayerPrefs.SetInt("BonusUnlocked", 1);

		Application.LoadLevel("Car1");
		}
	}


/// <summary>
/// After a scene load, calls UnistiObjekt on AdManagerMenu._instance2 when it is set.
/// </summary>
void OnLevelWasLoaded() 
	{
	if(AdManagerMenu._instance2 != null)
		{
		AdManagerMenu._instance2.UnistiObjekt();
		}
	}




}
