/*
 * Shows the 1-based level and shrinks the progress bar to level/total of its width: level 10 of
 * 100 turns a 500-wide bar into 50. Escape loads scene 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class PS_Pregame : MonoBehaviour {
	public RectTransform proImg;
	public Text proTxt;
	public void ShowInfo(int theLevel) {
		proTxt.text="LEVEL "+(theLevel+1);
		int totalLevel=PS_LIB.fullSongName.Length; 
		if (theLevel<totalLevel) {
			float wid=proImg.sizeDelta.x;
			float proWid=theLevel*wid/totalLevel;
			proImg.sizeDelta=new Vector2(proWid,proImg.sizeDelta.y);
		}else{
			proTxt.text="ALL LEVEL COMPLETED!";
		}
	}
	//ESC
	void Update() {
		if (Input.GetKeyUp(KeyCode.Escape)) {
			Application.LoadLevel(0);
		}
	}
}
