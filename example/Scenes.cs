// The five scenes in Unity's build order, each built in code as its .unity file would be: only the objects
// and public fields that the scripts use, with placeholder sprites and clips that have plain names.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Registers five scene builders with Host under their build indices, and each builder fills its
/// scene in code when Host loads it. Small helpers make UI objects with a RectTransform (ui, label,
/// panel), a plain object with one component (with), and sprites and clips that carry only a name.
/// Each builder first creates the scene's roots, then wires the scripts' public fields to the
/// objects it just made. The order of creation fixes child indices and the order in which Host
/// lists and finds objects. Objects meant only for copying are handed to Host.Prefab, and every
/// builder ends by adding a MyUICommon object.
/// </summary>
public static class Scenes {
	/// <summary>
	/// Program starts at index 0, so Home is the first scene; Host.indexOf looks an index up by
	/// these names, so a name change must match the names it is asked for.
	/// </summary>
	public static void register() {
		Host.AddScene(0, "Home", home);
		Host.AddScene(1, "Game0", game0);
		Host.AddScene(2, "Game1", game1);
		Host.AddScene(3, "Game2", game2);
		Host.AddScene(4, "MyAd", myAd);
	}

	/// <summary>
	/// x and y become anchoredPosition, which here is the local position, so they are offsets from
	/// the parent's origin; a null parent leaves the object a root.
	/// </summary>
	static GameObject ui(string name, GameObject parent, float width, float height, float x = 0, float y = 0) {
		var g = new GameObject(name, typeof(RectTransform));
		g.transform.SetParent(parent?.transform, false);
		var rect = (RectTransform)g.transform;
		rect.sizeDelta = new Vector2(width, height);
		rect.anchoredPosition = new Vector2(x, y);
		return g;
	}

	static Text label(string name, GameObject parent, string text, float y = 0) {
		Text t = ui(name, parent, 600, 80, 0, y).AddComponent<Text>();
		t.text = text;
		return t;
	}

	static GameObject panel(string name, string text) {
		// The panel is deactivated while Host is loading, so its components get no OnEnable at
		// load; they get it only when the panel is later activated.
		GameObject g = ui(name, null, 720, 1280);
		label("Text", g, text);
		g.SetActive(false);
		return g;
	}

	static T with<T>(string name, GameObject parent = null) where T : Component {
		// The new object sits at the world origin and SetParent keeps its world position, so under
		// a moved parent it still sits at the origin rather than on the parent.
		var g = new GameObject(name);
		g.transform.SetParent(parent?.transform);
		return g.AddComponent<T>();
	}

	/// <summary>
	/// Sprites have no texture and clips no data; only the name is set, which is what show and the
	/// sound reports print.
	/// </summary>
	static Sprite sprite(string name) { return new Sprite { name = name }; }
	static AudioClip clip(string name) { return new AudioClip { name = name }; }

	static void home() {
		HomeControl control = with<HomeControl>("HomeControl");
		GameObject menu = ui("Menu", null, 720, 1280);
		label("Game0", menu, "LINK THE PAIRS", 300);
		CanvasGroup game1 = label("Game1", menu, "GUESS THE SONG", 150).gameObject.AddComponent<CanvasGroup>();
		CanvasGroup game2 = label("Game2", menu, "SPOT THE DIFFERENCE").gameObject.AddComponent<CanvasGroup>();
		game1.alpha = game2.alpha = 0.5f;
		label("NotAvailable", menu, "MORE GAMES", -150);
		label("Home", menu, "HOME", -300).gameObject.AddComponent<buttonClickEff>();
		control.conditionGames = new[] { game1, game2 };
		control._Loading = panel("Loading", "LOADING");
		control._NeedPlayMore = panel("NeedPlayMore", "Play more: reach level 14 of LINK THE PAIRS");
		control._NotAvai = panel("NotAvai", "Not available yet");
		with<MyUICommon>("MyUICommon");
	}

	/// <summary>Gives a game's control its loading panel, pregame (with its full-width bar), game screen and end screen.</summary>
	static (GameObject loading, GameObject pregame, GameObject gameui, GameObject end) screens(string pregameTitle) {
		GameObject pregame = ui("Pregame", null, 720, 1280);
		// Pregame's child order matters: index 0 is Title, 1 is Progress and 2 is Level, and each
		// game builder reads GetChild(1) as the bar and GetChild(2) as the level text.
		label("Title", pregame, pregameTitle, 300);
		ui("Progress", pregame, 600, 30, 0, -100).AddComponent<Image>().sprite = sprite("bar");
		label("Level", pregame, "");
		GameObject end = panel("EndGame", "YOU WIN");
		// Tuple elements are evaluated left to right, so the roots are made as Pregame, EndGame,
		// Loading, then GameUI, which is the order show lists them; Pregame and GameUI stay
		// active.
		return (panel("Loading", "LOADING"), pregame, ui("GameUI", null, 720, 1280), end);
	}

	static void game0() {
		// Only this scene adds a Camera, so Camera.main finds one here and gives null in every
		// other scene.
		with<Camera>("Main Camera");
		Link_GameControl control = with<Link_GameControl>("GameControl");
		control.gameObject.AddComponent<AudioSource>().clip = clip("win");
		(control._loading, control.pregame, control.gameui, control._EndGame) = screens("LINK THE PAIRS");
		Link_Pregame pregame = control.pregame.AddComponent<Link_Pregame>();
		pregame.proImg = (RectTransform)control.pregame.transform.GetChild(1);
		pregame.proTxt = control.pregame.transform.GetChild(2).GetComponent<Text>();
		control.txtLvl = label("Level", control.gameui, "", 500);
		// Burst hangs under the inactive EndGame panel, so its two particle systems get their
		// start time only when that panel is activated.
		GameObject burst = with<CFX_AutodestructWhenNoChildren>("Burst", control._EndGame).gameObject;
		for (int i = 0; i < 2; i++) {
			with<ParticleSystem>("Spark" + i, burst).gameObject.AddComponent<CFX_AutoDestructShuriken>();
		}
		control._AMA = with<admobOnly>("Ads");

		var colors = new Sprite[10];
		var icons = new Sprite[9];
		for (int i = 0; i < 9; i++) {
			colors[i] = sprite("colour" + i);
			icons[i] = sprite("icon" + i);
		}
		colors[9] = sprite("empty");

		Link_Puzzle puzzle = with<Link_Puzzle>("Puzzle");
		control.thePuzzle = puzzle.gameObject;
		puzzle.gControl = control;
		puzzle.imgToUse = icons;
		// The idol is made in the scene and then removed by Host.Prefab, so it gets no Start or
		// Update and show does not list it.
		puzzle.idolPrefab = new GameObject("Idol", typeof(SpriteRenderer));
		Host.Prefab(puzzle.idolPrefab);
		puzzle.gridIUse = new Link_Grid[4];
		// Four grids with n from 3 to 6 cells a side share one 600-unit square; cell is 600 / n,
		// so n = 4 gives 150.
		for (int k = 0; k < 4; k++) {
			int n = k + 3;
			float cell = 600f / n;
			Link_Grid grid = with<Link_Grid>("Grid" + n, puzzle.gameObject);
			grid.myBlocks = new GameObject[n * n];
			for (int i = 0; i < n * n; i++) {
				SpriteRenderer block = with<SpriteRenderer>("Cell" + i, grid.gameObject);
				block.sprite = colors[9];
				block.color = new Color(1, 1, 1, 0.12f);
				// Column i % n and row i / n give the cell centre: for n = 4 and i = 5 that is
				// column 1, row 1, so x = 60 + 1.5 × 150 = 285 and y = 1000 − 225 = 775. Each grid
				// spans x 60 to 660 and y 400 to 1000.
				block.transform.position = new Vector2(60 + (i % n + 0.5f) * cell, 1000 - (i / n + 0.5f) * cell);
				// Each box is exactly one cell wide, and Host counts boxes whose edges only meet
				// as not overlapping, so neighbouring cells never trigger each other.
				block.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(cell, cell);
				grid.myBlocks[i] = block.gameObject;
			}
			grid.gameObject.SetActive(false);
			puzzle.gridIUse[k] = grid;
		}

		Link_TheMouse mouse = with<Link_TheMouse>("Mouse");
		control.theMouse = mouse;
		mouse.gControl = control;
		// The mouse box overlaps a cell once its centre is less than cell / 2 + 5 from the cell's
		// centre on both axes, so less than 80 for a 150-unit cell.
		mouse.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(10, 10);
		mouse.sounds = new[] { clip("step"), clip("linked") };
		mouse.theColors = colors;
		mouse.holdEffect = with<SpriteRenderer>("HoldEffect", mouse.gameObject).gameObject;
		mouse.holdEffect.GetComponent<SpriteRenderer>().sprite = sprite("glow");
		mouse.holdEffect.SetActive(false);
		// Star is built with its effect components and then removed from the scene like the idol,
		// so only copies of it can get Start or Update.
		mouse.linkEff = new GameObject("Star", typeof(ParticleSystem), typeof(CFX_ShurikenThreadFix), typeof(CFX2_AutoRotate));
		mouse.linkEff.AddComponent<CFX_AutoDestructShuriken>().OnlyDeactivate = true;
		Host.Prefab(mouse.linkEff);
		with<MyUICommon>("MyUICommon");
	}

	static void game1() {
		PS_GameControl control = with<PS_GameControl>("GameControl");
		control.gameObject.AddComponent<AudioSource>();
		control.sounds = new[] { clip("tap"), clip("right"), clip("wrong") };
		control.correctBack = sprite("slotRight");
		(control._loading, control.pregame, control.gameui, control._EndGame) = screens("GUESS THE SONG");
		PS_Pregame pregame = control.pregame.AddComponent<PS_Pregame>();
		pregame.proImg = (RectTransform)control.pregame.transform.GetChild(1);
		pregame.proTxt = control.pregame.transform.GetChild(2).GetComponent<Text>();
		control.winInfo = label("WinInfo", control._EndGame, "", -100);
		control._AMA = with<admobOnly>("Ads");

		PS_Build build = with<PS_Build>("Build");
		control.bControl = build;
		build.gControl = control;
		build.gameObject.AddComponent<resizeTheText>();
		build.rdma = build.gameObject.AddComponent<randomizeArray>();
		GameObject root = ui("Root", control.gameui, 684, 0, 0, 600);
		build.ct_root = (RectTransform)root.transform;
		build.ct_photo = (RectTransform)ui("Photos", root, 684, 0).transform;
		build.ct_songname = (RectTransform)ui("SongName", root, 684, 0).transform;
		build.ct_letters = (RectTransform)ui("Letters", root, 684, 0).transform;
		build.thePhotos = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			GameObject photo = ui("Photo" + i, build.ct_photo.gameObject, 320, 180, i % 2 * 342);
			photo.AddComponent<Image>();
			photo.AddComponent<PS_Photo>().myInfo = label("Info", photo, "loading");
			build.thePhotos[i] = photo;
		}
		build.prfCha = ui("Slot", null, 60, 60);
		build.prfCha.AddComponent<Image>().sprite = sprite("slot");
		build.prfCha.AddComponent<PS_Cha>().myCha = label("Text", build.prfCha, "");
		build.prfLetter = ui("Letter", null, 60, 60);
		build.prfLetter.AddComponent<Image>().sprite = sprite("key");
		build.prfLetter.AddComponent<PS_Letter>().myLetter = label("Text", build.prfLetter, "");
		build.prfLine = ui("Line", null, 600, 60);
		Host.Prefab(build.prfCha);
		Host.Prefab(build.prfLetter);
		Host.Prefab(build.prfLine);
		with<MyUICommon>("MyUICommon");
	}

	static void game2() {
		DF_GameControl control = with<DF_GameControl>("GameControl");
		control.gameObject.AddComponent<AudioSource>();
		control.sounds = new[] { clip("found"), clip("win") };
		(control._loading, control.pregame, control.gameui, control._EndGame) = screens("SPOT THE DIFFERENCE");
		DF_Pregame pregame = control.pregame.AddComponent<DF_Pregame>();
		pregame.proImg = (RectTransform)control.pregame.transform.GetChild(1);
		pregame.proTxt = control.pregame.transform.GetChild(2).GetComponent<Text>();
		control._AMA = with<admobOnly>("Ads");

		DF_Buil build = with<DF_Buil>("Build");
		control.bControl = build;
		build.gControl = control;
		build.thePhoto = new GameObject[2];
		var markers = new DF_Item[2, 3];
		for (int p = 0; p < 2; p++) {
			string side = p == 0 ? "A" : "B";
			GameObject photo = ui("Photo" + side, control.gameui, 480, 310, 0, 300 - p * 500);
			photo.AddComponent<Image>();
			photo.AddComponent<AudioSource>().clip = clip("miss");
			DF_Photo df = photo.AddComponent<DF_Photo>();
			df.myInfo = label("Info", photo, "loading");
			df.myItem = new GameObject[3];
			for (int i = 0; i < 3; i++) {
				// Markers are named by side and index, such as A0 or B2, the names Program's find
				// matches, and each starts at its photo's centre.
				GameObject marker = ui(side + i, photo, 48, 48);
				marker.AddComponent<Image>().sprite = sprite("circle");
				markers[p, i] = marker.AddComponent<DF_Item>();
				markers[p, i].gControl = control;
				df.myItem[i] = marker;
			}
			build.thePhoto[p] = photo;
		}
		// Each marker's myClone is the marker with the same index on the other photo, so A1 and B1
		// point at each other.
		for (int i = 0; i < 3; i++) {
			markers[0, i].myClone = markers[1, i].gameObject;
			markers[1, i].myClone = markers[0, i].gameObject;
		}
		build.d0 = new[] { (RectTransform)markers[0, 0].transform, (RectTransform)markers[1, 0].transform };
		build.d1 = new[] { (RectTransform)markers[0, 1].transform, (RectTransform)markers[1, 1].transform };
		build.d2 = new[] { (RectTransform)markers[0, 2].transform, (RectTransform)markers[1, 2].transform };
		with<MyUICommon>("MyUICommon");
	}

	static void myAd() {
		MyAd promo = ui("Promo", null, 600, 300).AddComponent<MyAd>();
		promo.gameObject.AddComponent<Image>().sprite = sprite("promo");
		promo.android = "https://play.google.com/store/apps/details?id=com.example.promo";
		promo.ios = "https://apps.apple.com/app/id0000000000";
		with<MyUICommon>("MyUICommon");
	}
}
