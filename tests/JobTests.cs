/*
 * Each test runs Program.Main on a level number and newline-separated commands with Console
 * redirected, then matches regular expressions against the captured state lines or checks the
 * static state left behind. Play resets only PlayerPrefs, so Time and the Constants flags keep
 * what earlier tests left; the first test sets them wrong before playing and expects the start to
 * reset them.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Plays events through the start and reads its state lines. One class, so the tests run one at a
// time: the engine stand-in, PlayerPrefs and Constants are static.
public class JobTests {

	/// <summary>
	/// Main reads commands until the StringReader runs out, so empty events print only the starting
	/// line; unlocklevelno is set after DeleteAll so that it survives into the run.
	/// </summary>
	static string Play(string levelno, string events, int unlocklevelno = 0) {
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("unlocklevelno", unlocklevelno);
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Console.SetIn(new StringReader(events));
		Program.Main(new string[] { levelno });
		return output.ToString();
	}

	[Fact]
	public void LevelStartShowsOnlyTheLevelOfLevelno() {
		Time.timeScale = 0;
		Constants.gameOver = Constants.LevelOver = true;
		Assert.Matches("shown Level3 Objective N .*timeScale 1 ", Play("3", ""));
		Assert.False(Constants.gameOver || Constants.LevelOver);
		// With PlayerPrefs cleared, levelno reads 0, and a reloaded scene then has no star to
		// find.
		PlayerPrefs.DeleteAll();
		Application.LoadLevel(1);
		Application.RunFrame(0.1f);
		Assert.Null(GameObject.FindGameObjectWithTag("star"));
	}

	[Fact]
	public void OnlyAStarScores() {
		Assert.Matches("score 10 .*$", Play("1", "star"));
		// One of level 1's two stars is left after the other is collected.
		Assert.Single(GameObject.FindGameObjectsWithTag("star"));
		Assert.True(GameObject.Find("ScoreText").GetComponent<Animation>().isPlaying);
		// A Collider on an untagged object must not change the score.
		GameObject.Find("Car").SendMessage("OnTriggerEnter", GameObject.Find("Car2").AddComponent<Collider>());
		Assert.Equal("10", GameObject.Find("Score").GetComponent<Text>().text);
	}

	[Theory]
	[InlineData("1", 0, "levelno 2 unlocklevelno 1")]
	[InlineData("5", 0, "levelno 1 unlocklevelno 0")]
	[InlineData("1", 3, "levelno 2 unlocklevelno 3")]
	public void LevelCompletesOnceWhenNoStarIsLeft(string levelno, int unlocklevelno, string next) {
		// Two stars clear the level and "wait 1" then runs ten frames; the rows show levelno 1
		// moving to 2 with unlocklevelno raised from 0 to 1, level 5 going back to 1, and an
		// unlocklevelno of 3 kept.
		Assert.Matches("LevelComplete .*timeScale 0 \\| " + next + " \\| SteerDisable False.*$", Play(levelno, "EnableSteer\nstar\nstar\nwait 1", unlocklevelno));
		Assert.True(Constants.LevelOver);
	}

	[Fact]
	public void GearCyclesThroughNeutral() {
		// "(.|\n)*" lets a pattern span lines, since "." stops at a newline; the four presses show
		// D, N, R and N in turn.
		Assert.Matches("Objective D (.|\n)*Objective N (.|\n)*Objective R (.|\n)*Objective N .*$", Play("1", "GearPress\nGearPress\nGearPress\nGearPress"));
		Assert.True(GameObject.Find("GameManager").GetComponent<AudioSource>().isPlaying);
	}

	/// <summary>
	/// Each row plays its events on level 1 and matches the whole output; in the LeftButton row, a
	/// press shows Car's steer at -1 and LeftButton's scale at 0.8, and the release shows 0 and 1.
	/// </summary>
	[Theory]
	[InlineData("EnableSteer\nhit wall\nhit car", "wall\n.*Level1 Objective N .*SteerDisable True\n(.|\n)*LevelFail .*timeScale 0 .*SteerDisable False.*$")]
	[InlineData("TimeUp\nhit car\nstar\nstar", "shown Level1 TimeUp Objective N .*timeScale 0 \\| levelno 1 .*$")]
	[InlineData("RaceButtonPressed\nBreakButtonPressed\nRaceButtonReleased\nRaceButtonPressed\nReverseButtonPressed\nReverseButtonReleased\nBreakButtonReleased", "Car 1 0 1 0 .*\n.*Car 0 0 1 0 (.|\n)*Car 0 1 1 0 (.|\n)*Car 0 0 0 0 .*$")]
	[InlineData("LeftButtonPressed LeftButton\nLeftButtonReleased LeftButton\nRightButtonPressed RightButton\nRightButtonReleased RightButton", " -1 \\| Car2.* 0.8\n.* 0 \\| Car2.* 1\n.* 1 \\| Car2.* 0.8\n.* 0 \\| Car2.* 1\n$")]
	[InlineData("CameraSwitchPressed CameraButton\nCameraSwitchReleased CameraButton\nCameraSwitchPressed CameraButton\nButtonReleased CameraButton", "scale 0.8\n.*scale 1\n.*scale 0.8\n.*scale 1\n$")]
	[InlineData("PauseButtonClicked PauseButton\nResumeButtonClicked", "Pause .*timeScale 0 .*scale 0.8\n.*Level1 Objective N .*timeScale 1 .*$")]
	[InlineData("star\nPauseButtonClicked PauseButton\nRestartButtonClicked\nstar\nstar\nNextLevelButtonClicked", "score 10 (.|\n)*score 0 \\| shown Level1 Objective N .*timeScale 1 (.|\n)*shown Level2 Objective N .*timeScale 1 \\| levelno 2 .*$")]
	[InlineData("PauseButtonClicked PauseButton\nMainMenuClicked", "\nscene 0 \\| timeScale 1 .*$")]
	[InlineData("objectiveok", "shown Level1 N .*$")]
	[InlineData("wait 0.5\nwait 1\nPauseButtonClicked PauseButton\nwait 20\nResumeButtonClicked\nwait 10\nstar\nstar\nPauseButtonClicked PauseButton\nResumeButtonClicked\nwait 20", "cars 0 (.|\n)*cars 1 (.|\n)*cars 2 (.|\n)*cars 2 .*$")]
	[InlineData("setDefaultControls Car2\nRaceButtonPressed\nLeftButtonPressed LeftButton", "Car 0 0 0 0 \\| Car2 1 0 0 -1 .*$")]
	public void EventsPlayTheirJobs(string events, string state) {
		Assert.Matches(state, Play("1", events));
	}
}
