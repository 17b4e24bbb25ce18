using UnityEngine;

public class SteeringRotationOnGui : MonoBehaviour {

	// True while the on-screen steering wheel is in use; every level ending sets it false.
	public static bool SteerDisable;
}
