using UnityEngine;

/// <summary>
/// The menu's ad manager. Like dontDestroy, the first instance survives scene loads and later copies
/// destroy themselves. The key screen and the level pages call UnistiObjekt when they load.
/// </summary>
public class AdManagerMenu : MonoBehaviour 
{

public static AdManagerMenu _instance2;

void Awake () 
	{
	if (!_instance2)
		{
		_instance2 = this;
		DontDestroyOnLoad (gameObject);
		}

		else
			{
			Destroy(gameObject); 
			}
	}


public void UnistiObjekt()
	{
	Destroy(gameObject);
	}

}
