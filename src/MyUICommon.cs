/*
 * Scene navigation helpers for buttons. Scene index 0 is the home screen, and replay reloads the
 * current scene.
 */
using UnityEngine;

public class MyUICommon : MonoBehaviour {

	public void quitApp(){
		Application.Quit ();
	}

	public void toHome(){
		Application.LoadLevel (0);
	}

	public void replay(){
		Application.LoadLevel (Application.loadedLevel);
	}

	public void toMyAd(){
		Application.LoadLevel ("MyAd");
	}

	public void toFacebook(){
		Application.OpenURL ("https://www.facebook.com/SampleStudioPage");
	}

}
