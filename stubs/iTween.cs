// Stand-in for iTween (the tweening plug-in), a small working replacement: Hash, MoveTo with "position",
// "time" and "islocal", and Count, the number of moves still running on an object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {

	Vector3 from, to;
	float time, elapsed;
	bool isLocal;

	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		iTween move = target.AddComponent<iTween> ();
		move.isLocal = args ["islocal"] is true;
		move.from = move.isLocal ? target.transform.localPosition : target.transform.position;
		move.to = (Vector3) args ["position"];
		move.time = Convert.ToSingle (args ["time"]);
	}

	public static int Count (GameObject target) {
		return target.GetComponents<iTween> ().Length;
	}

	void Update () {
		elapsed += Time.deltaTime;
		Vector3 now = Vector3.Lerp (from, to, Math.Min (1, elapsed / time));
		if (isLocal)
			transform.localPosition = now;
		else
			transform.position = now;
		if (elapsed >= time)
			Destroy (this);
	}
}
