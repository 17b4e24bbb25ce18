// Stand-in for the vehicle physics package's input component: the inputs, with no physics.
namespace EVP {

public class VehicleStandardInput : UnityEngine.MonoBehaviour {
	public float steerInput, forwardInput, reverseInput, handbrakeInput;
}
}
