// Stand-in for the RCC car-physics asset's controller: no physics, only the switch that the race sets.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public bool canControl;
}
