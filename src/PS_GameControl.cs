/*
 * Runs one round of the song puzzle. Start shows the loading screen, reads the saved level and
 * asks bControl to build; completeBuild then shows the pregame panel or starts play. Clicking a
 * letter fills the first empty slot, clicking a filled slot returns its letter to the first hidden
 * letter button, and chaCount tracks the filled slots. When every slot is filled, the slots are
 * compared with the answer. A match swaps the slot backgrounds and, 1.5 seconds later, shows the
 * end screen and saves the next level. playing blocks input while a check is pending.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class PS_GameControl : MonoBehaviour {
	#region definelevel
	private int level;
	#endregion
	public GameObject pregame;
	public GameObject gameui;
	public GameObject _EndGame;
	public GameObject _loading;
	public PS_Build bControl;
	private GameObject[] theChas;
	private GameObject[] theLetters;

	private string fullName;
	private string nameWithoutSpace;
	private int chaCount;
	public admobOnly _AMA;
	//thu win
	public AudioClip[] sounds;
	public Sprite correctBack;
	public Text winInfo;
	private AudioSource sPlayer;
	private bool playing;

	void Start() {
		_loading.SetActive(true);
		pregame.SetActive(false);
		gameui.SetActive(false);
		_EndGame.SetActive(false);
		sPlayer=GetComponent<AudioSource>();
		// proKey is declared below, but field initializers run before Start, so the key is already
		// set here.
		if (PlayerPrefs.HasKey(proKey)) {
			level=PlayerPrefs.GetInt(proKey);
		}

		if (level>=PS_LIB.fullSongName.Length) {
			// After the last song, the saved level equals the list length and is clamped back so
			// the last song replays.
			level=PS_LIB.fullSongName.Length-1;//replay if complete
		}
		bControl.setUpTheGame(level);
	}

	private string proKey="Game1_Progress";
	public void completeBuild(GameObject[] chas,GameObject[] letters,string wName) {
		theChas=chas;
		theLetters=letters;
		nameWithoutSpace=wName;
		_loading.SetActive(false);
		if (PS_LIB.showPregame) {
			pregame.SetActive(true);
			pregame.GetComponent<PS_Pregame>().ShowInfo(level);
		}else{
			//start game immediately
			onFighting();
		}
	}

	public void onFighting () {
		playing=true;
		pregame.SetActive(false);
		gameui.SetActive(true);
		chaCount=0;
	}

	public void onChaClick(string txt) {
		if (playing) {
			if (chaCount>0) {
				chaCount--;
				//reset letter position
				for (int i=0; i<theLetters.Length; i++) {
					// Letters hide themselves when clicked, so the first inactive one receives the
					// text, not necessarily the button it came from.
					if (!theLetters[i].activeSelf) {
						theLetters[i].GetComponent<PS_Letter>().changeText(txt);
						theLetters[i].SetActive(true);
						sPlayer.clip=sounds[0];
						sPlayer.Play();
						break;
					}
				}
			}
		}
	}

	public void onLetterClick(string txt) {
		if (playing) {
			// Input stays blocked until the answer is judged; playing is restored unless the
			// answer is correct.
			playing=false;
			//find a empty cha
			for (int i=0; i<theChas.Length; i++) {
				string chaTxt=theChas[i].GetComponent<PS_Cha>().myCha.text;
				if (chaTxt==string.Empty) {
					theChas[i].GetComponent<PS_Cha>().changeText(txt);
					sPlayer.clip=sounds[0];
					sPlayer.Play();
					break;
				}
			}
			chaCount++;
			if (chaCount>= nameWithoutSpace.Length) {
				//make game stop untill deside is this right or not
				checkTheName();
			}else{
				playing=true;
			}
		}
	}

	//check
	private void checkTheName () {
		string stringToCheck=string.Empty;
		for (int i=0; i<theChas.Length; i++) {
			// Slot texts join in slot order: "A", "B", "C" give "ABC".
			stringToCheck+=theChas[i].GetComponent<PS_Cha>().myCha.text;
		}
		if (stringToCheck==nameWithoutSpace) {
			sPlayer.clip=sounds[1];
			sPlayer.Play();
			foreach(GameObject g in theChas) {
				g.GetComponent<Image>().sprite=correctBack;
			}
			StartCoroutine(youWin());//complete here
		}else{
			sPlayer.clip=sounds[2];
			sPlayer.Play();
			// A wrong answer leaves the slots filled; the player empties them by clicking the
			// slots.
			playing=true;
		}
	}
	IEnumerator youWin() {
		yield return new WaitForSeconds(1.5f);
		gameui.SetActive(false);
		_EndGame.SetActive(true);
		_AMA.showTheInter();
		fullName=PS_LIB.fullSongName[level];
		string[] prefix=new string[]{
			"Correct! That's the song ",
			"Yeah. I like that song: ",
			"Daebak! It's ",
			"Obiviously, it's ",
			"Amazing! The song is ",
			"You rock! The song is ",
			"Yep! You found it. "
		};
		winInfo.text=prefix[Random.Range(0,prefix.Length)]+fullName;
		//processprofile
		if (level<PS_LIB.fullSongName.Length) {
			level++;
			PlayerPrefs.SetInt(proKey,level);
		}
	}
	//onGUI
	public void clickQuit() {
		_AMA.showTheInter();
		_loading.SetActive(true);
		PS_LIB.showPregame=true;
		Application.LoadLevel(0);
	}

	public void clickNextLevel() {
		// After the last song the level equals the list length and the game quits. Otherwise the
		// same scene reloads with showPregame false, so Start reads the saved level and play
		// begins at once.
		if (level<PS_LIB.fullSongName.Length) {
			_loading.SetActive(true);
			PS_LIB.showPregame=false;//showItDirectly!
			Application.LoadLevel(Application.loadedLevel);
		}else{
			//complete!
			clickQuit();
		}
	}

}
