using UnityEngine;
using UnityEngine.UI;

public class DF_Pregame : MonoBehaviour {
	public RectTransform proImg;
	public Text proTxt;
	/// <summary>
	/// The progress bar width is theLevel out of DF_LIB.l1.Length, taken from the bar's
	/// current width. For example, level 5 of 50 on a 400-wide bar gives 40.
	/// </summary>
	public void ShowInfo(int theLevel){
		proTxt.text = "LEVEL " + (theLevel + 1).ToString ();

		float maxSize = proImg.sizeDelta.x;
		int fullLV = DF_LIB.l1.Length;

		if (theLevel < fullLV) {
			float nextSize = theLevel * maxSize / fullLV;
			proImg.sizeDelta = new Vector2 (nextSize, proImg.sizeDelta.y);
		} else {
			proTxt.text = "ALL LEVEL COMPLETED!";
		}
	}

	void Update(){
		if (Input.GetKeyUp (KeyCode.Escape)) {
			Application.LoadLevel (0);
		}
	}
}
