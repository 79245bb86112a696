/*
 * Runs one level of the tap-to-find game: Start reads the saved progress, clamps it to the last
 * level and asks bControl to build that level, and completeBuild then shows either the pregame
 * screen or the play UI. Each onFound call counts a correct tap, and the third one starts youWin,
 * which saves the next level and shows the end screen. The showPregame flag in DF_LIB decides
 * whether a reloaded scene shows the pregame screen again.
 */
using UnityEngine;
using System.Collections;

public class DF_GameControl : MonoBehaviour {

	private int level;
	private string proKey="Game2_Progress";

	public GameObject pregame;
	public GameObject gameui;
	public GameObject _EndGame;
	public GameObject _loading;

	public DF_Buil bControl;
	private int correctTap;

	public admobOnly _AMA;

	public AudioClip[] sounds;
	private AudioSource sPlayer;


	void Start () {
		_loading.SetActive (true);
		pregame.SetActive (false);
		gameui.SetActive (false);
		_EndGame.SetActive (false);
		sPlayer = GetComponent<AudioSource> ();

		if (PlayerPrefs.HasKey (proKey)) {
			level = PlayerPrefs.GetInt (proKey);
		}

		// A saved value of l1.Length (50) can exist after the last win, so it is pulled back to 49
		// here.
		if (level >= DF_LIB.l1.Length) {
			level = DF_LIB.l1.Length - 1;
		}

		bControl.setUpTheGame (level);
	}

	public void completeBuild(){
		_loading.SetActive (false);
		if (DF_LIB.showPregame) {
			pregame.SetActive (true);
			pregame.GetComponent<DF_Pregame> ().ShowInfo (level);
		} else {
			onFighting ();
		}
	}

	public void onFighting(){
		pregame.SetActive (false);
		gameui.SetActive (true);
		correctTap = 0;
	}

	public void onFound(){
		correctTap += 1;
		sPlayer.clip = sounds [0];
		sPlayer.Play ();
		// correctTap is reset only in onFighting, so three taps per level are needed to win.
		if (correctTap >= 3) {
			StartCoroutine(youWin());
		}
	}

	IEnumerator youWin(){
		// At level 49, a win saves 50; the next Start clamps it back to 49.
		if (level < DF_LIB.l1.Length) {
			level += 1;
			PlayerPrefs.SetInt (proKey, level);
		}

		yield return new WaitForSeconds (0.5f);
		gameui.SetActive (false);
		_EndGame.SetActive (true);

		sPlayer.clip = sounds [1];
		sPlayer.Play ();

		_AMA.showTheInter ();
	}

	public void clickQuit(){
		_loading.SetActive (true);
		DF_LIB.showPregame = true;
		Application.LoadLevel (0);
	}

	/// <summary>
	/// With level 50 of 50, the check fails and the player is sent home instead of reloading.
	/// </summary>
	public void clickNextLevel(){
		if (level < DF_LIB.l1.Length) {
			_loading.SetActive (true);
			DF_LIB.showPregame = false;
			Application.LoadLevel (Application.loadedLevel);

		}else{
			clickQuit ();
		}
	}
}
