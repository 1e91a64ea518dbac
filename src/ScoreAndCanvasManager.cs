/*
 * Sets up a driving level from stored settings and scores the run. Awake applies graphics options,
 * enables the chosen truck and cargo, and computes a starting skill score as (truck points + cargo
 * points) × the scene's multiplier. Update lowers that score toward 500 and polls for a rollover
 * or a contact flag. OnTriggerEnter records checkpoints, wakes AI cars and handles the finish.
 * Finishing, crashing or taking a shortcut all pause time, mute audio and swap to the finish
 * canvas, and the finish flag then stops further scoring.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreAndCanvasManager : MonoBehaviour {

public  GameObject SideObjects;
public Terrain terrain;
public RCCCarControllerV2 prev;
public GameObject car1;
public GameObject car2;
public GameObject car3;
public GameObject Cargo1;
public GameObject Cargo2;
public GameObject Cargo3;
public GameObject Cargo4;
public GameObject Cargo5;
public GameObject Cargo6;
public GameObject Cargo7;
public GameObject Cargo8;
public GameObject Cargo9;
public GameObject Cargo10;
public BoxCollider palletCollider;
public GameObject floorPallet;
public GameObject vanCargo1;
public GameObject vanCargo2;
public GameObject vanCargo3;
public GameObject vanCargo4;
public GameObject vanCargo5;
public BoxCollider floorCollider;
public GameObject floorBox;
public BoxCollider frontCollider;
public GameObject frontBox;
public GameObject garbageCargo1;
public GameObject garbageCargo2;
public GameObject garbageCargo3;
public GameObject garbageCargo4;

//texts etc
public Canvas normalcanvas;
public Canvas finishcanvas;
public Button nextLvlBtn;
public Button resumeBtn;
public Text finishText;
public Text leaderboardText;
public Button leaderboardButton;
public Text scoreText;


/// <summary>
/// Seconds between each 10-point decay step in Update.
/// </summary>
float time = 0.5f;
int level;
int finishedLevelMedium;
int finishedLevelCargo;
int finishedLevelGarbage;
int pickedCargo;
int pickedCar = 1;
/// <summary>
/// Time.time of the last decay step; Awake seeds it with the level start time.
/// </summary>
float globaltime;
float startingPointsFloat;
int totalPoints;
int startingPoints;
/// <summary>
/// Best score already stored for this level, read from the key that is the level number as a
/// string; 0 if none is stored.
/// </summary>
int oldPoints;
int pointsDif;
float levelPoints;
int carPoints;
int cargoPoints;
public PacketCollision contact;
bool finish;
/// <summary>
/// Each is set by touching the trigger with the matching tag. All three must be true at the Finish
/// trigger, or the run counts as a shortcut.
/// </summary>
bool checkPoint1, checkPoint2, checkPoint3;
/// <summary>
/// Frame counter that limits the crash poll and the score label refresh to every 31st frame.
/// </summary>
int showCounter;




void Awake()
	{
	if(PlayerPrefs.GetInt("SideObjects") == 1)
		{
		SideObjects.gameObject.SetActive(false);
		}

	if(PlayerPrefs.GetInt("FpsLock") == 1)
		{
		Application.targetFrameRate = 30;
		}
		else
			{
			Application.targetFrameRate = 60;
			}

	if(PlayerPrefs.GetInt("TerrainOptimization") == 1)
		{
		// A higher pixel error lets the terrain draw coarser geometry, trading detail for speed.
		terrain.heightmapPixelError = 200;
		}
		else
			{
			terrain.heightmapPixelError = 55;
			}

	// Clears prevrnuti before play, since Update treats it being true as a crash.
	prev.prevrnuti = false;

	globaltime = Time.time;
	level = PlayerPrefs.GetInt("Level");
	finishedLevelMedium = PlayerPrefs.GetInt("finishedLevelMedium");
	finishedLevelCargo = PlayerPrefs.GetInt("finishedLevelCargo");
	finishedLevelGarbage = PlayerPrefs.GetInt("finishedLevelGarbage");
	totalPoints = PlayerPrefs.GetInt("totalPoints");
	// The level number converted to a string is the key for that level's best score.
	oldPoints = PlayerPrefs.GetInt(""+level);
	pickedCar = PlayerPrefs.GetInt("OdabranoVozilo");
	pickedCargo = PlayerPrefs.GetInt("Cargo");

	//Level points setup
		// Any scene not listed leaves levelPoints at 0. That gives a starting score of 0,
		// which Update raises to the 500 floor.
		if(Application.loadedLevelName == "Level1")
			{
			levelPoints = 1.2f;
			}

		if(Application.loadedLevelName == "Level1_1")
			{
			levelPoints = 0.6f;
			}

		if(Application.loadedLevelName == "Level1_2")
			{
			levelPoints = 0.7f;
			}

		if(Application.loadedLevelName == "Level2")
			{
			levelPoints = 1.2f;
			}

		if(Application.loadedLevelName == "Level3")
			{
			levelPoints = 1.45f;
			}

		if(Application.loadedLevelName == "Level4")
			{
			levelPoints = 1.45f;
			}

		if(Application.loadedLevelName == "Level5")
			{
			levelPoints = 1.65f;
			}

		if(Application.loadedLevelName == "Level6")
			{
			levelPoints = 1.65f;
			}

	//Car setup
	// A pickedCar outside 1–3 enables no truck and leaves carPoints at 0.
	if(pickedCar == 1)
		{
		car1.gameObject.SetActive(true);
		car2.gameObject.SetActive(false);
		car3.gameObject.SetActive(false);

		carPoints = 4500;
		}


	if(pickedCar == 2)
		{
		car1.gameObject.SetActive(false);
		car2.gameObject.SetActive(true);
		car3.gameObject.SetActive(false);

		carPoints = 6000;
		}

	if(pickedCar == 3)
		{
		car1.gameObject.SetActive(false);
		car2.gameObject.SetActive(false);
		car3.gameObject.SetActive(true);

		carPoints = 7500;
		}

	//Cargo setup

	if(pickedCargo == 1)
		{
		Cargo1.gameObject.SetActive(true);

		cargoPoints = 1000;
		}

	if(pickedCargo == 2)
		{
		Cargo2.gameObject.SetActive(true);

		cargoPoints = 1500;
		}

	if(pickedCargo == 3)
		{
		Cargo3.gameObject.SetActive(true);

		cargoPoints = 1800;
		}

	if(pickedCargo == 4)
		{
		Cargo4.gameObject.SetActive(true);

		cargoPoints = 2200;
		}

	if(pickedCargo == 5)
		{
		Cargo5.gameObject.SetActive(true);

		cargoPoints = 2600;
		}

	if(pickedCargo == 6)
		{
		// Pallet cargos 6 and 10 also need the pallet floor and its collider.
		palletCollider.enabled = true;
		floorPallet.gameObject.SetActive(true);

		Cargo6.gameObject.SetActive(true);

		cargoPoints = 3000;
		}

	if(pickedCargo == 7)
		{
		Cargo7.gameObject.SetActive(true);

		cargoPoints = 3500;
		}

	if(pickedCargo == 8)
		{
		Cargo8.gameObject.SetActive(true);

		cargoPoints = 4000;
		}

	if(pickedCargo == 9)
		{
		Cargo9.gameObject.SetActive(true);

		cargoPoints = 4500;
		}

	if(pickedCargo == 10)
		{
		palletCollider.enabled = true;
		floorPallet.gameObject.SetActive(true);

		Cargo10.gameObject.SetActive(true);

		cargoPoints = 5000;
		}


	if(pickedCargo == 11)
		{
		// Van cargos 11, 13 and 15 use the front box and its collider. Cargo 14 uses the floor
		// box, and cargo 12 needs neither.
		frontCollider.enabled = true;
		frontBox.gameObject.SetActive(true);
		vanCargo1.gameObject.SetActive(true);

		cargoPoints = 1000;
		}

	if(pickedCargo == 12)
		{
		vanCargo2.gameObject.SetActive(true);

		cargoPoints = 1600;
		}

	if(pickedCargo == 13)
		{
		frontCollider.enabled = true;
		frontBox.gameObject.SetActive(true);
		vanCargo3.gameObject.SetActive(true);

		cargoPoints = 2000;
		}

	if(pickedCargo == 14)
		{
		floorCollider.enabled = true;
		floorBox.gameObject.SetActive(true);
		vanCargo4.gameObject.SetActive(true);

		cargoPoints = 2800;
		}

	if(pickedCargo == 15)
		{
		frontCollider.enabled = true;
		frontBox.gameObject.SetActive(true);
		vanCargo5.gameObject.SetActive(true);

		cargoPoints = 3500;
		}

	if(pickedCargo == 16)
		{
		garbageCargo1.gameObject.SetActive(true);
		cargoPoints = 1200;
		}

	if(pickedCargo == 17)
		{
		garbageCargo2.gameObject.SetActive(true);
		cargoPoints = 2200;
		}

	if(pickedCargo == 18)
		{
		garbageCargo3.gameObject.SetActive(true);
		cargoPoints = 2800;
		}

	if(pickedCargo == 19)
		{
		garbageCargo4.gameObject.SetActive(true);
		cargoPoints = 3500;
		}

	// Example: truck 1 (4500) with cargo 1 (1000) on Level1 (1.2) gives 5500 × 1.2 = 6600. A cargo
	// value outside 1–19 adds 0.
	startingPointsFloat = (carPoints + cargoPoints) * levelPoints;
	// The cast truncates toward zero, dropping any fraction.
	startingPoints = (int)startingPointsFloat;


	}



void Update()
	{


	// Once the Finish trigger or Crash sets finish, scoring and crash polling stop.
	if(!finish)
		{


		showCounter++;


		if(showCounter > 30)
			{

			// Either the car controller's prevrnuti or PacketCollision's contact being true ends
			// the run.
			if(prev.prevrnuti || contact.contact)
				{
				Crash();
				}

			scoreText.text = "SKILL: " + startingPoints;
			showCounter = 0;
			}

	// Drops 10 points for each 0.5 s of Time.time that passes while the score is above 500. From
	// 6600 it takes 610 steps, about 305 seconds, to reach 500. Time.time does not advance while
	// timeScale is 0.
	if(startingPoints > 500 && (Time.time > (time + globaltime)))
		{
		startingPoints = startingPoints - 10;
		globaltime = Time.time;
		}

		// A step can overshoot the floor, so 505 becomes 495 and is then clamped back to 500.
		if(startingPoints < 500)
			{
			startingPoints = 500;
			}


		}


	}




void OnTriggerEnter(Collider other)
	{
	if(other.gameObject.tag == "Finish" && !finish)
		{
		finish = true;

		if(checkPoint1 && checkPoint2 && checkPoint3)
			{

			// Only a better score is saved, and the total swaps the old best for the new one.
			// Example: an old best of 3000 and a new score of 4000 turn a total of 10000 into
			// 11000.
			if(startingPoints > oldPoints)
				{
				PlayerPrefs.SetInt(""+level, startingPoints);

				totalPoints = totalPoints - oldPoints + startingPoints;
				PlayerPrefs.SetInt("totalPoints", totalPoints);
				}
			// Progress is kept per truck: the highest level finished with each of trucks 1, 2 and
			// 3.
			if(pickedCar == 1 && level > finishedLevelMedium)
				{
				PlayerPrefs.SetInt("finishedLevelMedium", level);
				}
			if(pickedCar == 2 && level > finishedLevelCargo)
				{
				PlayerPrefs.SetInt("finishedLevelCargo", level);
				}

			if(pickedCar == 3 && level > finishedLevelGarbage)
				{
				PlayerPrefs.SetInt("finishedLevelGarbage", level);
				}

			// A time scale of 0 freezes physics and the score decay, and a volume of 0 mutes all
			// audio.
			Time.timeScale = 0;
			AudioListener.volume = 0;

			normalcanvas.gameObject.SetActive(false);
			finishcanvas.gameObject.SetActive(true);
			finishText.text = "LEVEL COMPLETED";
			nextLvlBtn.gameObject.SetActive(true);
			resumeBtn.gameObject.SetActive(false);
			leaderboardText.gameObject.SetActive(true);
			leaderboardButton.gameObject.SetActive(true);
			}
			else
				{
				// Reaching the finish without all three checkpoints saves nothing and shows
				// neither the next-level nor the resume button.
				Time.timeScale = 0;
				AudioListener.volume = 0;

				normalcanvas.gameObject.SetActive(false);
				finishcanvas.gameObject.SetActive(true);
				finishText.text = "SHORTCUTS AREN'T ALLOWED";
				nextLvlBtn.gameObject.SetActive(false);
				resumeBtn.gameObject.SetActive(false);
				}
		}

	// A Crash trigger ends the run at once, without waiting for the Update poll.
	if(other.gameObject.tag == "Crash")
		{
		Crash();
		}

	if(other.gameObject.tag == "Checkpoint1")
		{
		checkPoint1 = true;

		// AI cars are woken only when AICarActivator.instance1 is set.
		if(AICarActivator.instance1 != null)
			{
			AICarActivator.instance1.AktivirajAuto1();
			}
		}

	if(other.gameObject.tag == "Checkpoint2")
		{
		checkPoint2 = true;

		if(AICarActivator.instance1 != null)
			{
			AICarActivator.instance1.AktivirajAuto2();
			}
		}

	if(other.gameObject.tag == "Checkpoint3")
		{
		checkPoint3 = true;

		if(AICarActivator.instance1 != null)
			{
			AICarActivator.instance1.AktivirajAuto3();
			}
		}

	// Checkpoint4 only wakes an AI car and is not needed to finish.
	if(other.gameObject.tag == "Checkpoint4")
		{
		if(AICarActivator.instance1 != null)
			{
			AICarActivator.instance1.AktivirajAuto4();
			}
		}
	}


/// <summary>
/// Ends the run as a loss. It sets finish so Update stops, pauses time, mutes audio and shows the
/// finish canvas with no next-level or resume button.
/// </summary>
void Crash()
	{
	finish = true;
	Time.timeScale = 0;
	AudioListener.volume = 0;

	normalcanvas.gameObject.SetActive(false);
	finishcanvas.gameObject.SetActive(true);
	finishText.text = "GAME OVER";
	nextLvlBtn.gameObject.SetActive(false);
	resumeBtn.gameObject.SetActive(false);
	}

}
