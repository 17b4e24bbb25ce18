using UnityEngine;

public class ShowSteer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Sets the static flag to true; the level-end methods set it back to false.
	/// </summary>
	public void EnableSteer(){
		SteeringRotationOnGui.SteerDisable=true;
	}
}
