/*
 * Shows one downloaded photo, or an error prompt when the sprite handed to hereYouResources is
 * null. callReload retries the download only while needReload is set.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class PS_Photo : MonoBehaviour {
    public Text myInfo;
    private WWW loader;
    private string urlToLoad;
    private Sprite imgToShow;
    private bool needReload;


    public void hereYouResources(string theURL,Sprite theIMG)
    {
        urlToLoad = theURL;
        imgToShow = theIMG;
        if (imgToShow == null)
        {
            needReload = true;
            myInfo.text = "error\ntap to reload";
        }
        else
        {
            needReload = false;
            myInfo.text = string.Empty;
            GetComponent<Image>().sprite = imgToShow;
        }
    }

    IEnumerator reloadTheImage() {
		myInfo.text="loading";
		// The flag is cleared before the download starts, so taps during loading do not start a
		// second download.
		needReload=false;
		WWW ld=new WWW(urlToLoad);
		yield return ld;
		Texture2D tex=ld.texture;
		if (ld.error==null && tex!=null) {
			Rect rect=new Rect(0,0,tex.width,tex.height);
			imgToShow=Sprite.Create(tex,rect,new Vector2(0.5f,0.5f));
			GetComponent<Image>().sprite=imgToShow;
			myInfo.text=string.Empty;
			needReload=false;
		}else{
			myInfo.text="error\ntap to reload";
			// Failure sets the flag again so the next tap retries.
			needReload=true;
		}

	}

    public void callReload() {
		if (needReload) {
			StartCoroutine(reloadTheImage());
		}
	}
}
