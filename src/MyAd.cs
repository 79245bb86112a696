/*
 * Opens a stored store link when the player clicks. The link is taken from the android field in
 * Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyAd : MonoBehaviour {

	private string myLink;
	public string android;
	public string ios;

	void Start () {
		myLink = android;
	}

	public void clickMe(){
		Application.OpenURL (myLink);
	}
}
