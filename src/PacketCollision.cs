using UnityEngine;

/// <summary>
/// A trigger over the level's ground. A cargo piece (tagged "Packet") that falls onto it sets
/// contact, and ScoreAndCanvasManager then ends the run.
/// </summary>
public class PacketCollision : MonoBehaviour 
{

public bool contact;


void OnTriggerEnter(Collider other)
	{
	if(other.gameObject.tag == "Packet")
		{
		contact = true;
		}
	}

}
