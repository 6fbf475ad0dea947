// The game's scenes, as Unity would load them from the build list: each builder makes a scene's objects and wires
// their public fields as the inspector would. Art is blank: textures and clips are empty stand-in objects.
using UnityEngine;

namespace Player {
	/// <summary>
	/// Every builder runs inside Engine.Build, so the Awake of each script added here waits until
	/// the whole builder has returned and all fields are wired.
	/// </summary>
	public static class Scenes {
		public static void Register () {
			Application.AddScene ("mainPage", MainPage);
			Application.AddScene ("levelPage", LevelPage);
			Application.AddScene ("Shop", Shop);
			// Scenes take indices in order: mainPage 0, levelPage 1, Shop 2, then levels "1" to
			// "10" at 3 to 12, all built by Level.
			for (int level = 1; level <= 10; level++) Application.AddScene (level.ToString (), Level);
		}

		// Once at start: the ad kit, kept across scenes; then the main menu.
		public static void Boot () {
			// Kept objects survive scene loads, because Step removes only objects not kept before
			// building the next scene.
			var adKit = Kept ("_SolvorixRMAd");
			adKit.AddComponent<AdSelectScript> ();
			adKit.AddComponent<LogScript> ();
			Kept ("GetInfo").AddComponent<GetInfo> ();
			Kept ("GPSManager").AddComponent<GPSManager> ();
			var access = Kept ("AccessServer").AddComponent<AccessServer> ();
			// AccessServer holds both banner objects; each has an AdScript from Banner.
			access.TopAd = Banner ("TopAd");
			access.BottomAd = Banner ("BottomAd");
			access.CountDown = 60;
			var fullAd = GameObject.Prefab ("FullAd").AddComponent<FullPageAdScript> ();
			fullAd.cross = GameObject.Prefab ("cross");
			fullAd.cross.AddComponent<BoxCollider> ();
			fullAd.BackGround = GameObject.Prefab ("BackGround");
			var request = GameObject.Prefab ("FullpageAdRequest").AddComponent<FullpageAdRequest> ();
			request.FullAd = fullAd.gameObject;
			Kept ("CallFullAd").AddComponent<CallFullAd> ().fullAdprefab = request.gameObject;
			Kept ("MiscAdRequest").AddComponent<MiscAdRequest> ().url = new[] { "http://ads.example/ads/misc.aspx?n=1", "http://ads.example/ads/misc.aspx?n=2" };
			// This only queues the main page; it is built at the start of the next frame, after
			// the Awakes of the kept objects above.
			Application.LoadLevel ("mainPage");
		}

		static void MainPage () {
			Cameras ();
			Make ("PlayLevel").AddComponent<PlayLevel> ();
			Make ("1").AddComponent<PlayLevel> ();
			var menu = Make ("menubuttonmanager").AddComponent<menubuttonmanager> ();
			menu.gameObject.AddComponent<UISprite> ().spriteName = "soundon";
			menu.ExitDailouge = Make ("ExitDialog", 0, 5);
			menu.black = Make ("Shade");
			// Shade starts inactive, so its scripts get no Start or Update until it is activated.
			menu.black.SetActive (false);
			var stand = Make ("standbutton").AddComponent<standbutton> ();
			// SoundButton's clicks go to the standbutton object, which also keeps the button as
			// its sound field.
			stand.sound = Button ("SoundButton", stand.gameObject);
			stand.sound.AddComponent<UISprite> ();
			var settings = Make ("settingMangaer").AddComponent<settingMangaer> ();
			settings.music = Make ("MusicButton", 1.55f, 0.75f);
			settings.sound = Make ("SoundFxButton", 1.55f, 0.75f);
			settings.reset = Make ("ResetButton", 1.55f, 0.75f);
			var title = Make ("titleanimm").AddComponent<titleanimm> ();
			title.titleanim = Make ("Title", 0, 3);
			title.stand = Make ("Stand", 0, -3);
			Make ("textAnim").AddComponent<textAnim> ().textanim = Make ("Text", 0, 8);
			Make ("mainShop").AddComponent<mainShop> ();
			var rate = Make ("RateAndMoreGamesScript").AddComponent<RateAndMoreGamesScript> ();
			rate.androidMoreGamesUrl = "https://play.google.com/store/apps/developer?id=Example+Studio";
			rate.iosMoreGamesUrl = "https://apps.apple.com/developer/example-studio";
			rate.windowsMoreGAmesUrl = "https://www.microsoft.com/store/search/example-studio";
			rate.CID = 10001;
			rate.PID = 101;
			var sound = Make ("soundManager");
			sound.AddComponent<AudioSource> ();
			// The source is added before soundManager; both are in place before any Awake runs.
			sound.AddComponent<soundManager> ().audioClip = new[] { new AudioClip { name = "theme" } };
			var test = Make ("Testgui").AddComponent<Testgui> ();
			test.but1 = "levelPage";
			test.but2 = "Shop";
			Make ("DemoCallFull").AddComponent<DemoCallFull> ();
		}

		static void LevelPage () {
			Cameras ();
			var scroll = Make ("verticalScroll").AddComponent<verticalScroll> ();
			scroll.LevelPage = Make ("LevelPage");
			scroll.TopPoint = -16;
			scroll.DownPoint = 0;
			for (int level = 1; level <= 10; level++) {
				// Buttons sit 3.2 apart on one row: level 1 at x -6, level 10 at -6 + 9 × 3.2 =
				// 22.8. Parenting to LevelPage lets the scroll script move all ten together.
				var button = Make (level.ToString (), -6 + (level - 1) * 3.2f, 0);
				button.transform.SetParent (scroll.LevelPage.transform);
				button.AddComponent<loadLevel> ();
				button.AddComponent<BoxCollider> ();
			}
			Make ("levelBack").AddComponent<levelBack> ();
		}

		static void Shop () {
			Cameras ();
			// With a null target, the shop's power-up buttons send their clicks to themselves.
			Manager (null);
			var buy = Make ("BuycoinScript").AddComponent<BuycoinScript> ();
			// The four buy buttons send their clicks to the BuycoinScript object.
			buy.buyCoin = Button ("BuyPause", buy.gameObject);
			buy.buyCoin2 = Button ("BuyBack", buy.gameObject);
			buy.buyCoin3 = Button ("BuyBomb", buy.gameObject);
			buy.buyCoin4 = Button ("BuyMagnet", buy.gameObject);
			Make ("shopanim").AddComponent<shopanim> ().BayAnim = Make ("ShopPanel", 19.5f, -15);
			Make ("BuyAnim").AddComponent<BuyAnim> ().Buyanim = Make ("BuyPanel", 19.5f, 15);
			Make ("lastHome").AddComponent<lastHome> ();
		}

		// Levels 1 to 10 share one layout.
		static void Level () {
			Cameras ();
			var viewport = Make ("ViewportCamera");
			viewport.AddComponent<Camera> ();
			var fit = viewport.AddComponent<UIViewport> ();
			fit.topLeft = Make ("ViewTopLeft", -4, 3).transform;
			// The fitted view spans x -4 to 4 and y 3 to -3.
			fit.bottomRight = Make ("ViewBottomRight", 4, -3).transform;
			fit.fullSize = 5;
			var power = Make ("PowerScript").AddComponent<PowerScript> ();
			power._Audio = power.gameObject.AddComponent<AudioSource> ();
			power._Audio.clip = new AudioClip { name = "power" };
			// Power-up buttons send their clicks to the PowerScript object, which also gets the
			// same four buttons as fields.
			var score = Manager (power.gameObject);
			power.button1 = score.button1;
			power.button2 = score.button2;
			power.button3 = score.button3;
			power.butoon4 = score.button4;
			var sequence = Make ("Sequence").AddComponent<BezierPathController> ();
			// Order matters: P0 is the path's start at (-7, -3), P3 its end at (7, 3), and P1 and
			// P2 bend it. The controller's Start puts the sequence at P0 and moves it toward P3.
			sequence.controlPoints = new[] { Make ("P0", -7, -3).transform, Make ("P1", -3, 5).transform, Make ("P2", 3, -5).transform, Make ("P3", 7, 3).transform };
			power.controller = sequence;
			Make ("BallsTrap").AddComponent<BallsTrap> ();
			var stars = Make ("Stars");
			stars.AddComponent<levelstaranim> ();
			for (int i = 1; i <= 3; i++) {
				// Stars at x -1, 0 and 1 (i - 2), y 2, all hidden at first.
				var star = Make ("Star" + i, i - 2, 2);
				star.transform.SetParent (stars.transform);
				star.SetActive (false);
			}
			Make ("next_level").AddComponent<next_level> ();
			Make ("powerUps").AddComponent<powerUpsScript> ().prefab = GameObject.Prefab ("PowerUp");
			var path = Make ("Path");
			path.AddComponent<MeshRenderer> ();
			path.AddComponent<path_layer> ().SortingOrder = 2;
			var background = Make ("Background");
			// A 1024 × 512 texture, a 2:1 width to height.
			background.AddComponent<MeshRenderer> ().material = new Material { mainTexture = new Texture { width = 1024, height = 512 } };
			background.AddComponent<PlaneScaleController> ();
			var shooter = Make ("Shooter");
			shooter.AddComponent<UISprite> ();
			var frames = shooter.AddComponent<sprietScript> ();
			frames.sprites = new[] { "shooter1", "shooter2", "shooter3" };
			frames.framesPerSecond = 4;
		}

		// The main camera, and the UI camera that sees both sides of its plane, as NGUI's does.
		static void Cameras () {
			var main = Make ("Main Camera", 0, 0, -10);
			// Camera.main finds the main camera by this tag.
			main.tag = "MainCamera";
			main.AddComponent<Camera> ();
			var ui = Make ("UI Camera").AddComponent<Camera> ();
			// The UI camera's near plane of -10 starts its screen rays at z -10, so Raycast also
			// meets boxes placed in front of its plane, down to z -10.
			ui.orthographicSize = 1;
			ui.nearClipPlane = -10;
		}

		// The "GlobalManager" with its counters and the four power-up buttons, whose clicks go to clicks.
		static ScoreManager Manager (GameObject clicks) {
			var manager = Make ("GlobalManager");
			// Tagged as well as named "GlobalManager".
			manager.tag = "GlobalManager";
			var score = manager.AddComponent<ScoreManager> ();
			score.TextMesh = Text ("Score");
			score.CoinText = Text ("Coins");
			score.levelMesh = Text ("LevelCoins");
			score.levelFail = Text ("FailCoins");
			score.notiCoinText = Text ("PauseCount");
			score.notiCoinText1 = Text ("BackCount");
			score.notiCoinText2 = Text ("BombCount");
			score.notiCoinText3 = Text ("MagnetCount");
			score.button1 = Button ("PauseButton", clicks);
			score.button2 = Button ("BackButton", clicks);
			score.button3 = Button ("BombButton", clicks);
			score.button4 = Button ("MagnetButton", clicks);
			return score;
		}

		/// <summary>
		/// With no coordinates given, the object is placed at the origin.
		/// </summary>
		static GameObject Make (string name, float x = 0, float y = 0, float z = 0) {
			var gameObject = new GameObject (name);
			gameObject.transform.position = new Vector3 (x, y, z);
			return gameObject;
		}

		static GameObject Kept (string name) {
			var gameObject = Make (name);
			// Marked kept, so scene changes leave it in place.
			Object.DontDestroyOnLoad (gameObject);
			return gameObject;
		}

		static GameObject Banner (string name) {
			var banner = GameObject.Prefab (name);
			banner.AddComponent<AdScript> ();
			return banner;
		}

		static GameObject Button (string name, GameObject clicks) {
			var button = Make (name);
			// A null clicks value makes the button take its own clicks.
			button.AddComponent<UIButton> ().target = clicks;
			return button;
		}

		static TextMesh Text (string name) => Make (name).AddComponent<TextMesh> ();
	}
}
