using UnityEngine;

/// <summary>
/// The level's traffic. Each AI car is off in the scene until ScoreAndCanvasManager reaches its
/// checkpoint and switches it on.
/// </summary>
public class AICarActivator : MonoBehaviour 
{

public static AICarActivator instance1;

public GameObject auto1;
public GameObject auto2;
public GameObject auto3;
public GameObject auto4;


void Awake()
	{
	instance1 = this;
	}


public void AktivirajAuto1()
	{
	auto1.gameObject.SetActive(true);
	}


public void AktivirajAuto2()
	{
	auto2.gameObject.SetActive(true);
	}


public void AktivirajAuto3()
	{
	auto3.gameObject.SetActive(true);
	}


public void AktivirajAuto4()
	{
	auto4.gameObject.SetActive(true);
	}

}
