// Stand-in for the mirror-reflection render effect on the car display cylinders (not the effect
// itself): nothing is rendered here, and the scripts only switch it on and off.
using UnityEngine;

public class MirrorReflection : MonoBehaviour
{
}
