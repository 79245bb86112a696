/*
 * Makes a button pulse: it scales x and y up by 1.2 over 60% of the duration, then back over the
 * remaining 40%.
 */
using UnityEngine;
using System.Collections;

public class buttonClickEff : MonoBehaviour {
	public void clickScaleEff(GameObject theButton, float duration){
		StartCoroutine (scaleEff(theButton,duration));
	}

	IEnumerator scaleEff(GameObject bt, float dura){
		Vector3 ori = bt.transform.localScale;
		Vector3 tg=new Vector3(ori.x*1.2f,ori.y*1.2f,ori.z);
		// For example, a duration of 0.5 gives 0.3 s to grow and 0.2 s to shrink.
		float time1 = 0.6f * dura;
		float time2 = 0.4f * dura;
		iTween.ScaleTo (bt,tg,time1);
		yield return new WaitForSeconds (time1);
		iTween.ScaleTo (bt,ori,time2);
	}
}
