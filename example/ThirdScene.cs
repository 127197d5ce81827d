// "Third Scene": choose a cone, a bucket or a cup, decorate the ice cream, and show it on the last screen.
using System.Linq;
using UnityEngine;

public static partial class Scenes {

	static void ThirdScene () {
		ThirdScript third = Obj ("thirdScript").AddComponent<ThirdScript> ();
		third.bg = Img ("bg", 0, 0, false);
		third.charBody1 = Img ("charBody1", 0, -300, false);
		third.charBody2 = Img ("charBody2", 0, -300, false);
		third.charFace = Img ("charFace", 0, -150);
		// Once enabled, the face tilts between -8 and 8 degrees, half a second each way.
		Turn (third.charFace, -8, 8, 0.5f).style = UITweener.Style.PingPong;
		third.eyeClose = Img ("eyeClose", 0, -140, false);
		third.transparentScreen = Img ("transparentScreen", 0, 0);
		// These are plain objects with no Image.
		third.easy = Obj ("easy");
		third.cream = Obj ("cream");

		// Category 1 is the cone, 2 the bucket and 3 the cup; each choice passes its number to
		// onButtonClick.
		third.coneSelect = Choice ("coneSelect", -200, 1, third);
		third.bucketSelect = Choice ("bucketSelect", 0, 2, third);
		third.cupSelect = Choice ("cupSelect", 200, 3, third);

		third.topBarPanel = Img ("topBarPanel", 0, 700);
		Move (third.topBarPanel, 0, 480);
		third.panelFlavour = Img ("panelFlavour", -250, 0, true, third.topBarPanel);
		third.TopBar = new GameObject [6];
		for (int i = 0; i < 6; i++) {
			// A fresh copy is made on each pass because the loop's i is a single variable, so
			// lambdas capturing it would all see 6 when clicked.
			int item = i + 1;
			// x = 80*item - 280 spaces the six items 80 apart, from item 1 at -200 to item 6 at
			// 200, relative to topBarPanel.
			third.TopBar [i] = Img ("topBar" + item, 80 * item - 280, 0, true, third.topBarPanel);
			Button (third.TopBar [i], () => third.TopBarClicked (item));
		}
		third.shelf = Img ("shelf", 0, 480);
		Move (third.shelf, 0, 568);

		third.sideBar = Img ("sideBar", 519, -123);
		third.sideBarJelly = Obj ("sideBarJelly", 0, 0, third.sideBar);
		third.sideBarTopping = Obj ("sideBarTopping", 0, 0, third.sideBar);
		third.sideBarJellyItems = SideBarItems ("jelly", third.sideBarJelly, third);
		third.sideBarToppingItems = SideBarItems ("topping", third.sideBarTopping, third);
		// The bucket side bars start inactive, unlike the jelly and topping ones.
		third.sideBarJellyBucket = Obj ("sideBarJellyBucket", 0, 0, third.sideBar);
		third.sideBarToppingBucket = Obj ("sideBarToppingBucket", 0, 0, third.sideBar);
		third.sideBarJellyBucket.SetActive (false);
		third.sideBarToppingBucket.SetActive (false);

		third.ConeGameplayObj = Obj ("ConeGameplayObj", -44, 0);
		// Once its tweens are enabled, the cone moves up 49 units and grows to 1.3 times its size.
		// Its six toppings are hidden children, so they move and scale with it.
		third.cone = Img ("cone", 53, -236, true, third.ConeGameplayObj);
		Move (third.cone, 53, -187);
		Scale (third.cone, 1, 1.3f);
		third.coneCream = Img ("coneCream", 0, 150, false, third.cone);
		third.coneTopping = Img ("coneTopping", 0, 230, false, third.cone);
		third.coneJelly = Img ("coneJelly", 0, 200, false, third.cone);
		third.coneChips = Img ("coneChips", 0, 180, false, third.cone);
		third.coneSprinkles = Img ("coneSprinkles", 0, 190, false, third.cone);
		third.coneCherry = Img ("coneCherry", 0, 260, false, third.cone);
		// The whole cone set stays inactive until chosen; the bucket and cup sets below do the
		// same.
		third.ConeGameplayObj.SetActive (false);

		third.BucketGameplayObj = Obj ("BucketGameplayObj", 0, -15);
		// The 0.85 scale on the parent shrinks the bucket and all its toppings.
		third.BucketGameplayObj.transform.localScale = new Vector3 (0.85f, 0.85f, 0.85f);
		third.bucket = Img ("bucket", 33, -276, true, third.BucketGameplayObj);
		Move (third.bucket, 13, -267);
		Scale (third.bucket, 1, 1.3f);
		third.bucketCream = Img ("bucketCream", 0, 120, false, third.bucket);
		third.bucketTopping = Img ("bucketTopping", 0, 200, false, third.bucket);
		third.bucketJelly = Img ("bucketJelly", 0, 170, false, third.bucket);
		third.bucketChips = Img ("bucketChips", 0, 150, false, third.bucket);
		third.bucketSprinkles = Img ("bucketSprinkles", 0, 160, false, third.bucket);
		third.bucketCherry = Img ("bucketCherry", 0, 230, false, third.bucket);
		third.BucketGameplayObj.SetActive (false);
		// The cup set is an empty object here.
		third.CupGameplayObj = Obj ("CupGameplayObj");
		third.CupGameplayObj.SetActive (false);

		third.coneHand = Img ("coneHand", -198, -250, false);
		third.cupHand = Img ("cupHand", -188, -300, false);
		third.doneButton = Img ("doneButton", 250, 330, false);
		Button (third.doneButton, () => third.DoneButtonPressed ((RectTransform) third.doneButton.transform));
		third.nextButton = Img ("nextButton", 250, -450, false);
		Scale (third.nextButton, 1, 1.1f, 0.2f).style = UITweener.Style.PingPong;
		Button (third.nextButton, third.LastScreen);
		third.particles = Obj ("particles");
		third.particles.SetActive (false);
		third.lastScreenEnable = Img ("lastScreenEnable", 0, 0);
		// Back is a child of lastScreenEnable, so deactivating that parent on the next line hides
		// the button with it.
		Button (Img ("back", -280, 440, true, third.lastScreenEnable), third.backButtonPressed);
		third.lastScreenEnable.SetActive (false);
		Button (Img ("swipe", 0, 0), third.EnableSwipe);

		TouchTools tools = Obj ("touchTools").AddComponent<TouchTools> ();
		Button (Img ("home", -280, 520), tools.HomeButtonPressed);
	}

	// A container to choose, sliding in from below.
	static GameObject Choice (string name, float x, int category, ThirdScript third) {
		// The choice starts off screen at y -800 and rises to -100 once its tween is enabled.
		GameObject choice = Img (name, x, -800);
		Move (choice, x, -100);
		Button (choice, () => third.onButtonClick (category));
		return choice;
	}

	// The items of a side bar, each calling SideBarClicked with its number.
	static GameObject[] SideBarItems (string name, GameObject bar, ThirdScript third) {
		// Range(1, 5) gives 1 to 5. ToArray builds the items now, since Select alone would create
		// new objects on every pass over the result.
		return Enumerable.Range (1, 5).Select (i => {
			// y = 200 - 100*i puts item 1 at 100 and item 5 at -300 within the bar.
			GameObject item = Img (name + i, 0, 200 - 100 * i, true, bar);
			// The lambda's own i is fixed per item, so each button sends its own number.
			Button (item, () => third.SideBarClicked (i));
			return item;
		}).ToArray ();
	}
}
