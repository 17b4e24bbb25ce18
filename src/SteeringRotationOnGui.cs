/*
 * Holds one static SteerDisable flag, kept across scene loads and printed by PrintState.
 */
using UnityEngine;

public class SteeringRotationOnGui : MonoBehaviour {

	public static bool SteerDisable;
}
