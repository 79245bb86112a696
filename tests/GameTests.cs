// Each job played through the example's scenes and commands, as a player would; the image host must be up.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Host and the PLAYERPREFS variable are static and global, which is why the assembly attribute
/// turns off parallel runs and every test begins with start.
/// </summary>
public class GameTests {
	/// <summary>A fresh start of the game, with its own PlayerPrefs file holding the given progress.</summary>
	static void start(params string[] progress) {
		// A new temp file per start keeps one test's saved progress out of the next; each argument
		// is a key=value line, and start() with none leaves an empty file, so every GetInt gives
		// 0.
		string file = Path.GetTempFileName();
		File.WriteAllLines(file, progress);
		// PlayerPrefs looks this variable up on each access, so it must be set before the game
		// starts reading progress.
		Environment.SetEnvironmentVariable("PLAYERPREFS", file);
		// These statics outlive a test, so each start sets them back to true.
		Link_LIB.showPregame = PS_LIB.showPregame = DF_LIB.showPregame = true;
		// Application.Quit sets this flag, and it would otherwise stay set from an earlier test.
		Host.quit = false;
		Program.start();
		// Drops what starting the game reported, so heard only returns what the test's own
		// commands caused.
		Host.log.Clear();
	}

	static void play(params string[] commands) {
		// Runs commands in order, in the forms the tests use: click target method args, touch x y,
		// key name, release and wait seconds.
		foreach (string c in commands) Program.command(c);
	}

	/// <summary>What the stand-ins reported since the last call.</summary>
	static string[] heard() {
		string[] lines = Host.log.ToArray();
		Host.log.Clear();
		return lines;
	}

	static GameObject[] shown(string name) {
		// Only active objects with exactly this name count, so closed alerts and switched-off
		// pooled stars are left out.
		return Host.scene.Where(g => g.name == name && g.activeInHierarchy).ToArray();
	}

	/// <summary>
	/// Single fails the test when no active object, or more than one, has the name.
	/// </summary>
	static string text(string name) { return shown(name).Single().GetComponent<Text>().text; }

	static void link(params int[] cells) {
		foreach (int i in cells) {
			// Each cell becomes its own touch at the cell's position, so a list of cells traces a
			// path.
			Vector3 p = shown("Cell" + i).Single().transform.position;
			play($"touch {p.x} {p.y}");
		}
	}

	static SpriteRenderer cell(int i) { return shown("Cell" + i).Single().GetComponent<SpriteRenderer>(); }

	[Fact]
	public void HomeLocksGamesBelow14AndEscapeClosesAlertsFirst() {
		// Progress 13 is one short of 14: Game1 shows at half alpha, and picking game 2 opens
		// NeedPlayMore instead of loading.
		start("Game0_Progress=13");
		Assert.Equal(0.5f, shown("Game1").Single().GetComponent<CanvasGroup>().alpha);
		play("click HomeControl pickAGame 2");
		Assert.Single(shown("NeedPlayMore"));
		// Escape closes an open alert first; it reports quit only once no alert is open.
		play("key Escape");
		Assert.Empty(shown("NeedPlayMore"));
		play("click HomeControl pickNotAvai", "key Escape");
		Assert.Empty(shown("NotAvai"));
		Assert.Equal(new string[0], heard());
		play("key Escape");
		Assert.Equal(new[] { "quit" }, heard());
	}

	[Fact]
	public void HomeUnlocksGamesFrom14() {
		// At 14 the game shows at full alpha and loads directly.
		start("Game0_Progress=14");
		Assert.Equal(1f, shown("Game2").Single().GetComponent<CanvasGroup>().alpha);
		play("click HomeControl pickAGame 2");
		Assert.Equal(new[] { "scene Game2" }, heard());
	}

	[Fact]
	public void LinkingEveryPairWinsTheLevel() {
		start();
		play("click HomeControl pickAGame 0");
		Assert.Equal("LEVEL 1", text("Level"));
		Assert.Equal(0, ((RectTransform)shown("Progress").Single().transform).sizeDelta.x);
		// Level 1 uses Grid3 with six icons, the two ends of three pairs.
		play("click GameControl onFighting");
		Assert.Single(shown("Grid3"));
		GameObject[] icons = shown("Idol(Clone)");
		Assert.Equal(6, icons.Length);
		Assert.Equal(cell(2).transform.position.x, icons[1].transform.position.x);
		Assert.Equal("icon0", icons[1].GetComponent<SpriteRenderer>().sprite.name);
		heard();
		// Traces 0-1-2, 3-4-5 and 6-7-8; the sounds are three step and linked pairs, then win,
		// then the interstitial that the ad stub reports as ad.
		link(0, 1, 2, 3, 4, 5, 6, 7, 8);
		Assert.Equal(new[] { "sound step", "sound linked", "sound step", "sound linked", "sound step", "sound linked", "sound win", "ad" }, heard());
		Assert.Equal(1, PlayerPrefs.GetInt("Game0_Progress"));
		Assert.Single(shown("EndGame"));
		// One star for each cell of a linked path, so three pairs of three cells give nine.
		Assert.Equal(9, shown("Star(Clone)").Length);
		play("click GameControl clickNextLevel");
		Assert.Equal("LEVEL 2", text("Level"));
		// Going on to the next level skips the Pregame screen.
		Assert.Empty(shown("Pregame"));
		play("click GameControl clickQuit", "click HomeControl pickAGame 0", "key Escape");
		// clickNextLevel reloads Game0, clickQuit goes Home, and Escape inside a game also goes
		// Home instead of quitting.
		Assert.Equal(new[] { "scene Game0", "scene Home", "scene Game0", "scene Home" }, heard());
	}

	[Fact]
	public void PathStepsGoToNeighboursOfTheSameRowOrColumnAndALiftUndoesThem() {
		start("Game0_Progress=6");
		play("click HomeControl pickAGame 0", "click GameControl onFighting");
		link(2, 3, 1, 5);
		// Cells 3 and 1 stay empty and 5 is marked at half alpha; after release, 5 is empty again
		// and the start cell 2 drops to alpha 0.12.
		Assert.Equal("empty", cell(3).sprite.name);
		Assert.Equal("empty", cell(1).sprite.name);
		Assert.Equal(0.5f, cell(5).color.a);
		play("release");
		Assert.Equal("empty", cell(5).sprite.name);
		Assert.Equal(0.12f, cell(2).color.a);
	}

	[Fact]
	public void StarsComeFromThePoolAndTheEndBurstRemovesItself() {
		start();
		play("click HomeControl pickAGame 0", "click GameControl onFighting");
		link(0, 1, 2);
		GameObject[] stars = shown("Star(Clone)");
		Assert.Equal(3, stars.Length);
		float turned = stars[0].transform.rotation.eulerAngles.y;
		play("wait 0.5");
		// Stars turn 40 degrees a second of game time about y, so half a second adds 20 degrees.
		Assert.Equal(turned + 40 * 0.5f, stars[0].transform.rotation.eulerAngles.y, 0.01f);
		play("wait 1.2");
		// By 1.7 seconds in all, every star is hidden again.
		Assert.Empty(shown("Star(Clone)"));
		link(3, 4, 5, 6, 7, 8);
		Assert.Equal(6, shown("Star(Clone)").Length);
		// The three earlier stars are among the six now shown, so hidden stars are reused rather
		// than new ones made.
		Assert.Subset(shown("Star(Clone)").ToHashSet(), stars.ToHashSet());
		Assert.Single(shown("Burst"));
		play("wait 2");
		// Burst and its Spark objects are gone from the scene after two seconds, not just hidden.
		Assert.DoesNotContain(Host.scene, g => g.name == "Burst" || g.name.StartsWith("Spark"));
	}

	static void type(string word) {
		foreach (char c in word) {
			// Finds a key by its first child's text and clicks it by instance id; First throws
			// once no active key with that letter is left.
			GameObject key = shown("Letter(Clone)").First(g => g.transform.GetChild(0).GetComponent<Text>().text == c.ToString());
			play($"click {key.GetInstanceID()} clickOnMe");
		}
	}

	static string answer() {
		// Reads the answer slots named G, R, O, W and L in that order; the slot names stay fixed
		// while the letters in them change.
		return string.Concat("GROWL".Select(c => shown(c.ToString()).Single().transform.GetChild(0).GetComponent<Text>().text));
	}

	[Fact]
	public void GuessingTheSongWins() {
		start("Game0_Progress=14");
		play("click HomeControl pickAGame 1", "click GameControl onFighting");
		Assert.Equal("img0d.jpg", shown("Photo3").Single().GetComponent<Image>().sprite.name);
		Assert.Equal(5, shown("Letter(Clone)").Length);
		heard();
		type("GROWL");
		Assert.Equal("sound right", heard().Last());
		Assert.Equal("slotRight", shown("G").Single().GetComponent<Image>().sprite.name);
		// The win info appears only after the 1.5-second wait.
		play("wait 1.5");
		Assert.EndsWith("Growl - EXO", text("WinInfo"));
		Assert.Equal(1, PlayerPrefs.GetInt("Game1_Progress"));
		Assert.Equal("ad", heard().Last());
	}

	[Fact]
	public void AMissingPhotoOfASongShowsTheReloadPrompt() {
		// With Game1 progress 5 the photo does not load: the slot keeps no sprite and its child
		// text shows the reload prompt.
		start("Game0_Progress=14", "Game1_Progress=5");
		play("click HomeControl pickAGame 1", "click GameControl onFighting");
		Assert.Equal("error\ntap to reload", shown("Photo0").Single().transform.GetChild(0).GetComponent<Text>().text);
		Assert.Null(shown("Photo0").Single().GetComponent<Image>().sprite);
	}

	[Fact]
	public void AWrongSongCanBeUndone() {
		start("Game0_Progress=14");
		play("click HomeControl pickAGame 1", "click GameControl onFighting");
		type("LWORG");
		Assert.Equal("sound wrong", heard().Last());
		Assert.Equal("LWORG", answer());
		// Clicking slot G takes back its letter, the rest shift left (LWORG to WORG), and that key
		// comes back as the only active Letter.
		play($"click {shown("G").Single().GetInstanceID()} clickOnMe");
		Assert.Equal("WORG", answer());
		Assert.Single(shown("Letter(Clone)"));
	}

	[Fact]
	public void SpottingTheThreeDifferencesWins() {
		start("Game0_Progress=14");
		play("click HomeControl pickAGame 2", "click GameControl onFighting");
		var marker = (RectTransform)shown("B0").Single().transform;
		Assert.Equal(576, ((RectTransform)marker.parent).sizeDelta.x);
		// The marker is scaled by 1.2: x 274 becomes 328.8 and width 48 becomes 57.6, inside a
		// parent 576 wide.
		Assert.Equal(274 * 1.2f, marker.anchoredPosition.x, 0.01f);
		Assert.Equal(48 * 1.2f, marker.sizeDelta.x, 0.01f);
		heard();
		play("click PhotoA tapOnImage", "click A0 onTap", "click B0 onTap");
		// Three taps give two sounds: the miss on the photo and one found, as A0 and B0 mark the
		// same difference.
		Assert.Equal(new[] { "sound miss", "sound found" }, heard());
		Assert.Equal(0.3f, marker.GetComponent<Image>().color.a);
		play("click B1 onTap", "click A2 onTap");
		// Progress is saved at once, but win and the ad come only after half a second.
		Assert.Equal(1, PlayerPrefs.GetInt("Game2_Progress"));
		play("wait 0.5");
		Assert.Equal(new[] { "sound found", "sound found", "sound win", "ad" }, heard());
		Assert.Single(shown("EndGame"));
	}

	[Fact]
	public void APhotoThatFailsLoadsOnATapAndThePregameCountsGame2Levels() {
		string images = AppContext.BaseDirectory;
		while (!File.Exists(Path.Combine(images, "Game.slnx"))) images = Path.GetDirectoryName(images);
		images = Path.Combine(images, "stubs", "images", "diff");
		start("Game0_Progress=14", "Game2_Progress=25");
		play("click HomeControl pickAGame 2");
		Assert.Equal(300, ((RectTransform)shown("Progress").Single().transform).sizeDelta.x);
		play("click GameControl onFighting");
		// The photo for this level is missing, so Info shows the reload prompt and no markers are
		// placed.
		Assert.Equal("error\ntap to reload", shown("Info").First().GetComponent<Text>().text);
		Assert.Empty(shown("A0"));
		// Copies df1a.jpg as df26a.jpg so the tap finds a file; the finally block deletes it even
		// if the click throws.
		File.Copy(Path.Combine(images, "df1a.jpg"), Path.Combine(images, "df26a.jpg"));
		try {
			play("click PhotoA tapOnImage");
		} finally {
			File.Delete(Path.Combine(images, "df26a.jpg"));
		}
		Assert.Equal("df26a.jpg", shown("PhotoA").Single().GetComponent<Image>().sprite.name);
		// Markers appear once the photo has loaded.
		Assert.Single(shown("A0"));
	}

	[Fact]
	public void CommonButtons() {
		start();
		play("click MyUICommon toMyAd", "click MyUICommon replay", "click MyUICommon toFacebook", "click MyUICommon toHome", "click MyUICommon quitApp");
		// toMyAd and replay both report scene MyAd, since replay runs while MyAd is the scene
		// shown.
		Assert.Equal(new[] { "scene MyAd", "scene MyAd", "open https://www.facebook.com/SampleStudioPage", "scene Home", "quit" }, heard());
	}

	[Fact]
	public void ThePromoOpensItsStoreLink() {
		start();
		play("click MyUICommon toMyAd", "click Promo clickMe");
		Assert.Equal("open https://play.google.com/store/apps/details?id=com.example.promo", heard().Last());
	}

	[Fact]
	public void APressedButtonGrowsAndComesBack() {
		start();
		Transform button = shown("Home").Single().transform;
		// clickScaleEff reaches 1.2 within 0.2 seconds and is back to 1 by 0.45 seconds.
		play("click Home clickScaleEff Home 0.5", "wait 0.2");
		Assert.Equal(1.2f, button.localScale.x, 0.001f);
		play("wait 0.25");
		Assert.Equal(1f, button.localScale.x, 0.001f);
	}

	[Fact]
	public void HelpersShuffleInPlaceAndWrapWords() {
		var helpers = new GameObject("helpers");
		randomizeArray random = helpers.AddComponent<randomizeArray>();
		// Lines break before a word that would pass 11 characters: COMEBACK WHEN would be 13,
		// while WHEN YOU is 8 and HEAR THIS is 9.
		Assert.Equal("COMEBACK\nWHEN YOU\nHEAR THIS\nSONG", helpers.AddComponent<resizeTheText>().ResolveTextSize("COMEBACK WHEN YOU HEAR THIS SONG", 11));
		int[] numbers = random.creatAnSimpleIntArray(6);
		// shuffleInt returns the array it shuffles, and sorting it shows that no value was lost or
		// repeated.
		Assert.Same(numbers, random.shuffleInt(numbers));
		Assert.Equal(Enumerable.Range(0, 6), numbers.Order());
		string[] words = { "a", "b", "c" };
		random.shuffleStringArray(words);
		Assert.Equal(new[] { "a", "b", "c" }, words.Order());
		ArrayList list = random.shuffleArrayList(random.creatSimpleArrayListInt(4));
		Assert.Equal(new[] { 0, 1, 2, 3 }, list.Cast<int>().Order());
	}
}
