// Stand-in for the vehicle-controller package's car controller. The vehicle physics is not rebuilt:
// whoever drives the scene sets the rollover flag as the physics would when the truck rolls over.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public bool prevrnuti;
}
