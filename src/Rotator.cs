/*
 * Spins this object about its Y axis at 1.15 degrees per second of smoothed frame time.
 */
using UnityEngine;

public class Rotator : MonoBehaviour 
{


	void Update () 
	{
		transform.Rotate (0, 1.15f * Time.smoothDeltaTime, 0);
	}

}
