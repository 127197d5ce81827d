// The host example: plays Unity's part for the game's scripts on the stand-in engine in stubs/. It loads
// "Splash", has each scene built in code (Scenes) when the loader asks, runs the frames, and turns typed
// commands, one a line from standard input or a file, into the calls that Unity would make:
//   wait SECONDS       let that much game time pass, frame by frame
//   click NAME         tap the button NAME (what the scene's Button would call)
//   drag NAME TARGET   press on NAME, move the finger to TARGET (an object's name, or x,y), lift
//   show NAME          print NAME's state
//   scene              print the loaded scene's name
// When the input ends the game quits.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host {

	// What each button of the loaded scene calls; its builder fills it.
	public static readonly Dictionary<string, Action> buttons = new Dictionary<string, Action> ();

	public static void Main (string[] args) {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Start ();
		TextReader input = args.Length > 0 ? File.OpenText (args [0]) : Console.In;
		for (string line; (line = input.ReadLine ()) != null;)
			Run (line);
		Engine.Quit ();
	}

	public static void Start () {
		Engine.Reset ();
		SceneManager.sceneBuilder = Scenes.Build;
		SceneManager.LoadScene ("Splash");
		Engine.Frame ();
	}

	// A script's exception is logged, as Unity's event system does, and the game goes on.
	public static void Run (string line) {
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words [0].StartsWith ("#"))
			return;
		Console.WriteLine ("> " + line);
		try {
			Command (words);
		} catch (Exception e) {
			Debug.LogException (e);
		}
	}

	static void Command (string[] words) {
		if (words [0] == "wait" && words.Length == 2)
			Wait (float.Parse (words [1], CultureInfo.InvariantCulture));
		else if (words [0] == "click" && words.Length == 2)
			Click (words [1]);
		else if (words [0] == "drag" && words.Length == 3)
			Drag (words [1], words [2]);
		else if (words [0] == "show" && words.Length == 2)
			Show (words [1]);
		else if (words [0] == "scene")
			Console.WriteLine (Application.loadedLevelName);
		else
			Console.WriteLine ("commands: wait SECONDS, click NAME, drag NAME TARGET, show NAME, scene");
	}

	public static void Wait (float seconds) {
		for (int frame = 0; frame < Math.Round (seconds / Engine.frameTime); frame++)
			Engine.Frame ();
	}

	// A tap reaches a button only where it shows.
	static void Click (string name) {
		GameObject button = GameObject.Find (name);
		if (button == null || !buttons.ContainsKey (name) || button.GetComponent<Image> ()?.enabled == false) {
			Console.WriteLine ("no button to tap at " + name);
			return;
		}
		buttons [name] ();
		Engine.Frame ();
	}

	static void Drag (string name, string target) {
		GameObject obj = GameObject.Find (name);
		GameObject place = GameObject.Find (target);
		string[] xy = target.Split (',');
		TouchTools tools = UnityEngine.Object.FindObjectOfType<TouchTools> ();
		if (obj == null || tools == null || place == null && xy.Length != 2) {
			Console.WriteLine ("nothing to drag from " + name + " to " + target);
			return;
		}
		Vector3 from = obj.transform.position;
		Vector3 to = place != null ? place.transform.position : new Vector3 (float.Parse (xy [0], CultureInfo.InvariantCulture), float.Parse (xy [1], CultureInfo.InvariantCulture), 0);
		RectTransform image = (RectTransform) obj.transform;
		Input.mousePosition = from;
		tools.BeginDrag (image);
		for (int step = 1; step <= 10; step++) {
			Input.mousePosition = Vector3.Lerp (from, to, step / 10f);
			tools.Drag (image);
			Engine.Frame ();
		}
		tools.EndDrag (image);
		Engine.Frame ();
	}

	static void Show (string name) {
		GameObject obj = Engine.objects.FirstOrDefault (found => found.name == name);
		if (obj == null) {
			Console.WriteLine ("no object " + name);
			return;
		}
		Transform place = obj.transform;
		string state = name + ": " + (obj.activeInHierarchy ? "active" : "inactive") + ", tag " + obj.tag + ", at " + place.localPosition + ", rotation " + place.localRotation.eulerAngles + ", scale " + place.localScale;
		Image image = obj.GetComponent<Image> ();
		if (image != null)
			state += ", image " + (image.enabled ? "on " : "off ") + (image.sprite?.name ?? "-") + ", alpha " + image.canvasRenderer.GetAlpha () + ", fill " + image.fillAmount;
		string[] playing = obj.GetComponents<MonoBehaviour> ().Where (tween => (tween is UITweener || tween is iTween) && tween.enabled).Select (tween => tween.GetType ().Name).ToArray ();
		Console.WriteLine (state + (playing.Length > 0 ? ", playing " + string.Join (" ", playing) : ""));
	}
}
