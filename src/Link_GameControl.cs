/*
 * Runs one level of the Link puzzle scene. Start hides every panel and reads the saved level from
 * PlayerPrefs. If Link_LIB.showPregame is set, it shows the pregame panel with progress. It then
 * prepares the puzzle, and without a pregame it starts play at once through onFighting. youWin
 * saves the next level and shows the end panel. The two buttons reload the scene, and the static
 * showPregame flag carries the choice of opening screen across the reload.
 */
using UnityEngine;
using UnityEngine.UI;

public class Link_GameControl : MonoBehaviour {

	public Text txtLvl;

	public GameObject thePuzzle;
	public GameObject pregame;
	public GameObject gameui;
	public GameObject theGrid;
	public GameObject _EndGame;
	public GameObject _loading;

	public admobOnly _AMA;

	public Link_TheMouse theMouse;

	private string proKey = "Game0_Progress";
	private int level = 0;

	void  Start() {

		_loading.SetActive (true);

		pregame.SetActive(false);
		gameui.SetActive(false);
		thePuzzle.SetActive(false);

		theMouse.gameObject.SetActive(false);
		theMouse.imActive = false;

		_EndGame.SetActive(false);

		if(PlayerPrefs.HasKey(proKey))
			level = PlayerPrefs.GetInt(proKey);

		if(Link_LIB.showPregame){
			_loading.SetActive(false);
			pregame.SetActive(true);
			pregame.GetComponent<Link_Pregame>().ShowInfo(level);
		}


		prepareGame (Link_LIB.showPregame);

	}


	void  prepareGame ( bool havePre  ){

		// The saved level can equal puzzleLIB.Length after the last win, so it is clamped to the
		// final index. For example, 61 becomes 60.
		if(level >= Link_LIB.puzzleLIB.Length ) level = Link_LIB.puzzleLIB.Length - 1;

		thePuzzle.GetComponent<Link_Puzzle>().mControl = theMouse;
		thePuzzle.GetComponent<Link_Puzzle>().SetUp(level);


		// With a pregame panel showing, play waits until onFighting is called from elsewhere.
		if(!havePre) onFighting();

	}

	public void  onFighting (){

		pregame.SetActive(false);
		gameui.SetActive(true);

		thePuzzle.SetActive(true);
		theGrid.SetActive(true);

		theMouse.gameObject.SetActive(true);
		theMouse.imActive = true;


		txtLvl.text = "LEVEL " + (level + 1);
		
		_loading.SetActive (false);


	}



	public void  youWin (){

		GetComponent<AudioSource>().Play();

		// The level increments up to Length, so winning level 60 stores 61, which Link_Pregame
		// reports as all levels completed.
		if(level < Link_LIB.puzzleLIB.Length){

			level++;
			PlayerPrefs.SetInt(proKey, level);

		}


		pregame.SetActive(false);
		gameui.SetActive(false);
		thePuzzle.SetActive(false);
		theGrid.SetActive(false);

		theMouse.imActive = false;

		_EndGame.SetActive(true);

		_AMA.showTheInter ();

	}


	public void  clickQuit (){

		_loading.SetActive (true);

		Link_LIB.showPregame = true;

		Application.LoadLevel (0);

	}

	public void  clickNextLevel (){

		// After the final level, level equals Length, so this quits to scene 0 instead of
		// reloading.
		if(level < Link_LIB.puzzleLIB.Length ){

			_loading.SetActive (true);

			Link_LIB.showPregame = false;
			Application.LoadLevel(Application.loadedLevel);

		}else{

			clickQuit();

		}

	}






}
