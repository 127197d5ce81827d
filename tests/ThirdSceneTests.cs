/*
 * Checks the third scene, loaded with gamePlayNo 3 and flavour 4, which is why the cream and bowl
 * sprite names end in 4. Choosing the cone sets categoryNo to 1, choosing the cup sets it to 3,
 * and the cup reuses BucketGameplayObj. The arrays cone, creamAndChips and done are steps played
 * in that order to reach the decorated, finished and last-screen states. Waits add up within a
 * test, and Printed clears output so that assertions see only recent lines.
 */
using UnityEngine;
using Xunit;

public class ThirdSceneTests : Play {

	/// <summary>
	/// The 0.6 seconds let the chosen view appear before any top-bar click.
	/// </summary>
	static readonly string[] cone = { "click coneSelect", "wait 0.6" };
	/// <summary>
	/// topBar1 adds the cream, which is what enables doneButton. topBar2 toggles the chips.
	/// </summary>
	static readonly string[] creamAndChips = { "click topBar1", "click topBar2" };
	/// <summary>
	/// The 2 seconds equal the 0.5 + 1.5 after which the growth test sees nextButton enabled.
	/// </summary>
	static readonly string[] done = { "click doneButton", "wait 2" };

	public ThirdSceneTests () {
		Load ("Third Scene", 3, 4);
	}

	[Fact]
	public void TheChoicesSlideInUnderTheFlavourAndTheFaceTurns () {
		// Nothing has been read since the constructor, so this holds the output of both the Splash
		// start and the scene load.
		string printed = Printed ();
		Assert.Contains ("UnityAds: Initialize", printed);
		Assert.Contains ("AdMob: LoadAd", printed);
		Run ("wait 1.5");
		Assert.Equal ("(-200, -100, 0)", At ("coneSelect"));
		Assert.Equal ("(0, -100, 0)", At ("bucketSelect"));
		Assert.Equal ("(200, -100, 0)", At ("cupSelect"));
		Assert.Equal ("Third Gameplay/Top_Bar/icecream_bowl_4", Image ("panelFlavour").sprite.name);
		// With the earlier 1.5 s, the face tween is checked on at 4.5 s, off at 6.5 s and on again
		// at 10.5 s.
		TweenRotation face = Find ("charFace").GetComponent<TweenRotation> ();
		Run ("wait 3");
		Assert.True (face.enabled);
		Run ("wait 2");
		Assert.False (face.enabled);
		Run ("wait 4");
		Assert.True (face.enabled);
	}

	[Fact]
	public void AConeBringsItsViewAndTheTopBarAndTheAdFallsBack () {
		// Without any wait, categoryNo, the click sound and the ad fallback line are all present
		// at once.
		Run ("click coneSelect");
		Assert.Equal (1, StaticVariables.categoryNo);
		string printed = Printed ();
		Assert.Contains ("sound Sound plays click", printed);
		Assert.Contains ("AlternateAdCall.CallInterstitialAd AdFail", printed);
		Run ("wait 0.6");
		Assert.True (Image ("bg").enabled);
		Assert.True (Image ("charBody1").enabled);
		Assert.True (Find ("ConeGameplayObj").activeSelf);
		Assert.False (Find ("BucketGameplayObj").activeSelf);
		Assert.False (Find ("transparentScreen").activeSelf);
		Run ("wait 1");
		Assert.Equal ("(0, 480, 0)", At ("topBarPanel"));
	}

	[Fact]
	public void TheConeIsDecoratedAndTheDoneButtonWaitsForTheCream () {
		Run (cone);
		// Chips alone leave doneButton hidden until the cream is added, and a second topBar2 click
		// hides the chips again.
		Run ("click topBar2");
		Assert.True (Image ("coneChips").enabled);
		Assert.False (Image ("doneButton").enabled);
		Run ("click topBar1");
		Assert.Equal ("Third Gameplay/Cone_objects/icecream_4", Image ("coneCream").sprite.name);
		Assert.True (Image ("coneCream").enabled);
		Assert.True (Image ("doneButton").enabled);
		Run ("click topBar2");
		Assert.False (Image ("coneChips").enabled);

		// topBar3 opens the side bar and the 0.2 seconds let it slide in. topping1, clicked while
		// the jelly choices are open, shows no topping. After topBar5, topping3 applies and the
		// jelly is kept.
		Run ("click topBar3", "wait 0.2", "click jelly2", "click topping1");
		Assert.Equal ("(230, -123, 0)", At ("sideBar"));
		Assert.Equal ("(0, -236, 0)", At ("cone"));
		Assert.Equal ("Third Gameplay/Cone_objects/jelly_2", Image ("coneJelly").sprite.name);
		Assert.False (Image ("coneTopping").enabled);
		Run ("click topBar5", "click topping3");
		Assert.Equal ("Third Gameplay/Cone_objects/topping/topping_3", Image ("coneTopping").sprite.name);
		Assert.Equal ("Third Gameplay/Cone_objects/jelly_2", Image ("coneJelly").sprite.name);
		Run ("click topBar4", "click topBar6");
		Assert.True (Image ("coneSprinkles").enabled);
		Assert.True (Image ("coneCherry").enabled);
	}

	[Fact]
	public void TheCupIsTheBucketViewWithItsOwnSprites () {
		// The cup uses the bucket view with a cup sprite, and its layers use the bucket_ sprite
		// names.
		Run ("click cupSelect", "wait 0.6");
		Assert.Equal (3, StaticVariables.categoryNo);
		Assert.True (Find ("BucketGameplayObj").activeSelf);
		Assert.True (Image ("charBody2").enabled);
		Assert.Equal ("Third Gameplay/bucket_objects/cup", Image ("bucket").sprite.name);
		Run ("click topBar1", "click topBar3", "wait 0.2", "click jelly2", "click topBar5", "click topping3");
		Assert.Equal ("Third Gameplay/bucket_objects/bucket_ice_4", Image ("bucketCream").sprite.name);
		Assert.Equal ("Third Gameplay/bucket_objects/bucket_jelly_2", Image ("bucketJelly").sprite.name);
		Assert.Equal ("Third Gameplay/bucket_objects/topping/bucket_topping_3", Image ("bucketTopping").sprite.name);
		Assert.Equal ("(-66, -276, 0)", At ("bucket"));
		Run (done);
		// nextButton marks cupDone, moves the view aside and keeps the cup sprite.
		Run ("click nextButton");
		Assert.True (StaticVariables.cupDone);
		Assert.Equal ("(-188, -159, 0)", At ("BucketGameplayObj"));
		Assert.Equal ("Third Gameplay/bucket_objects/cup", Image ("bucket").sprite.name);
	}

	[Fact]
	public void DoneGrowsTheIceCreamAndPulsesTheNextButton () {
		Run (cone);
		Run (creamAndChips);
		// At 0.5 s the shelf and side bar are out of the way. At 2.0 s the cone has grown to 1.3,
		// and at 2.7 s the next button pulses.
		Run ("click doneButton", "wait 0.5");
		Assert.False (Image ("doneButton").enabled);
		Assert.Equal ("(0, 568, 0)", At ("shelf"));
		Assert.Equal ("(519, -123, 0)", At ("sideBar"));
		Run ("wait 1.5");
		Assert.Equal ("(1.3, 1.3, 1)", Find ("cone").transform.localScale.ToString ());
		Assert.Equal (UITweener.Style.PingPong, Find ("cone").GetComponent<TweenPosition> ().style);
		Assert.True (Find ("particles").activeSelf);
		Assert.True (Image ("nextButton").enabled);
		Run ("wait 0.7");
		Assert.True (Find ("nextButton").GetComponent<TweenScale> ().enabled);
	}

	[Fact]
	public void TheLastScreenShowsTheConeSmallAndTheAdFallsBack () {
		Run (cone);
		Run (creamAndChips);
		Run (done);
		// Discards earlier output so that the order check compares only the click and done sounds
		// from nextButton on.
		Printed ();
		Run ("click nextButton");
		Assert.Equal ("(0.43, 0.43, 0.43)", Find ("ConeGameplayObj").transform.localScale.ToString ());
		Assert.Equal ("(-198, -67, 0)", At ("ConeGameplayObj"));
		Assert.True (StaticVariables.coneDone);
		Assert.True (Image ("coneHand").enabled);
		Assert.True (Find ("lastScreenEnable").activeSelf);
		Assert.False (Find ("particles").activeSelf);
		// 5.1 seconds on the last screen reach the eye blink.
		Run ("wait 5.1");
		Assert.True (Image ("eyeClose").enabled);
		string printed = Printed ();
		Assert.True (printed.IndexOf ("plays click") < printed.IndexOf ("plays done"));
		Assert.Contains ("UnityAds: IsReady false", printed);
		Assert.Contains ("AlternateAdCall.CallInterstitialAd AdFail", printed);
	}

	[Fact]
	public void BackRestoresTheBucketView () {
		Run ("click bucketSelect", "wait 0.6");
		Run (creamAndChips);
		Run (done);
		Run ("click nextButton");
		Assert.True (StaticVariables.bucketDone);
		Assert.Equal ("(0.31, 0.31, 0.31)", Find ("BucketGameplayObj").transform.localScale.ToString ());
		Assert.True (Image ("cupHand").enabled);
		// Cleared so that the click sound found later belongs to the back click.
		Printed ();
		Run ("click back");
		Assert.Equal ("(0.85, 0.85, 0.85)", Find ("BucketGameplayObj").transform.localScale.ToString ());
		Assert.Equal ("(0, -15, 0)", At ("BucketGameplayObj"));
		Assert.Equal ("(33, -276, 0)", At ("bucket"));
		Assert.False (Find ("lastScreenEnable").activeSelf);
		Assert.Contains ("sound Sound plays click", Printed ());
	}

	[Fact]
	public void SwipeIsEnabledForHalfASecond () {
		Run ("click swipe");
		// Carriage returns are removed so the ending matches with either newline style. After 0.6
		// seconds the "Dont Swipe" line follows.
		Assert.EndsWith ("Swipe\n", Printed ().Replace ("\r", ""));
		Run ("wait 0.6");
		Assert.Contains ("Dont Swipe", Printed ());
	}

	[Fact]
	public void HomeResetsTheGameAndGoesBackToTheSplash () {
		// Home sets gamePlayNo, flavourUsed and categoryNo to 1 and removes the music at once. The
		// Splash appears only after the 0.1 second wait, and by then it has its own BgSound.
		GameObject music = GameObject.Find ("BgSound");
		Run (cone);
		Run ("click home");
		Assert.Equal (1, StaticVariables.gamePlayNo);
		Assert.Equal (1, StaticVariables.flavourUsed);
		Assert.Equal (1, StaticVariables.categoryNo);
		Assert.Contains ("sound Sound plays click", Printed ());
		Assert.DoesNotContain (music, Engine.objects);
		Run ("wait 0.1");
		Assert.Equal ("Splash", Application.loadedLevelName);
		Assert.NotNull (GameObject.Find ("BgSound"));
	}
}
