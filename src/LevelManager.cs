using UnityEngine;

public class LevelManager : MonoBehaviour {

	public GameObject car;
	// Use this for initialization
	void Start () {

		if (Application.platform == RuntimePlatform.Android)
		{
			AdMob.Hide ();
		}

		Time.timeScale =1;
		// levelno is 1-based; an unset pref reads 0, so no level child activates.
		if(PlayerPrefs.GetInt("levelno")-1>=0)
		{
			transform.GetChild(PlayerPrefs.GetInt("levelno")-1).gameObject.SetActive(true);
		}


	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
