/*
 * Decides which games the home screen opens. Other games unlock only once Game0 progress reaches
 * 14.
 */
using UnityEngine;

public class HomeControl : MonoBehaviour {

	private bool unlocked=false;
	private bool showingAlert=false;

	public GameObject _Loading;
	public GameObject _NeedPlayMore;
	public GameObject _NotAvai;

	public CanvasGroup[] conditionGames;

	void Start () {
		// This resets the time scale to normal speed in case a scene left it changed.
		Time.timeScale = 1;
		int levelOfGame0 = 0;
		string proKey = "Game0_Progress";

		if (PlayerPrefs.HasKey (proKey)) {
			levelOfGame0 = PlayerPrefs.GetInt (proKey);
		}

		if (levelOfGame0 >= 14) {
			unlocked = true;
			// Setting alpha to 1 makes the locked game buttons look available.
			foreach (CanvasGroup cg in conditionGames) {
				cg.alpha = 1;
			}
		}
	}

	public void pickAGame(int gameCode){
		if (gameCode <= 0) {
			_Loading.SetActive(true);
			Application.LoadLevel ("Game0");
		} else if (unlocked) {
			_Loading.SetActive(true);
			// For example, gameCode 2 loads the scene named "Game2".
			string levelToLoad = "Game" + gameCode.ToString ();
			Application.LoadLevel (levelToLoad);
		} else {
			_NeedPlayMore.SetActive (true);
			showingAlert = true;
		}
	}

	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Escape closes an open alert first and only quits the app when no alert is open.
			if (!showingAlert) {
				Application.Quit ();
			} else {
				closeAlert ();
			}
		}
	}

	public void closeAlert(){
		_NeedPlayMore.SetActive (false);
		_NotAvai.SetActive (false);
		showingAlert=false;
	}
	public void pickNotAvai(){
		_NotAvai.SetActive (true);
		showingAlert = true;
	}
}
