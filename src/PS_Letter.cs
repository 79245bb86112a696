/*
 * A pool letter button: a click first hands its letter to gControl.onLetterClick, then clears and
 * hides the button.
 */
using UnityEngine;
using UnityEngine.UI;

public class PS_Letter : MonoBehaviour {
	public Text myLetter;
	public PS_GameControl gControl;

	public void changeText(string txt) {
		myLetter.text=txt;
	}
	public void clickOnMe() {
		//change on me
		gControl.onLetterClick(myLetter.text);//onGame
		myLetter.text=string.Empty;
		this.gameObject.SetActive(false);
	}
      
}
