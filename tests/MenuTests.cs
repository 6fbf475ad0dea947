using UnityEngine;
using Xunit;

public class MenuTests : Play {
	[Fact]
	public void PlayOpensTheLevelPageAndALevelButtonItsScene () {
		Load ("mainPage");
		Get<PlayLevel> ("PlayLevel").OnPlayClick ();
		Engine.Step ();
		Assert.NotNull (Find ("verticalScroll"));
		Load ("mainPage");
		Get<PlayLevel> ("1").OnLevelClick ();
		Engine.Step ();
		Assert.Equal ("1", Application.loadedLevelName);
		Assert.NotNull (Find ("PowerScript"));
	}

	[Fact]
	public void IntroSlidesBounceIntoPlace () {
		Load ("mainPage");
		Engine.Run (0.5f);
		Assert.NotEqual ("(0, 0, 0)", At ("Stand"));
		Engine.Run (1.6f);
		Assert.Equal ("(0, 0.8, 0)", At ("Title"));
		Assert.Equal ("(0, 0, 0)", At ("Stand"));
		Assert.Equal ("(0, 4, 0)", At ("Text"));
	}

	[Fact]
	public void EscapeOrExitOpensTheDialogNoClosesItYesQuits () {
		Load ("mainPage");
		var menu = Get<menubuttonmanager> ("menubuttonmanager");
		Input.key = "escape";
		Engine.Run (0.6f);
		Assert.Equal ("(0, 0, 0)", At ("ExitDialog"));
		Assert.NotNull (Find ("Shade"));
		menu.OnExitNo ();
		Engine.Run (1.6f);
		Assert.Equal ("(0, 5, 0)", At ("ExitDialog"));
		Assert.Null (Find ("Shade"));
		menu.OnExit ();
		Engine.Run (0.6f);
		Assert.Equal ("(0, 0, 0)", At ("ExitDialog"));
		menu.OnExitYes ();
		Assert.True (Application.quit);
	}

	[Fact]
	public void SoundFollowsTheSavedPrefAndFlipsIt () {
		PlayerPrefs.SetInt ("sound", 1);
		Load ("mainPage");
		var button = Get<UISprite> ("SoundButton");
		var music = Get<AudioSource> ("soundManager");
		Assert.Equal ("sound off", button.spriteName);
		Assert.True (music.mute && music.isPlaying);
		Assert.Equal ("theme", music.clip.name);
		Get<UIButton> ("SoundButton").Click ("OnSound");
		Engine.Step ();
		Assert.Equal ("sound on", button.spriteName);
		Assert.Equal (0, PlayerPrefs.GetInt ("sound"));
		Assert.False (music.mute);
		Get<menubuttonmanager> ("menubuttonmanager").OnSound ();
		Assert.Equal ("soundoff", Get<UISprite> ("menubuttonmanager").spriteName);
	}

	[Fact]
	public void SettingsSlideOutThenBack () {
		Load ("mainPage");
		var settings = Get<settingMangaer> ("settingMangaer");
		settings.OnSettingClick ();
		Engine.Run (0.1f);
		Assert.True (Find ("MusicButton").transform.position.y > 0.75f);
		Engine.Run (0.8f);
		Assert.Equal ("(1.55, 0, 0)", At ("MusicButton"));
		Assert.Equal ("(1.55, -0.35, 0)", At ("SoundFxButton"));
		Assert.Equal ("(1.55, -0.7, 0)", At ("ResetButton"));
		settings.OnSettingClick ();
		Engine.Run (1.1f);
		Assert.Equal ("(1.55, 0.75, 0)", At ("ResetButton"));
	}

	[Fact]
	public void PrivacyOpensThePolicy () {
		Load ("mainPage");
		Assert.Contains ("OpenURL https://studio.example/privacy-policy", Printed (Get<menubuttonmanager> ("menubuttonmanager").Onprivacy));
	}

	[Fact]
	public void RateItAndMoreGamesOpenThePortalOnAndroid () {
		Load ("mainPage");
		var rate = Get<RateAndMoreGamesScript> ("RateAndMoreGamesScript");
		Assert.Contains ("OpenURL http://www.games-portal.example/wap/index.aspx?Cid=10001&Appid=101", Printed (rate.onRateItClick));
		Assert.Contains ("OpenURL " + rate.androidMoreGamesUrl, Printed (rate.onMoreGamesClick));
	}

	[Theory]
	[InlineData (RuntimePlatform.Android, true, false, false, "https://play.google.com/store/apps/details?id=com.example.game", "android")]
	[InlineData (RuntimePlatform.Android, false, true, false, "http://www.games-portal.example/wap/index.aspx?Cid=10004&Appid=2", "android")]
	[InlineData (RuntimePlatform.WindowsPlayer, false, true, true, "http://www.games-portal.example/wap/index.aspx?Cid=10005&Appid=2", "https://play.google.com/store/apps/developer?id=Example+Studio+Games10005")]
	[InlineData (RuntimePlatform.WindowsPlayer, true, false, false, "https://play.google.com/store/apps/details?id=com.example.game", "android")]
	[InlineData (RuntimePlatform.WSAPlayerARM, false, false, false, "https://www.microsoft.com/library/errorpages/smarterror.aspx?correlationId=o8ubPlKh%2bUOxrPvZ.0.0", "windows")]
	[InlineData (RuntimePlatform.IPhonePlayer, false, false, false, "", "ios")]
	public void EachPlatformAndStoreOpensOnePage (RuntimePlatform platform, bool google, bool amazon, bool samsung, string rateUrl, string moreUrl) {
		var rate = new GameObject ("rate").AddComponent<RateAndMoreGamesScript> ();
		(rate.androidMoreGamesUrl, rate.iosMoreGamesUrl, rate.windowsMoreGAmesUrl, rate.CID, rate.PID) = ("android", "ios", "windows", 1, 2);
		(rate.isGoogle, rate.isAmazon, rate.isSamsung) = (google, amazon, samsung);
		Engine.Step ();
		Application.platform = platform;
		Assert.Equal ("OpenURL " + rateUrl + "\n", Printed (rate.onRateItClick));
		Assert.Equal ("OpenURL " + moreUrl + "\n", Printed (rate.onMoreGamesClick));
	}

	[Fact]
	public void LeaderboardPrints () {
		Load ("mainPage");
		Assert.Contains ("Show LeaderBoard", Printed (Get<PlayLevel> ("PlayLevel").OnLbShowClick));
	}

	[Fact]
	public void ShopButtonOpensTheShop () {
		Load ("mainPage");
		Get<mainShop> ("mainShop").OnMainShop ();
		Engine.Step ();
		Assert.NotNull (Find ("BuycoinScript"));
	}

	[Fact]
	public void TestButtonsLoadTheScenesOfTheirLabels () {
		Load ("mainPage");
		GUI.pressed = "Shop";
		Engine.Run (0.05f);
		Assert.NotNull (Find ("BuycoinScript"));
		Load ("mainPage");
		GUI.pressed = "levelPage";
		Engine.Run (0.05f);
		Assert.NotNull (Find ("verticalScroll"));
	}

	[Fact]
	public void TappingALevelLoadsIt () {
		Load ("levelPage");
		Find ("3").SendMessage ("OnMouseUpAsButton");
		Engine.Step ();
		Assert.Equal (3, loadLevel.currentLevel);
		Assert.Equal ("3", Application.loadedLevelName);
		Assert.NotNull (Find ("PowerScript"));
	}

	[Fact]
	public void DraggingMovesThePageWithinItsBounds () {
		Load ("levelPage");
		Input.buttonDown = Input.button = true;
		Input.mousePosition = new Vector3 (400, 240, 0);
		Engine.Step ();
		Input.mousePosition = new Vector3 (300, 240, 0);
		Engine.Step ();
		Assert.Equal ("(-6.25, 0, 0)", At ("verticalScroll"));
		Input.mousePosition = new Vector3 (0, 240, 0);
		Engine.Run (2);
		Assert.Equal ("(-16, 0, 0)", At ("verticalScroll"));
		Assert.Equal ("(-16, 0, 0)", At ("LevelPage"));
		Input.mousePosition = new Vector3 (800, 240, 0);
		Engine.Step ();
		Assert.Equal ("(0, 0, 0)", At ("verticalScroll"));
	}

	[Fact]
	public void BackFromTheLevelPageLoadsTheMainPage () {
		Load ("levelPage");
		Get<levelBack> ("levelBack").OnBackLevel ();
		Engine.Step ();
		Assert.NotNull (Find ("titleanimm"));
	}
}
