// A stand-in for the standard assets' character motor, not the motor: the scripts only switch its
// enabled, so it has nothing of its own.
using UnityEngine;

public class CharacterMotor : MonoBehaviour {
}
