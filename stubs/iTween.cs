// Replacement for iTween's ScaleTo (outside code): the component moves its object's localScale to the
// target over the given time, frame by frame.
using System;
using UnityEngine;

public class iTween : MonoBehaviour {
	Vector3 from, to;
	float time, spent;

	public static void ScaleTo(GameObject target, Vector3 scale, float time) {
		iTween tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
		tween.from = target.transform.localScale;
		tween.to = scale;
		tween.time = time;
		tween.spent = 0;
		tween.enabled = true;
	}

	void Update() {
		spent += Time.deltaTime;
		float done = time > 0 ? Math.Min(1, spent / time) : 1;
		transform.localScale = from + (to - from) * done;
		if (done >= 1) enabled = false;
	}
}
