/*
 * Ends a level in one of three ways and shows the matching dialog. Update checks every frame for
 * an active object tagged "star" and calls LevelComplete once none is found. LevelFail and TimeUp
 * are public, so other code can call them. The first ending to run sets the shared levelEnded
 * flag, clears SteeringRotationOnGui.SteerDisable, shows an interstitial and freezes time.
 */
using UnityEngine;

public class GameCompleteScript : MonoBehaviour {
	public GameObject LevelCompDialog;
	public GameObject LevelFailDialog;
	public GameObject TimeUpDialog;
	bool done;
	bool levelEnded;

	void Start () {
		done =false;
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// done limits this to a single call to LevelComplete, even though no star is found on
		// every later frame.
		if(!GameObject.FindGameObjectWithTag("star"))
		{
			if(!done)
			{
				done=true;
				LevelComplete();
			}
		}
	}

	public void LevelComplete()
	{
		// levelEnded is shared by all three endings, so only the first one shows.
		if(!levelEnded)
		{
			Debug.Log("level complete");
			Constants.LevelOver=true;
			SteeringRotationOnGui.SteerDisable=false;
			LevelCompDialog.SetActive(true);
			// Level 5 goes back to 1. Otherwise levelno goes up by one, and unlocklevelno goes up
			// by one only when levelno is above it. Example: levelno 3 and unlocklevelno 2 become
			// levelno 4 and unlocklevelno 3.
			if(PlayerPrefs.GetInt("levelno")!=5)
			{
				if(PlayerPrefs.GetInt("levelno")>PlayerPrefs.GetInt("unlocklevelno"))
				{
					Debug.Log("unlock level set");
					PlayerPrefs.SetInt("unlocklevelno",PlayerPrefs.GetInt("unlocklevelno")+1);
				}
				PlayerPrefs.SetInt("levelno",PlayerPrefs.GetInt("levelno")+1);
			}
			else
			{
				PlayerPrefs.SetInt("levelno",1);
			}
			AdNetwork.showAdMobInterstitial();
			// Time stays frozen until a GameControl button or LevelManager.Start sets timeScale
			// back to 1.
			Time.timeScale =0;
			levelEnded=true;
		}
	}
	public void LevelFail()
	{
		if(!levelEnded)
		{
			Debug.Log("level Fail");
			SteeringRotationOnGui.SteerDisable=false;
			LevelFailDialog.SetActive(true);
			AdNetwork.showAdMobInterstitial();
			Time.timeScale =0;
			levelEnded=true;
		}

	}
	public void TimeUp()
	{
		if(!levelEnded)
		{
			Debug.Log("Time up");
			SteeringRotationOnGui.SteerDisable=false;
			TimeUpDialog.SetActive(true);
			AdNetwork.showAdMobInterstitial();
			Time.timeScale =0;
			levelEnded=true;
		}
	}
}
