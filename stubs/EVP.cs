// Stand-in for the vehicle physics package's input component: the inputs that GameControl sets,
// with no physics behind them.
namespace EVP {

public class VehicleStandardInput : UnityEngine.MonoBehaviour {
	public float steerInput, forwardInput, reverseInput, handbrakeInput;
}
}
