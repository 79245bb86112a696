/*
 * Shows a given sprite or an error prompt. When no sprite is given, tapping downloads the image
 * from the stored URL. When a sprite is shown, tapping plays the attached AudioSource.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class DF_Photo : MonoBehaviour {
	public Text myInfo;
	public GameObject[] myItem;

	private WWW loader;
	private string urlToLoad;
	private Sprite imgToShow;
	private bool needReload;

	public void hereYouResources(string theURL, Sprite theIMG){
		urlToLoad = theURL;
		imgToShow = theIMG;

		// A null sprite switches to the error state and hides every item, so nothing can be tapped
		// on a blank photo.
		if (imgToShow == null) {
			needReload = true;
			myInfo.text = "error\ntap to reload";
			showAllItem (false);
		} else {
			needReload = false;
			myInfo.text = string.Empty;
			GetComponent<Image> ().sprite = imgToShow;
			showAllItem (true);
		}
	}

	IEnumerator reloadTheImage(){
		myInfo.text="loading";
		// The flag is cleared before the download starts, so taps made during loading play the
		// audio instead of starting a second download.
		needReload = false;
		loader = new WWW(urlToLoad);
		yield return loader;
		Texture2D tex = loader.texture;

		if (loader.error == null && tex != null) {
			var rect = new Rect(0,0,tex.width,tex.height);
			// The pivot is set to the center of the sprite.
			imgToShow=Sprite.Create(tex,rect,new Vector2(0.5f,0.5f));

			GetComponent<Image>().sprite=imgToShow;
			myInfo.text = string.Empty;

			needReload = false;
			showAllItem (true);
		} else {
			myInfo.text = "error\ntap to reload";
			needReload = true;
			showAllItem (false);
		}
	}

	public void tapOnImage(){
		if (needReload) {
			StartCoroutine (reloadTheImage ());
		} else {
			//use clip
			GetComponent<AudioSource> ().Play ();
		}
	}

	private void showAllItem(bool showThem){
		foreach (GameObject g in myItem) {
			g.SetActive (showThem);
		}
	}
}
