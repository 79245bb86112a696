/*
 * Keeps each item and its clone in step, so a pair counts as one find and both fade to 30% alpha.
 */
using UnityEngine;
using UnityEngine.UI;

public class DF_Item : MonoBehaviour {
	public DF_GameControl gControl;
	public GameObject myClone;
	private bool imTap = false;


	public void onTap () {
		if (!imTap) {
			gControl.onFound ();
			changeToTapped ();
			myClone.GetComponent<DF_Item> ().changeToTapped ();
		}
	}

	public void changeToTapped(){
		imTap = true;
		GetComponent<Image> ().color = new Color (1, 1, 1, 0.3f);
	}

}
