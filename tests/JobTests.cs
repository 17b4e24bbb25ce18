using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests {

	[Fact]
	public void StarIsCollectedThenLevelCompletes() {
		Application.LoadLevel(1);
		GameObject star = new GameObject("Star");
		star.tag = "star";
		GameCompleteScript gamecomp = new GameObject("GameComplete").AddComponent<GameCompleteScript>();
		gamecomp.LevelCompDialog = new GameObject("LevelComplete");
		gamecomp.LevelCompDialog.SetActive(false);
		CollectingStars stars = new GameObject("Car").AddComponent<CollectingStars>();
		stars.score = new GameObject("Score");
		stars.score.AddComponent<Text>();
		stars.scoretext = new GameObject("ScoreText");
		stars.scoretext.AddComponent<Animation>();
		stars.gameObject.SendMessage("OnTriggerEnter", star.AddComponent<Collider>());
		Assert.False(star.activeInHierarchy);
		Assert.Equal("10", stars.score.GetComponent<Text>().text);
		Application.RunFrame(0.1f);
		Assert.True(gamecomp.LevelCompDialog.activeInHierarchy);
	}
}
