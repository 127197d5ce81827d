// "Second Screen": the bowl pours into the bucket, the cap goes on, and the bucket freezes in the fridge.
using UnityEngine;

public static partial class Scenes {

	static void SecondScreen () {
		GameObject bowlInner = Img ("bowlInner", -600, 220);
		Move (bowlInner, -120, 220, 1f);
		// BowlInner slides in from -600,220 to -120,220 over 1 s. Its tilt to -60 degrees is a
		// separate disabled tween.
		Turn (bowlInner, 0, -60, 0.5f);
		// This is a child of bowlInner, so it moves and tilts with the bowl.
		GameObject flavour = Img ("flavour", 0, 0, false, bowlInner);
		GameObject flavourAnim = Img ("flavourAnim", -60, 60, false);

		GameObject fridge = Img ("fridge", -700, 150);
		// The fridge and its door share the same slide from -700,150 to -150,150.
		Move (fridge, -150, 150);
		GameObject fridgeDoor = Img ("fridgeDoor", -700, 150);
		Move (fridgeDoor, -150, 150);
		GameObject freezeDoor = Img ("freezeDoor", -150, 150);
		GameObject buttonHandle = Img ("buttonHandle", -40, 150);
		buttonHandle.tag = "NotMove";
		GameObject fridgeButton = Img ("fridgeButton", -150, 380);
		GameObject needle = Img ("needle", -60, 380);
		// The needle has two rotation tweens: 20 to -160 degrees over 7 s, and 0 to 20 degrees
		// over 0.5 s.
		Turn (needle, 20, -160, 7f);
		Turn (needle, 0, 20, 0.5f);

		GameObject bucket = Img ("bucket", -120, -150);
		bucket.tag = "NotMove";
		Box (bucket, 200, 200);
		// Its from is replaced, so this move runs from 100,-250 to -150,120. The next move runs
		// from the creation place, -120,-150, to 100,-250.
		Move (bucket, -150, 120, 1f).from = new Vector3 (100, -250, 0);
		Move (bucket, 100, -250, 1f);
		Scale (bucket, 1, 0.6f, 1f);
		GameObject flavourBucket = Img ("flavourBucket", 0, 20, false, bucket);
		// The bucket's contents start empty: fill 0 and scale 0 on x and y.
		flavourBucket.GetComponent<UnityEngine.UI.Image> ().fillAmount = 0;
		flavourBucket.transform.localScale = new Vector3 (0, 0, 1);
		// The cap starts high above the bucket, in the bucket's own space, and slides down to
		// 365,-28.
		GameObject bucketCap = Img ("bucketCap", 365, 700, true, bucket);
		bucketCap.tag = "NotMove";
		Box (bucketCap, 150, 60);
		Move (bucketCap, 365, -28);
		Turn (bucketCap, -10, 10, 0.3f).style = UITweener.Style.PingPong;

		GameObject nextButton = Img ("nextButton", 220, -450, false);
		Scale (nextButton, 1, 1.1f, 0.2f).style = UITweener.Style.PingPong;
		GameObject handHint = Img ("handHint", 150, -300, false);
		Move (handHint, 50, -200, 1f, UITweener.Style.Loop);
		GameObject arrowHint = Img ("arrowHint", 20, 150, false);
		Move (arrowHint, 50, 150, 0.5f, UITweener.Style.PingPong);
		GameObject fridgeHint = Img ("fridgeHint", -150, 450, false);
		Move (fridgeHint, -150, 420, 0.5f, UITweener.Style.PingPong);

		SecondScript second = Obj ("secondScript").AddComponent<SecondScript> ();
		second.bowlInner = bowlInner;
		second.flavour = flavour;
		second.flavourAnim = flavourAnim;
		second.flavourBucket = flavourBucket;

		TouchTools tools = Obj ("touchTools").AddComponent<TouchTools> ();
		tools.bucket = bucket;
		tools.flavourBucket = flavourBucket;
		tools.bucketCap = bucketCap;
		Button (Img ("home", -280, 520), tools.HomeButtonPressed);

		// Here the bucket itself carries CollisionDetection and its fridge references.
		CollisionDetection detection = bucket.AddComponent<CollisionDetection> ();
		detection.fridge = fridge;
		detection.fridgeDoor = fridgeDoor;
		detection.greenLight = Img ("greenLight", -220, 380);
		detection.redLight = Img ("redLight", -80, 380);
		detection.needle = needle;
		detection.bucketCap = bucketCap;
		detection.nextButton = nextButton;
		detection.freezeDoor = freezeDoor;
		detection.handHint = handHint;
		detection.arrowHint = arrowHint;
		detection.fridgeHint = fridgeHint;
		// Taps on the handle and the fridge button are passed to CollisionDetection together with
		// their own RectTransform.
		Button (buttonHandle, () => detection.OnPointerClick ((RectTransform) buttonHandle.transform));
		Button (fridgeButton, () => detection.onFridgeButtonClick ((RectTransform) fridgeButton.transform));
		Button (nextButton, detection.nextButtonPressed);
	}
}
