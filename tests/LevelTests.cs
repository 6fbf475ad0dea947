using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Play {
	[Fact]
	public void HudShowsCountsAndEnablesButtonsWithCountsLeft () {
		PlayerPrefs.SetInt ("CoinScore", 50);
		PlayerPrefs.SetInt ("notiCount", 2);
		Load ("1");
		Assert.Equal ("50", Get<TextMesh> ("Coins").text);
		Assert.Equal ("2", Get<TextMesh> ("PauseCount").text);
		Assert.Equal ("0", Get<TextMesh> ("BackCount").text);
		Assert.True (Get<UIButton> ("PauseButton").isEnabled);
		Assert.False (Get<UIButton> ("BackButton").isEnabled);
	}

	[Fact]
	public void SequenceRunsFromTheStartStopsAndRunsBack () {
		Load ("1");
		var sequence = Get<BezierPathController> ("Sequence");
		Engine.Run (1);
		var moved = At ("Sequence");
		Assert.True (X ("Sequence") > -7);
		sequence.StopSequence ();
		Engine.Run (1);
		Assert.Equal (moved, At ("Sequence"));
		sequence.StartSequence (0.99f);
		Engine.Run (1);
		Assert.Equal ("(7, 3, 0)", At ("Sequence"));
		sequence.MoveBackword ();
		Engine.Run (21);
		Assert.Equal ("(-7, -3, 0)", At ("Sequence"));
	}

	[Fact]
	public void PauseSpendsOneAtMostEverySixSecondsThenRestarts () {
		PlayerPrefs.SetInt ("notiCount", 3);
		Load ("1");
		Engine.Run (1);
		Get<UIButton> ("PauseButton").Click ("OnclickPause");
		var halted = At ("Sequence");
		Get<PowerScript> ("PowerScript").OnclickPause ();
		Engine.Run (3);
		Assert.Equal (halted, At ("Sequence"));
		Assert.Equal (2, PlayerPrefs.GetInt ("notiCount"));
		Assert.Equal ("2", Get<TextMesh> ("PauseCount").text);
		Get<PowerScript> ("PowerScript").OnclickPause ();
		Engine.Run (3.1f);
		Assert.True (X ("Sequence") < -6.5f);
		Get<PowerScript> ("PowerScript").OnclickPause ();
		Assert.Equal (1, PlayerPrefs.GetInt ("notiCount"));
		// The tap at 4 s started no timer of its own, so nothing re-arms pause inside this window.
		Engine.Run (3.1f);
		Get<PowerScript> ("PowerScript").OnclickPause ();
		Assert.Equal (1, PlayerPrefs.GetInt ("notiCount"));
	}

	[Fact]
	public void BackRunsTheSequenceBackThenRestartsItAndRaisesBack () {
		PlayerPrefs.SetInt ("notiCount1", 3);
		Load ("1");
		Engine.Run (2);
		var before = X ("Sequence");
		Get<PowerScript> ("PowerScript").OnClickBack ();
		Engine.Run (1);
		Assert.True (X ("Sequence") < before);
		Assert.Equal (2, PlayerPrefs.GetInt ("notiCount1"));
		Assert.False (PowerScript.Back);
		Get<PowerScript> ("PowerScript").OnClickBack ();
		Engine.Run (4.1f);
		Assert.True (PowerScript.Back);
		before = X ("Sequence");
		Engine.Run (0.5f);
		Assert.True (X ("Sequence") > before);
		// The tap at 3 s started no timer of its own, so nothing re-arms the rewind inside the next window.
		Get<PowerScript> ("PowerScript").OnClickBack ();
		Engine.Run (1);
		Get<PowerScript> ("PowerScript").OnClickBack ();
		Assert.Equal (1, PlayerPrefs.GetInt ("notiCount1"));
	}

	[Fact]
	public void BombIsSpentOnceALevel () {
		PlayerPrefs.SetInt ("notiCount2", 2);
		Load ("1");
		Get<PowerScript> ("PowerScript").OnClickBomb ();
		Get<PowerScript> ("PowerScript").OnClickBomb ();
		Assert.True (PowerScript._isblast);
		Assert.Equal (1, PlayerPrefs.GetInt ("notiCount2"));
		Assert.Equal ("1", Get<TextMesh> ("BombCount").text);
		Get<next_level> ("next_level").OnRetry ();
		Engine.Step ();
		Assert.False (PowerScript._isblast);
		Get<PowerScript> ("PowerScript").OnClickBomb ();
		Assert.Equal (0, PlayerPrefs.GetInt ("notiCount2"));
	}

	[Fact]
	public void MagnetRaisesItsFlagsAndIsSpentOnceALevel () {
		PlayerPrefs.SetInt ("notiCount3", 2);
		Load ("1");
		Get<PowerScript> ("PowerScript").OnClickMagnate ();
		Assert.True (PowerScript._isChange && PowerScript._isMag);
		Assert.Equal (1, PlayerPrefs.GetInt ("notiCount3"));
		// When its flags have been used, a second tap raises them no more, as nothing is spent.
		PowerScript._isChange = PowerScript._isMag = false;
		Get<PowerScript> ("PowerScript").OnClickMagnate ();
		Assert.False (PowerScript._isChange || PowerScript._isMag);
		Assert.Equal (1, PlayerPrefs.GetInt ("notiCount3"));
	}

	[Fact]
	public void PowerUpsWithNoCountLeftDoNothing () {
		Load ("1");
		var power = Get<PowerScript> ("PowerScript");
		power.OnclickPause ();
		power.OnClickBack ();
		power.OnClickBomb ();
		power.OnClickMagnate ();
		var moving = X ("Sequence");
		Engine.Step ();
		Assert.True (X ("Sequence") > moving);
		Assert.False (PowerScript._isblast || PowerScript._isMag);
		Assert.Equal (0, PlayerPrefs.GetInt ("notiCount") + PlayerPrefs.GetInt ("notiCount1") + PlayerPrefs.GetInt ("notiCount2") + PlayerPrefs.GetInt ("notiCount3"));
	}

	[Fact]
	public void PowerUpsDropEveryThreeToFiveSeconds () {
		Load ("1");
		Engine.Run (2.9f);
		Assert.Null (Find ("PowerUp(Clone)"));
		Engine.Run (2.2f);
		var drop = Find ("PowerUp(Clone)").transform.position;
		Assert.InRange (drop.x, 13, 24);
		Assert.InRange (drop.z, 0, 7);
	}

	[Theory]
	[InlineData (49.5f, 0, 3)]
	[InlineData (50.5f, 0, 2)]
	[InlineData (50.5f, 3, 3)]
	[InlineData (120.5f, 0, 1)]
	[InlineData (120.5f, 2, 2)]
	public void WinningSavesStarsByTimeTakenNeverLoweringThem (float seconds, int saved, int stars) {
		loadLevel.currentLevel = 4;
		PlayerPrefs.SetInt ("star4", saved);
		Load ("4");
		Engine.Run (seconds);
		BallsTrap._win = true;
		Engine.Step ();
		Assert.Equal (stars, PlayerPrefs.GetInt ("star4"));
		Assert.Equal (stars, Enumerable.Range (0, 3).Count (i => Find ("Stars").transform.GetChild (i).gameObject.activeInHierarchy));
	}

	[Fact]
	public void LevelEndLoadsNextRetriesAndGoesHome () {
		Load ("3");
		Get<next_level> ("next_level").Onnext ();
		Engine.Step ();
		Assert.Equal ("4", Application.loadedLevelName);
		var level = Find ("PowerScript");
		Get<next_level> ("next_level").OnRetry ();
		Engine.Step ();
		Assert.NotSame (level, Find ("PowerScript"));
		level = Find ("PowerScript");
		Get<next_level> ("next_level").OnCompRetry ();
		Engine.Step ();
		Assert.NotSame (level, Find ("PowerScript"));
		Assert.Equal ("4", Application.loadedLevelName);
		Get<next_level> ("next_level").OnHome ();
		Engine.Step ();
		Assert.NotNull (Find ("titleanimm"));
	}

	[Fact]
	public void ShopFromALevelRaisesRetryAndSavesTheLevelReached () {
		PlayerPrefs.SetInt ("Level", 2);
		loadLevel.currentLevel = 3;
		Load ("3");
		Get<next_level> ("next_level").OnShop ();
		Engine.Step ();
		Assert.True (BallsTrap._levelretry);
		Assert.NotNull (Find ("BuycoinScript"));
		Assert.Equal (3, PlayerPrefs.GetInt ("Level"));
	}

	[Theory]
	[InlineData (4, 4)]
	[InlineData (0, 0)]
	public void LevelSaveKeepsALevelNotPassed (int saved, int kept) {
		PlayerPrefs.SetInt ("Level", saved);
		loadLevel.currentLevel = 3;
		new GameObject ("end").AddComponent<next_level> ().Levelsave ();
		Assert.Equal (kept, PlayerPrefs.GetInt ("Level"));
	}

	[Fact]
	public void DisplayHelpersSetLayerScaleSpriteAndViewport () {
		Load ("1");
		var path = Get<MeshRenderer> ("Path");
		Assert.Equal (("p5", 2), (path.sortingLayerName, path.sortingOrder));
		Assert.Equal ("(2, 1, 1)", Find ("Background").transform.localScale.ToString ());
		Engine.Run (0.3f);
		Assert.Equal ("shooter2", Get<UISprite> ("Shooter").spriteName);
		var camera = Get<Camera> ("ViewportCamera");
		Assert.Equal ("(0.26, 0.2, 0.48, 0.6)", camera.rect.ToString ());
		Assert.Equal (3, camera.orthographicSize, 3);
		Find ("ViewTopLeft").SetActive (false);
		Engine.Step ();
		Assert.False (camera.enabled);
	}
}
