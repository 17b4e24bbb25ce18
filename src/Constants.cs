using UnityEngine;

public class Constants : MonoBehaviour {

	/// <summary>
	/// Static flags outlive scene loads, so Start clears them each time.
	/// </summary>
	public static  bool gameOver;
	public static bool LevelOver;

	// Use this for initialization
	void Start () {
		gameOver=false;
		LevelOver=false;

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
