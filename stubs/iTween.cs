// Replacement for the iTween tween library: ScaleFrom only, brought back linearly over its time.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	Vector3 from, to;
	float time, elapsed;

	public static Hashtable Hash (params object[] args) {
		Hashtable table = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2)
			table [args [i]] = args [i + 1];
		return table;
	}
	// Sets the object's scale to "scale" and brings it back to its own scale over "time" seconds.
	public static void ScaleFrom (GameObject target, Hashtable args) {
		iTween tween = target.AddComponent<iTween> ();
		tween.to = target.transform.localScale;
		tween.from = target.transform.localScale = (Vector3)args ["scale"];
		tween.time = Convert.ToSingle (args ["time"]);
	}
	void Update () {
		elapsed = Math.Min (elapsed + Time.deltaTime, time);
		transform.localScale = from + (to - from) * (elapsed / time);
		if (elapsed == time)
			Destroy (this);
	}
}
