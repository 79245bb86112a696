/*
 * Builds the guess-the-song screen: four photos in a two-by-two block, one empty answer slot per
 * letter of the song title, and a shuffled pool of letter buttons holding the same letters. Each
 * block is positioned below the previous one using that block's height, so the photo block must be
 * sized before setupsongname runs, and both before setupLetter. The root height then sums the
 * three. The slot and letter objects and the space-free title go to gControl.completeBuild, while
 * each photo reports its own download to PS_Photo later.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class PS_Build : MonoBehaviour {
	public RectTransform ct_root;
	public RectTransform ct_photo;
	public RectTransform ct_songname;
	public RectTransform ct_letters;
	public GameObject[] thePhotos;//should al le resized to the same dimension

	private GameObject[] theChas;
	private GameObject[] theLetters;

	public GameObject prfCha;
	public GameObject prfLetter;
	public GameObject prfLine;
	public randomizeArray rdma;

	//bien
	private string fullNameFromLib;
	private string nameOfSong;
	private string nameWithoutSpace;
	private float scrWid;
	private float phoWid;
	private float photoHei;

	public PS_GameControl gControl;
	//call
	public void setUpTheGame(int theLevel) {
		scrWid=Screen.width*0.95f;
		float widRes=320f;
		float heiRes=180f;
		phoWid=scrWid*0.9f/2;
		// Two photos share a row at a 320:180 ratio. A 1000-pixel screen gives scrWid 950, phoWid
		// 427.5 and photoHei about 240.5, so ct_photo becomes about 481 tall.
		photoHei=phoWid*heiRes/widRes;//2 image 1 row

		ct_photo.sizeDelta=new Vector2(ct_photo.sizeDelta.x,photoHei*2);//2 rows
		//photo
		setupImage(theLevel);

		//name
		fullNameFromLib=PS_LIB.fullSongName[theLevel];
		// The answer is the text before the first '-', uppercased, with one trailing space dropped
		// and then every space removed. "Ab Cd - Ef" gives "AB CD" and then "ABCD": four slots and
		// four letters.
		nameOfSong=(fullNameFromLib.Split(new char[]{'-'}))[0].ToUpper();
		if (nameOfSong.Substring(nameOfSong.Length-1,1)==" ") {
			//if it end with a space, remove it
			nameOfSong=nameOfSong.Substring(0,nameOfSong.Length-1);
		}
		nameWithoutSpace=nameOfSong.Replace(" ",string.Empty);//no space
		setupsongname();
		//letter
		setupLetter();

		//resize root
		float rootHei=ct_photo.sizeDelta.y+ct_songname.sizeDelta.y+ct_letters.sizeDelta.y;
		ct_root.sizeDelta=new Vector2(scrWid,rootHei);

		gControl.completeBuild(theChas,theLetters,nameWithoutSpace);
	}

	//setup
	private void setupImage(int theLevel) {
		string urlForImage="http://images.example:8888/pic2song/img";
		string[] posFix=new string[]{
			"a.jpg",
			"b.jpg",
			"c.jpg",
			"d.jpg"
		};
		for (int i=0; i<thePhotos.Length; i++) {
			//setup
			RectTransform rct=thePhotos[i].GetComponent<RectTransform>();
			rct.sizeDelta=new Vector2(phoWid,photoHei);
			// Photos 2 and 3 move down one photo height to form the second row; the first two keep
			// their prefab position.
			if (i>1) {
				//2row
				rct.anchoredPosition=new Vector2(rct.localPosition.x,-photoHei);
			}
			//load resources
			string url=urlForImage+theLevel.ToString()+posFix[i];
			StartCoroutine(loadTheImage(thePhotos[i],url));
		}
	}
	IEnumerator loadTheImage(GameObject thePT,string theLink) {
		Sprite imgLoaded=null;
		WWW ld=new WWW(theLink);
		yield return ld;
		Texture2D tex=ld.texture;
		// A failed download still calls hereYouResources, with a null sprite, which makes PS_Photo
		// offer a reload.
		if (ld.error==null && tex!=null) {
			Rect rect=new Rect(0,0,tex.width,tex.height);
			imgLoaded=Sprite.Create(tex,rect,new Vector2(0.5f,0.5f));
		}
		thePT.GetComponent<PS_Photo>().hereYouResources(theLink,imgLoaded);
	}

	void setupsongname() {
		theChas=new GameObject[nameWithoutSpace.Length];
		int chaCount=0;
		int chaPerLine=11;
		// With scrWid 950, chaWid is 950/(1.3*11), about 66.4.
		float chaWid=scrWid/(1.3f*chaPerLine);// the 1.3  is chaWid to height of row rate
		string textResize=GetComponent<resizeTheText>().ResolveTextSize(nameOfSong,chaPerLine);
		// Each newline-separated piece of the text from ResolveTextSize becomes one row of slots.
		string[] newLine=textResize.Split(new char[]{'\n'});
		//
		float posY=0-ct_photo.sizeDelta.y-chaWid;
		ct_songname.GetComponent<RectTransform>().anchoredPosition=new Vector2(0,posY);
		float tHei=(newLine.Length+1)*chaWid;
		ct_songname.GetComponent<RectTransform>().sizeDelta=new Vector2(scrWid,tHei);
		for (int i=0; i<newLine.Length; i++) {
			//setup line
			GameObject theL=Instantiate(prfLine);
			theL.transform.SetParent(ct_songname,false);
			float lLen=newLine[i].Length*chaWid*1.1f;
			RectTransform rtfl=theL.GetComponent<RectTransform>();
			rtfl.sizeDelta=new Vector2(lLen,chaWid*1.1f);
			// Row width counts every character of the row, spaces included; row i is placed
			// (i+0.5) row heights down.
			rtfl.anchoredPosition=new Vector2(0,0-(i+0.5f)*chaWid*1.1f);
			//setup cha
			float chaPosX=0;
			string[] theWords=newLine[i].Split(new char[]{' '});
			for (int w=0; w<theWords.Length; w++) {
				for (int c=0; c<theWords[w].Length; c++) {
					//setup cha here
					var theCha =GameObject.Instantiate(prfCha,prfCha.transform.position,prfCha.transform.rotation);
					theCha.transform.SetParent(theL.transform,false);
					// The slot's name holds its expected letter; its text is not set here.
					theCha.name=theWords[w].Substring(c,1);
					theCha.GetComponent<PS_Cha>().gControl=gControl;
					//move in position
					theCha.GetComponent<RectTransform>().sizeDelta=new Vector2(chaWid,chaWid); 
					theCha.GetComponent<RectTransform>().anchoredPosition=new Vector2(chaPosX,0); //x ->
					chaPosX+=chaWid*1.1f;

					if (c>= theWords[w].Length-1 ) {
						// An extra step after a word's last letter leaves a one-slot gap between
						// words.
						chaPosX+=chaWid*1.1f;
					}
					//add to ob
					theChas[chaCount]=theCha;
					chaCount++;
				}
			}
		}
	}

	void setupLetter(){
		theLetters=new GameObject[nameWithoutSpace.Length];
		int letterCount=0;
		int chaPerLine=7;
		float chaWid=scrWid/(1.45f*chaPerLine);// the 1.45  is chaWid to height of row rate
		// Seven letters fit per row. Ten letters give rowNum 2, with rows of 7 and 3. An exact
		// multiple such as 14 gives rowNum 3, and its last row gets 14%7, that is 0 letters.
		int rowNum=(theLetters.Length/chaPerLine)+1;
		//
		float posY=0-ct_photo.sizeDelta.y-ct_songname.sizeDelta.y-chaWid;
		ct_letters.GetComponent<RectTransform>().anchoredPosition=new Vector2(0,posY);
		float tHei=(rowNum+1)*chaWid;
		ct_letters.GetComponent<RectTransform>().sizeDelta=new Vector2(scrWid,tHei);
		//ramdom layout
		int[] layOut=rdma.creatAnSimpleIntArray(theLetters.Length);
		layOut=rdma.shuffleInt(layOut);
		string[] theLetterSrc=new string[theLetters.Length];
		for (int i=0; i<theLetterSrc.Length; i++) {
			// Pool position i shows the answer letter at index layOut[i], so the shuffled layout
			// decides the pool order.
			theLetterSrc[i]=nameWithoutSpace.Substring(layOut[i],1);
		}
		for (int i=0; i<rowNum; i++) {
			//setup line
			float lPosY=0-(i+0.5f)*chaWid*1.1f;
			int iChaPerLine=0;
			if (rowNum>i+1) {
				iChaPerLine=chaPerLine;
			} else if (rowNum==0) {
				iChaPerLine=theLetters.Length; 
			} else {
				iChaPerLine= theLetters.Length%chaPerLine;
			}
			GameObject theL=Instantiate(prfLine);
			theL.transform.SetParent(ct_letters,false);
			float lLen=iChaPerLine*chaWid*1.1f;
			RectTransform rtfl=theL.GetComponent<RectTransform>();
			rtfl.sizeDelta=new Vector2(lLen,chaWid*1.1f);
			rtfl.anchoredPosition=new Vector2(0,lPosY);
			//setup cha
			float chaPosX=0;
			for (int l=0; l<iChaPerLine; l++) {

				GameObject theLetter=Instantiate(prfLetter);
				theLetter.transform.SetParent(theL.transform,false);
				theLetter.GetComponent<PS_Letter>().gControl=this.gControl;
				//move in position
				theLetter.GetComponent<RectTransform>().sizeDelta=new Vector2(chaWid,chaWid); 
				theLetter.GetComponent<RectTransform>().anchoredPosition=new Vector2(chaPosX,0); //x ->
				chaPosX+=chaWid*1.1f;

				theLetters[letterCount]=theLetter;
				theLetter.GetComponent<PS_Letter>().changeText(theLetterSrc[letterCount]);
				letterCount++;

			}
		}
	}
}
