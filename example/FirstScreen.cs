// "First Screen": the shelf of five flavours, the table with milk, egg, sugar and butter, the bowl, the
// spoon and the mixer. The jars, the table items, the spoon and the mixer are what a player drags; the
// moving copies, the spoon and the mixer carry the colliders that meet the three drop zones.
using System.Linq;
using UnityEngine;

public static partial class Scenes {

	/// <summary>
	/// The spoon's three moves below share one start point, 700,-151, because Move reads the
	/// current position and the tweens are disabled until a script enables them. The second and
	/// third moves therefore need their own from values.
	/// </summary>
	static void FirstScreen () {
		GameObject shelf = Img ("shelf", 0, 700);
		// This array holds the x,y pairs for the five moving copies. Copy i sits at slots[2*i],
		// slots[2*i+1], so copy 0 is at -250,354 and copy 2 is at 16,356.
		float[] slots = { -250, 354, -109, 356, 16, 356, 146, 356, 274, 356 };
		GameObject[] jars = new GameObject [5], copies = new GameObject [5];
		for (int i = 0; i < 5; i++) {
			// Each jar is a child of the shelf, so its 700,139 is relative to the shelf. All five
			// jars start at that same spot.
			jars [i] = Img ("Flav" + (i + 1), 700, 139, true, shelf);
			jars [i].tag = "NotMove";
			// The copies start hidden. Each gets a 90 by 120 collider and a disabled 0.3 s turn
			// from 0 to 91 degrees.
			copies [i] = Img ("flavour" + (i + 1), slots [2 * i], slots [2 * i + 1], false);
			Box (copies [i], 90, 120);
			Turn (copies [i], 0, 91, 0.3f);
		}

		GameObject tableEgg = TableItem ("table-egg", -700, -128, -325);
		GameObject tableMilk = TableItem ("table-milk", 700, 258, -116);
		GameObject tableSugar = TableItem ("table-sugar", -700, -244, -104);
		GameObject tableButter = TableItem ("table-butter", -700, -231, -235);
		// Each moving copy starts hidden on the final place of its table item. They come in the
		// egg, milk, sugar, butter order that TouchTools and CollisionDetection also receive.
		GameObject[] movingItems = { Img ("movingEgg", -128, -325, false), Img ("movingMilk", 258, -116, false), Img ("movingSugar", -244, -104, false), Img ("movingButter", -231, -235, false) };
		foreach (GameObject item in movingItems)
			Box (item, 60, 80);
		// Only egg, milk and sugar get a turn; the butter copy has none.
		Turn (movingItems [0], 0, 60, 0.2f);
		Turn (movingItems [1], 0, 83.37f, 0.4f);
		Turn (movingItems [2], 0, -50, 0.4f);
		Img ("singleEgg", -128, -325, false);
		// The empty butter starts hidden at the butter's place, with a disabled slide out to x
		// -700.
		Move (Img ("emptyButter", -231, -235, false), -700, -235);
		Img ("flavourAnim", 150, 120, false);
		Img ("eggAnim", 10, 169, false);
		Img ("milkAnim", 60, 120, false);
		Img ("sugarAnim", -100, 120, false);
		Img ("butterAnim", -5, 187, false);

		Move (Img ("bowlShadow", 0, -80), -100, -100);
		Move (Img ("bowl", 0, -20), -100, -40);
		// The layers are created in the order of the string, so layers[0] is flavourPowder and
		// layers[5] is mixedFlavour. The CollisionDetection assignments below depend on this
		// order.
		GameObject[] layers = "flavourPowder milkBowl eggBowl sugarBowl butterBowl mixedFlavour".Split (' ').Select (layer => Img (layer, 0, 0)).ToArray ();
		foreach (GameObject layer in layers)
			Move (layer, -100, -20);

		GameObject spoon = Img ("spoon", 700, -151);
		Img ("spoonHead", 0, -30, true, spoon);
		Box (spoon, 60, 160);
		// This first move runs from 700,-151 to 222,-151. The next two replace their from, or they
		// would also start at 700,-151.
		Move (spoon, 222, -151);
		// Once enabled, the spoon rocks between -140,-8 and -120,-8 every 0.2 s.
		Move (spoon, -120, -8, 0.2f, UITweener.Style.PingPong).from = new Vector3 (-140, -8, 0);
		Move (spoon, -700, 128).from = new Vector3 (-110, 128, 0);
		GameObject mixer = Img ("mixer", 700, -196);
		GameObject[] mixerArray = { Img ("mixer1", 0, 0, false, mixer), Img ("mixer2", 0, 0, false, mixer) };
		Box (mixer, 100, 160);
		Move (mixer, 152, -196);
		// Once enabled, the mixer swings between -83,-30 and -80,-27, 0.05 s each way.
		Move (mixer, -80, -27, 0.05f, UITweener.Style.PingPong).from = new Vector3 (-83, -30, 0);

		GameObject handHint = Img ("handHint", 200, 250, false);
		// Loop jumps back to 200,250 after each second instead of turning back.
		Move (handHint, 100, 250, 1f, UITweener.Style.Loop);
		GameObject arrowHint = Img ("arrowHint", -100, 120, false);
		Move (arrowHint, -100, 90, 0.5f, UITweener.Style.PingPong);

		FirstScript first = Obj ("firstScript").AddComponent<FirstScript> ();
		first.shelf = shelf;
		first.Flav1 = jars [0];
		first.Flav2 = jars [1];
		first.Flav3 = jars [2];
		first.Flav4 = jars [3];
		first.Flav5 = jars [4];
		first.tableSugar = tableSugar;
		first.tableButter = tableButter;
		first.tableEgg = tableEgg;
		first.tableMilk = tableMilk;
		first.handHint = handHint;
		first.arrowHint = arrowHint;

		TouchTools tools = Obj ("touchTools").AddComponent<TouchTools> ();
		tools.tableObjects = new [] { tableEgg, tableMilk, tableSugar, tableButter };
		tools.flavours = copies;
		tools.movingItems = movingItems;
		Button (Img ("home", -280, 520), tools.HomeButtonPressed);

		GameObject spoonFlavour = Img ("spoonFlavour", -100, -20, false);
		// These are drop zones with no image: one by the table, one over the bowl whose collider
		// starts disabled, and one for the mixer.
		GameObject[] zones = { Obj ("flavourTableCollider", 210, -320), Obj ("flavourCollider", 0, 20), Obj ("mixerCollider", -100, -40) };
		Box (zones [0], 200, 120);
		Box (zones [1], 300, 200).enabled = false;
		Box (zones [2], 200, 180);
		// Each zone gets its own CollisionDetection, and all of them hold the same references.
		foreach (GameObject zone in zones) {
			CollisionDetection detection = zone.AddComponent<CollisionDetection> ();
			detection.flavourPowder = layers [0];
			detection.milkBowl = layers [1];
			detection.eggBowl = layers [2];
			detection.sugarBowl = layers [3];
			detection.butterBowl = layers [4];
			detection.mixedFlavour = layers [5];
			detection.spoonFlavour = spoonFlavour;
			detection.milkTable = tableMilk;
			detection.eggTable = tableEgg;
			detection.sugarTable = tableSugar;
			detection.butterTable = tableButter;
			detection.shelfFlavours = jars;
			detection.movingFlavours = copies;
			detection.movingItems = movingItems;
			detection.spoon = spoon;
			detection.mixer = mixer;
			detection.mixerArray = mixerArray;
			detection.handHint = handHint;
			detection.arrowHint = arrowHint;
		}
	}

	// A table item that slides in from x0 to its place, locked until the flow unlocks it.
	static GameObject TableItem (string name, float x0, float x, float y) {
		GameObject item = Img (name, x0, y);
		item.tag = "NotMove";
		// The tween runs from x0,y, where Img placed the item, to x,y. For example, table-milk
		// goes from 700,-116 to 258,-116 once enabled.
		Move (item, x, y);
		return item;
	}
}
