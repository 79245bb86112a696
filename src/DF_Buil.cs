/*
 * Lays out the spot-the-difference screen at 80% of the screen width. It scales the 480x310
 * reference photo size and the 48-pixel icon by one ratio, sizes each photo and starts its
 * download, and places the three marker sets from DF_LIB's per-level tables. It then calls
 * gControl.completeBuild before any download has finished.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class DF_Buil : MonoBehaviour {

	public GameObject[] thePhoto;
	public RectTransform[] d0;
	public RectTransform[] d1;
	public RectTransform[] d2;
	//image resolution 480*310
	private float imgWid=480f;
	private float imgHei=310f;//resolution
	private float iSize=48f;//icon
	private float scrw;
	private float rRate;//screen with/480;
	private int theLevel;
	public DF_GameControl gControl;

	public void setUpTheGame(int currentLevel) {
		//setup
		theLevel=currentLevel;
		scrw=Screen.width*0.8f;
		// Example: a 1000-pixel screen gives scrw 800 and rRate about 1.667, so photos become
		// 800x516.7 and icons 80x80.
		rRate=scrw/imgWid;
		imgWid=scrw;
		imgHei=imgHei*rRate;
		//load http img

		string[] postfix=new string[]{
			"a.jpg","b.jpg"
		};
		for (int i=0; i<thePhoto.Length; i++) {
			RectTransform rtf=thePhoto[i].GetComponent<RectTransform>();
			rtf.sizeDelta=new Vector2(imgWid,imgHei);
			//load
			string url="http://images.example:8888/diff/df"+(theLevel+1).ToString()+postfix[i];
			StartCoroutine(loadTheImage(thePhoto[i],url));
		}
		//the icon
		iSize=iSize*rRate;
		customizeItem(d0,DF_LIB.l1,DF_LIB.t1);
		customizeItem(d1,DF_LIB.l2,DF_LIB.t2);
		customizeItem(d2,DF_LIB.l3,DF_LIB.t3);

		gControl.completeBuild();
	}

	void customizeItem(RectTransform[] theItem,float[] aLeft,float[] aTop) {
		for (int i=0; i<theItem.Length; i++) {
			theItem[i].sizeDelta=new Vector2(iSize,iSize);
			//custom
			float posX =aLeft[theLevel]*rRate;
			// Table offsets grow downward, so they are negated; every item in the array gets this
			// same position.
			float posY =0-aTop[theLevel]*rRate;
			theItem[i].anchoredPosition=new Vector2(posX,posY);
		}
	}

	IEnumerator loadTheImage(GameObject thePT,string theLink) {
		Sprite imgLoaded=null;
		WWW ld=new WWW(theLink);
		yield return ld;
		Texture2D tex=ld.texture;
		if (ld.error==null && tex!=null) {
			Rect rect=new Rect(0,0,tex.width,tex.height);
			imgLoaded=Sprite.Create(tex,rect,new Vector2(0.5f,0.5f));
		}
		thePT.GetComponent<DF_Photo>().hereYouResources(theLink,imgLoaded);
	}
}
