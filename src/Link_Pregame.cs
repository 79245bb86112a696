/*
 * Fills the pregame panel with the level number and a progress bar, and returns to scene 0 when
 * Escape is pressed.
 */
using UnityEngine;

using UnityEngine.UI;

public class Link_Pregame : MonoBehaviour {

	public RectTransform proImg;

	public Text proTxt;


	public void  ShowInfo ( int theLevel ){

		proTxt.text = "LEVEL " + (theLevel + 1);

		int all = Link_LIB.puzzleLIB.Length ;
		if(theLevel < all){

			float max = proImg.sizeDelta.x ;
			// The bar width scales by the number of completed levels out of Length. For example,
			// level 30 with a 200-wide bar gives 30 * 200 / 61, about 98.4.
			float new_width = theLevel * max / all;
			proImg.sizeDelta = new Vector2(new_width , proImg.sizeDelta.y );
			
		}else{

			proTxt.text = "ALL LEVEL COMPLETED!";


		}


	}



	void  Update() {

		if(Input.GetKeyUp(KeyCode.Escape)) Application.LoadLevel(0);

	}
}
