using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// An answer slot; tapping a filled slot empties it and returns its letter to a hidden button.
/// </summary>
public class PS_Cha : MonoBehaviour {
	public Text myCha;
	public PS_GameControl gControl;
	public void changeText(string txt) {
		myCha.text=txt;
	}
	public void clickOnMe() {
		if (myCha.text!=string.Empty) {
			gControl.onChaClick(myCha.text);
			myCha.text=string.Empty;
		}
	}
}
