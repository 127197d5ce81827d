/*
 * Runs the opening animation of the scene. A coroutine drops the shelf in, slides the five flavour
 * objects onto it one after another and then shows the hand hint. In parallel, a repeating invoke
 * polls a shared static flag every 0.2 seconds. Once the flag is set, it starts the table tweens a
 * single time, enables a collider found by name and replays the hand hint as a looping tween.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement ;

public class FirstScript : MonoBehaviour {

	/// <summary>
	/// Set in Start from an object named Sound. If that object is missing, the GetComponent call on
	/// the null result throws and the animations never start.
	/// </summary>
	private AudioScript SoundPlay;
	public GameObject shelf ;
	public GameObject Flav1 ;
	public GameObject Flav2 ;
	public GameObject Flav3 ;
	public GameObject Flav4 ;
	public GameObject Flav5 ;

	public GameObject tableSugar ;
	public GameObject tableButter ;
	public GameObject tableEgg ;
	public GameObject tableMilk ;

	public GameObject handHint ;
	public GameObject arrowHint ;


	// Use this for initialization
	void Start () {
	
		SoundPlay = GameObject.Find ("Sound").GetComponent<AudioScript> ();

		StartCoroutine ("ShelfAnimation");

		InvokeRepeating ("TableStuffAnimation", 0.2f, 0.2f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each tween is followed by a wait about equal to its duration, so the steps play in sequence.
	/// Each flavour overshoots its slot by 12 or 13 units and settles back within 0.05 s. They
	/// arrive right to left at x 251, 125, 0, -125 and -250.
	/// </summary>
	IEnumerator ShelfAnimation () {


		yield return new WaitForSeconds (1.0f);

		TweenPosition.Begin (shelf, 0.25f, new Vector3 (0,148,0)).method = UITweener.Method.Linear;

		yield return new WaitForSeconds (0.28f);

		TweenPosition.Begin (shelf, 0.2f, new Vector3 (0,214,0)).method = UITweener.Method.EaseOut;

		yield return new WaitForSeconds (0.28f);

		TweenPosition.Begin (Flav5, 0.35f, new Vector3 (264,139,0)).method = UITweener.Method.Linear;

		yield return new WaitForSeconds (0.35f);

		TweenPosition.Begin (Flav5, 0.05f, new Vector3 (251,139,0)).method = UITweener.Method.Linear;

		yield return new WaitForSeconds (0.05f);

		TweenPosition.Begin (Flav4, 0.25f, new Vector3 (137,139,0)).method = UITweener.Method.Linear;

		yield return new WaitForSeconds (0.25f);

		TweenPosition.Begin (Flav4, 0.05f, new Vector3 (125,139,0)).method = UITweener.Method.Linear;

		yield return new WaitForSeconds (0.05f);

		TweenPosition.Begin (Flav3, 0.2f, new Vector3 (12,139,0)).method = UITweener.Method.Linear;

		yield return new WaitForSeconds (0.2f);

		TweenPosition.Begin (Flav3, 0.05f, new Vector3 (0,139,0)).method = UITweener.Method.Linear;

		yield return new WaitForSeconds (0.05f);

		TweenPosition.Begin (Flav2, 0.1f, new Vector3 (-113,139,0)).method = UITweener.Method.Linear;

		yield return new WaitForSeconds (0.1f);

		TweenPosition.Begin (Flav2, 0.05f, new Vector3 (-125,139,0)).method = UITweener.Method.Linear;

		yield return new WaitForSeconds (0.05f);

		TweenPosition.Begin (Flav1, 0.05f, new Vector3 (-238,139,0)).method = UITweener.Method.Linear;

		yield return new WaitForSeconds (0.05f);

		TweenPosition.Begin (Flav1, 0.05f, new Vector3 (-250,139,0)).method = UITweener.Method.Linear;

		yield return new WaitForSeconds (0.05f);

		// Reached about 2.78 s after the start of the coroutine (the sum of all waits).
		Flav1.gameObject.tag = "Untagged";
		Flav2.gameObject.tag = "Untagged";
		Flav3.gameObject.tag = "Untagged";
		Flav4.gameObject.tag = "Untagged";
		Flav5.gameObject.tag = "Untagged";

		handHint.GetComponent<UnityEngine.UI.Image> ().enabled = true;
		handHint.GetComponent<TweenPosition> ().enabled = true;
	}

	/// <summary>
	/// The flag is read but never set in this class. Cancelling the invoke on the first true
	/// reading makes this body run only once.
	/// </summary>
	public void TableStuffAnimation () {

		print ("Bool : " + StaticVariables.tableStuffAnimBool);


		if ( StaticVariables.tableStuffAnimBool == true ) {

			CancelInvoke ("TableStuffAnimation");

			tableSugar.GetComponent<TweenPosition> ().enabled = true;
			tableButter.GetComponent<TweenPosition> ().enabled = true;
			tableEgg.GetComponent<TweenPosition> ().enabled = true;
			tableMilk.GetComponent<TweenPosition> ().enabled = true;

			GameObject.Find ("flavourCollider").GetComponent<BoxCollider2D> ().enabled = true;

			StartCoroutine ("EnableHandHint", handHint.gameObject);
		}
	}


	/// <summary>
	/// Tilts the hand 20 degrees, places it at (103, -362) and loops a one-second move to (-62, 74)
	/// in Loop style, so it restarts from the beginning until stopped.
	/// </summary>
	IEnumerator EnableHandHint (GameObject obj) {

		yield return new WaitForSeconds (0.8f);

		handHint.transform.localRotation = Quaternion.Euler (new Vector3(0,0,20));
		handHint.transform.localPosition = new Vector3 (103, -362, 0);

		handHint.GetComponent<UnityEngine.UI.Image> ().enabled = true;
		TweenPosition.Begin (handHint.gameObject, 1.0f, new Vector3 (-62, 74, 0)).style = UITweener.Style.Loop;
	}



}
