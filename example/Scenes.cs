// The game's scenes, built in code when the loader asks for one: an object for each name that the scripts
// use, with the components that they look up, the tags that the flow expects and the scripts with their
// fields set, as the Unity editor would have them. There is no art: images are blank.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes {

	public static void Build (string name) {
		Host.buttons.Clear ();
		Obj ("Main Camera").AddComponent<Camera> ();
		GameObject sound = Obj ("Sound");
		sound.AddComponent<AudioSource> ();
		sound.AddComponent<AudioScript> ().clips = "click doorOpens doorCloses mixer done milk clip6 spoon egg".Split (' ').Select (clip => new AudioClip { name = clip }).ToArray ();
		if (name == "Splash")
			Splash ();
		else if (name == "First Screen")
			FirstScreen ();
		else if (name == "Second Screen")
			SecondScreen ();
		else if (name == "Third Scene")
			ThirdScene ();
	}

	static void Splash () {
		GameObject bgSound = Obj ("BgSound");
		bgSound.AddComponent<AudioSource> ();
		bgSound.AddComponent<DontDestroy> ();

		GameObject van = Img ("van", -700, -150);
		Move (van, -120, -150, 0.7f);
		Scale (van, 1.1f, 1f, 0.5f).method = UITweener.Method.BounceIn;
		Scale (van, 0.6f, 1.1f, 0.7f);
		GameObject play = Img ("play", 250, -180);
		play.transform.localScale = new Vector3 (0, 0, 0);
		GameObject rateUs = Img ("rateUs", -600, 300);
		Move (rateUs, -400, 300);
		Turn (rateUs, -360, 0);
		GameObject moreApps = Img ("moreApps", 600, 300);
		Move (moreApps, 400, 300);
		Turn (moreApps, 360, 0);
		GameObject privacy = Img ("privacy", 420, -400);

		SplashSvript splash = Obj ("splash").AddComponent<SplashSvript> ();
		splash.eyeClose = Img ("eyeClose", -120, -110, false);
		splash.play = play;
		splash.rateUs = rateUs;
		splash.moreApps = moreApps;
		splash.van = van;
		Button (play, splash.playClicked);
		Button (rateUs, splash.rateUsClicked);
		Button (moreApps, splash.moreClicked);
		Button (privacy, splash.PrivacyPolicy);
	}

	static GameObject Obj (string name, float x = 0, float y = 0, GameObject parent = null) {
		GameObject obj = new GameObject (name);
		obj.transform.SetParent (parent?.transform);
		obj.transform.localPosition = new Vector3 (x, y, 0);
		return obj;
	}

	// An object with an image, shown or hidden.
	static GameObject Img (string name, float x, float y, bool shown = true, GameObject parent = null) {
		GameObject obj = Obj (name, x, y, parent);
		obj.AddComponent<Image> ().enabled = shown;
		return obj;
	}

	static void Button (GameObject obj, Action press) {
		Host.buttons [obj.name] = press;
	}

	// Tweens set up in the editor, waiting for the scripts to enable them.
	static T Tween<T> (GameObject obj, Vector3 from, Vector3 to, float duration) where T : UITweener, new () {
		T tween = obj.AddComponent<T> ();
		tween.from = from;
		tween.to = to;
		tween.duration = duration;
		tween.enabled = false;
		return tween;
	}

	// From where obj stands to x,y.
	static TweenPosition Move (GameObject obj, float x, float y, float duration = 0.5f, UITweener.Style style = UITweener.Style.Once) {
		TweenPosition tween = Tween<TweenPosition> (obj, obj.transform.localPosition, new Vector3 (x, y, 0), duration);
		tween.style = style;
		return tween;
	}

	static TweenScale Scale (GameObject obj, float from, float to, float duration = 0.5f) {
		return Tween<TweenScale> (obj, new Vector3 (from, from, 1), new Vector3 (to, to, 1), duration);
	}

	static TweenRotation Turn (GameObject obj, float from, float to, float duration = 0.5f) {
		return Tween<TweenRotation> (obj, new Vector3 (0, 0, from), new Vector3 (0, 0, to), duration);
	}

	static BoxCollider2D Box (GameObject obj, float width, float height) {
		BoxCollider2D box = obj.AddComponent<BoxCollider2D> ();
		box.size = new Vector3 (width, height, 0);
		return box;
	}
}
