// The start: plays the engine's part, as the README says.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	/// <summary>
	/// These are the names PrintState lists after "shown" when such an object is active, in this
	/// fixed order, which patterns like "shown Level3 Objective N" rely on.
	/// </summary>
	static string[] shown = { "Level1", "Level2", "Level3", "Level4", "Level5", "LevelComplete", "LevelFail", "TimeUp", "Pause", "Objective", "N", "D", "R" };

	/// <summary>
	/// Each new GameObject joins the scene list in its constructor; one made inactive, or any child
	/// of one, is hidden from Find and skipped by RunFrame.
	/// </summary>
	static GameObject Make(string name, bool active = true, GameObject parent = null) {
		GameObject obj = new GameObject(name);
		if (parent) obj.transform.SetParent(parent.transform);
		obj.SetActive(active);
		return obj;
	}

	// Scene 1, the game scene.
	public static void BuildGameScene() {
		LevelManager levels = Make("Levels").AddComponent<LevelManager>();
		// Each of the five level objects starts inactive under Levels with two stars, so the star
		// command can only reach stars of a level that some script has activated.
		for (int level = 1; level <= 5; level++) {
			GameObject stars = Make("Level" + level, false, levels.gameObject);
			for (int i = 0; i < 2; i++) {
				GameObject star = Make("Star", true, stars);
				star.tag = "star";
				star.AddComponent<Collider>();
			}
		}
		// Commands other than wait, star and hit are sent to GameManager, where SendMessage tries
		// the method on each of these components.
		GameObject manager = Make("GameManager");
		manager.AddComponent<Constants>();
		GameCompleteScript gamecomp = manager.AddComponent<GameCompleteScript>();
		gamecomp.LevelCompDialog = Make("LevelComplete", false);
		gamecomp.LevelFailDialog = Make("LevelFail", false);
		gamecomp.TimeUpDialog = Make("TimeUp", false);
		GameObject car = Make("Car");
		car.AddComponent<EVP.VehicleStandardInput>();
		car.AddComponent<CarCrash>().gamecomp = gamecomp;
		CollectingStars collecting = car.AddComponent<CollectingStars>();
		collecting.gamecomp = gamecomp;
		collecting.score = Make("Score");
		collecting.score.AddComponent<Text>().text = "0";
		collecting.scoretext = Make("ScoreText");
		collecting.scoretext.AddComponent<Animation>();
		levels.car = car;
		Make("Car2").AddComponent<EVP.VehicleStandardInput>();
		GameControl control = manager.AddComponent<GameControl>();
		control.vehicle = car;
		control.sound = manager.AddComponent<SoundManager>();
		control.sound.buttonClick = manager.AddComponent<AudioSource>();
		control.gearNeutral = Make("N");
		control.gearDrive = Make("D", false);
		control.gearReverse = Make("R", false);
		control.pauseDialoge = Make("Pause", false);
		control.ObjectiveDialoge = Make("Objective");
		manager.AddComponent<ShowSteer>();
		GameController police = manager.AddComponent<GameController>();
		police.policeCar = Make("PoliceCar");
		police.policeCar.tag = "car";
		police.position = Make("SpawnPoint");
		foreach (string button in new string[] { "LeftButton", "RightButton", "CameraButton", "PauseButton" })
			Make(button);
	}

	public static void Main(string[] args) {
		Application.scenes[1] = BuildGameScene;
		// The main menu's level choice.
		PlayerPrefs.SetInt("levelno", args.Length > 0 ? int.Parse(args[0]) : 1);
		Application.LoadLevel(1);
		// A first frame runs Start and Update on each active behaviour before the starting state
		// is printed.
		Application.RunFrame(0.1f);
		PrintState(null);
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ');
			// It is looked up before the command runs; a one-word line, or a name with no active
			// object, gives null.
			GameObject named = words.Length > 1 ? GameObject.Find(words[1]) : null;
			// Car exists only in the game scene, so after a switch to another scene every command
			// but wait is skipped and no frame runs.
			GameObject car = GameObject.Find("Car");
			if (words[0] == "wait") {
				// Seconds become 0.1-second frames: "wait 0.5" runs 5 and "wait 1" runs 10, and at
				// timeScale 0 game time and invokes stand still.
				for (int frame = (int)Math.Round(double.Parse(words[1]) * 10); frame > 0; frame--)
					Application.RunFrame(0.1f);
				named = null;
			} else if (car) {
				if (words[0] == "star") {
					GameObject star = GameObject.FindGameObjectWithTag("star");
					// This sends the first active star's Collider to every car component; with no
					// active star, nothing is sent.
					if (star) car.SendMessage("OnTriggerEnter", star.GetComponent<Collider>());
				} else if (words[0] == "hit") {
					// It reuses the first active object with that tag, such as PoliceCar for "hit
					// car", or makes one, as "hit wall" does.
					GameObject other = GameObject.FindGameObjectWithTag(words[1]) ?? Make(words[1]);
					other.tag = words[1];
					car.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
				} else {
					// As a UI button's OnClick calls a scene script.
					GameObject.Find("GameManager").SendMessage(words[0], named);
				}
				Application.RunFrame(0.1f);
			}
			PrintState(named);
		}
	}

	static void PrintState(GameObject named) {
		string state = "scene " + Application.loadedLevel;
		if (GameObject.Find("Car")) {
			state += " | score " + GameObject.Find("Score").GetComponent<Text>().text + " | shown";
			foreach (string name in shown)
				if (GameObject.Find(name)) state += " " + name;
			foreach (string car in new string[] { "Car", "Car2" }) {
				EVP.VehicleStandardInput input = GameObject.Find(car).GetComponent<EVP.VehicleStandardInput>();
				// The fields go forward, reverse, handbrake, steer, so "Car 1 0 1 0" means forward
				// and handbrake at 1.
				state += " | " + car + " " + input.forwardInput + " " + input.reverseInput + " " + input.handbrakeInput + " " + input.steerInput;
			}
			// PoliceCar is itself tagged car, so it is subtracted: PoliceCar plus two active
			// copies gives "police cars 2".
			state += " | police cars " + (GameObject.FindGameObjectsWithTag("car").Length - 1);
		}
		state += " | timeScale " + Time.timeScale + " | levelno " + PlayerPrefs.GetInt("levelno") + " unlocklevelno " + PlayerPrefs.GetInt("unlocklevelno") + " | SteerDisable " + SteeringRotationOnGui.SteerDisable;
		if (named) state += " | " + named.name + " scale " + named.transform.localScale.x;
		Console.WriteLine(state);
	}
}
