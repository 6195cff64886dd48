// Stand-in for the car physics asset's controller component: it drives nothing. The game finds the
// player's car by it, and the car's speed is its Rigidbody's velocity, which the example host sets.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
}
