/*
 * Checks the second scene by loading it over the started Splash, driving it with timed waits,
 * drags and clicks through Run, and reading back sprites, positions, tags and StaticVariables.
 * Waits add up within a test, so each assertion checks the state at the running total of seconds.
 * The step arrays are ordered pieces of one play-through: freeze expects the cap already on the
 * bucket, and bucketOut expects the bucket frozen, so they must run in the order capOn, freeze,
 * bucketOut.
 */
using UnityEngine;
using Xunit;

public class SecondScreenTests : Play {

	/// <summary>
	/// The 8.5 seconds equal the 3.2 + 5.3 after which the first test sees canBucketCapAnimation
	/// true, so the cap can be dragged; the last 1.5 seconds let it settle at (-3, 47, 0).
	/// </summary>
	static readonly string[] capOn = { "wait 8.5", "drag bucketCap bucket", "wait 1.5" };
	/// <summary>
	/// The final 8 seconds cover the 2 + 6 that the freeze test waits before the red light is on.
	/// </summary>
	static readonly string[] freeze = { "click buttonHandle", "wait 2", "drag bucket fridge", "wait 2", "click fridgeButton", "wait 8" };
	static readonly string[] bucketOut = { "click buttonHandle", "wait 4.4" };

	public SecondScreenTests () {
		// Runs after Play's constructor, so the game has started on the Splash first; flavour 2 is
		// why the expected sprite names end in 2.
		Load ("Second Screen", 2, 2);
	}

	[Fact]
	public void TheBowlPoursIntoTheBucketAndTheCapComesIn () {
		Assert.Equal ("First Gameplay/Grind Animated/2", Image ("flavour").sprite.name);
		Run ("wait 3.2");
		Assert.StartsWith ("Second Gameplay/Bowl to Bucket-Animation/2/", Image ("flavourAnim").sprite.name);
		Run ("wait 5.3");
		Assert.True (Find ("flavour").transform.localScale.y <= 0);
		Assert.Equal (1, Image ("flavourBucket").fillAmount);
		Assert.Equal ("Second Gameplay/Bucket-Animation/2", Image ("flavourBucket").sprite.name);
		Assert.Equal ("Second Gameplay/Bowl to Bucket-Animation/2/12", Image ("flavourAnim").sprite.name);
		Assert.Equal ("(-600, 220, 0)", At ("bowlInner"));
		Assert.True (StaticVariables.canBucketCapAnimation);
		Assert.Equal ("(100, -250, 0)", At ("bucket"));
		Assert.Equal ("(365, -28, 0)", At ("bucketCap"));
		Assert.Equal ("Untagged", Find ("bucketCap").tag);
	}

	[Fact]
	public void TheCapSnapsOnTheBucketAndOneDroppedElsewhereGoesBack () {
		// A cap dropped away from the bucket returns to its start at (365, -28, 0), and
		// canBucketCapBool stays false.
		Run ("wait 8.5", "drag bucketCap 300,300", "wait 0.5");
		Assert.Equal ("(365, -28, 0)", At ("bucketCap"));
		Assert.False (StaticVariables.canBucketCapBool);

		Run ("drag bucketCap bucket", "wait 1.5");
		Assert.Equal ("NotMove", Find ("bucketCap").tag);
		Assert.Equal ("(-3, 47, 0)", At ("bucketCap"));
		Assert.Equal ("Untagged", Find ("buttonHandle").tag);
		Assert.Equal ("(-150, 150, 0)", At ("fridge"));
		Assert.Equal ("(-150, 150, 0)", At ("fridgeDoor"));
		Assert.True (Image ("arrowHint").enabled);
	}

	[Fact]
	public void TheBucketFreezesInTheFridgeButNotOutOfTurn () {
		// The handle is clicked before the cap is on, and the fridge door does not move.
		Run ("wait 8.5", "click buttonHandle", "wait 2");
		Assert.False (StaticVariables.canMoveFridgeDoor);
		Assert.Null (Image ("fridgeDoor").sprite);
		Run ("drag bucketCap bucket", "wait 1.5");

		// fridgeButton is clicked before the bucket is in the fridge; limitButtonClick is still
		// expected to be false afterwards.
		Run ("click buttonHandle", "click fridgeButton", "wait 2");
		Assert.False (StaticVariables.limitButtonClick);
		Assert.Equal ("Second Gameplay/fridge-Door-5", Image ("fridgeDoor").sprite.name);
		Assert.True (Image ("handHint").enabled);
		Assert.Equal ("Untagged", Find ("bucket").tag);
		Run ("drag bucket fridge", "wait 2");
		Assert.Equal ("(-150, 120, 0)", At ("bucket"));
		Assert.Equal ("Second Gameplay/fridge-Door-1", Image ("fridgeDoor").sprite.name);
		Assert.True (Image ("fridgeHint").enabled);

		Run ("click fridgeButton", "wait 2");
		Assert.Equal ("Second Gameplay/green-light-on", Image ("greenLight").sprite.name);
		Assert.Null (Image ("redLight").sprite);
		Run ("wait 6");
		Assert.True (Image ("freezeDoor").canvasRenderer.GetAlpha () >= 1);
		Assert.Equal ("Second Gameplay/red-light-on", Image ("redLight").sprite.name);
		Assert.True (Image ("arrowHint").enabled);

		Run (bucketOut);
		Assert.Equal ("(100, -250, 0)", At ("bucket"));
		Assert.False (Image ("freezeDoor").enabled);
		Assert.True (Image ("nextButton").enabled);
		Assert.True (Find ("nextButton").GetComponent<TweenScale> ().enabled);
	}

	[Fact]
	public void NextLoadsTheThirdScene () {
		// Chains the three pieces in their required order; the 0.1 second wait gives the scene
		// load a frame.
		Run (capOn);
		Run (freeze);
		Run (bucketOut);
		Run ("click nextButton", "wait 0.1");
		Assert.Equal (3, StaticVariables.gamePlayNo);
		Assert.Contains ("sound Sound plays click", Printed ());
		Assert.Equal ("Third Scene", Application.loadedLevelName);
	}
}
