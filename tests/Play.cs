// What every test shares: the game started afresh on the Splash, as the example starts it, the player's
// commands, and a look at what the scripts changed. The tests share static state, so they run one at a time.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class Play : IDisposable {

	readonly StringWriter output = new StringWriter ();
	readonly TextWriter console = Console.Out;

	protected Play () {
		Console.SetOut (output);
		StaticVariables.ResetAllVariables ();
		Host.Start ();
	}

	public void Dispose () {
		Console.SetOut (console);
	}

	// What was printed since the last call.
	protected string Printed () {
		string printed = output.ToString ();
		output.GetStringBuilder ().Clear ();
		return printed;
	}

	protected static void Run (params string[] commands) {
		foreach (string command in commands)
			Host.Run (command);
	}

	// Loads a scene as the previous one leaves it.
	protected static void Load (string scene, int gamePlayNo, int flavour) {
		StaticVariables.gamePlayNo = gamePlayNo;
		StaticVariables.flavourUsed = flavour;
		SceneManager.LoadScene (scene);
		Engine.Frame ();
	}

	protected static GameObject Find (string name) {
		return Engine.objects.First (obj => obj.name == name);
	}

	protected static Image Image (string name) {
		return Find (name).GetComponent<Image> ();
	}

	protected static string At (string name) {
		return Find (name).transform.localPosition.ToString ();
	}
}
