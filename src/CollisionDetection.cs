/*
 * Drives the first two cooking screens, chosen by StaticVariables.gamePlayNo. In screen 1,
 * dropping dragged items onto named trigger colliders starts chains of coroutines; these play
 * sprite frames, fade ingredient layers into the bowl and then unlock the next item. In screen 2,
 * placing the cap on the bucket and clicking the fridge handle and button run the fridge open,
 * close, freeze timer and pull-back sequence. Progress lives in StaticVariables flags, set once
 * here so a step does not repeat, and in the NotMove tag, which is handed from item to item so
 * ingredients unlock in the order flavour, milk, egg, sugar, butter. Each coroutine ends by
 * starting the next by name, so the steps follow fixed delays.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class CollisionDetection : MonoBehaviour {

	/// <summary>
	/// Sound player, looked up in Start by the object name "Sound"; each audioClipSound call passes
	/// a clip index.
	/// </summary>
	AudioScript SoundPlay;
	/// <summary>
	/// This and the next four bowl layers (milk, egg, sugar, butter) are hidden in Start for screen
	/// 1. Each one's alpha is set to 0 when its ingredient lands, then raised step by step to 1.
	/// SpoonImagesAnimation hides all five again once stirring begins.
	/// </summary>
	public GameObject flavourPowder;
	public GameObject milkBowl;
	public GameObject eggBowl;
	public GameObject sugarBowl;
	public GameObject butterBowl;
	/// <summary>
	/// Mixed batter layer. Its sprite is chosen from the flavour number when the jar reaches the
	/// table, it starts fully transparent, and StopMixerAnim raises it by 0.005 per call until it
	/// reaches 1, which ends mixing.
	/// </summary>
	public GameObject mixedFlavour;
	public GameObject spoonFlavour;
	/// <summary>
	/// Table-side ingredient items. Each keeps NotMove until the previous ingredient finishes. Milk
	/// and sugar slide away again by reversing their TweenPosition in MoveOutFirstScreenTools.
	/// </summary>
	public GameObject milkTable;
	public GameObject eggTable;
	public GameObject sugarTable;
	public GameObject butterTable;

	/// <summary>
	/// Indexed by StaticVariables.flavourUsed - 1, so flavour numbers are 1-based: flavour 3 uses
	/// element 2. shelfFlavours holds the shelf jars; movingFlavours holds the tilted copies shown
	/// over the bowl after pouring.
	/// </summary>
	public GameObject[] shelfFlavours;
	public GameObject[] movingFlavours;
	/// <summary>
	/// Copies shown after each pour, ordered egg (0), milk (1), sugar (2), butter (3), matching the
	/// hide and show calls in their animation coroutines.
	/// </summary>
	public GameObject[] movingItems;
	public GameObject fridge;
	public GameObject fridgeDoor;
	/// <summary>
	/// Fridge panel parts. The green light turns on and the needle's second TweenRotation starts
	/// when the fridge button is clicked. The needle's first TweenRotation starts after
	/// StartTimer's delay, and the red light turns on when TimerStop fires.
	/// </summary>
	public GameObject greenLight;
	public GameObject redLight;
	public GameObject needle;
	public GameObject bucketCap;
	public GameObject nextButton;

	/// <summary>
	/// Frost overlay on the fridge: made transparent in Start for screen 2, faded in by
	/// FreezeDoorOpacity while the timer runs, and hidden when the bucket is pulled back.
	/// </summary>
	public GameObject freezeDoor;
	public GameObject spoon;
	public GameObject mixer;
	/// <summary>
	/// Two mixer frames that MixerAnimation alternates, one visible at a time.
	/// </summary>
	public GameObject[] mixerArray;

	/// <summary>
	/// Pointing hints, moved, rotated and looped between steps toward the next target; each step's
	/// trigger disables them first.
	/// </summary>
	public GameObject handHint;
	public GameObject arrowHint;
	public GameObject fridgeHint;

	/// <summary>
	/// Sets up the starting look of whichever screen is loaded. Screen 1 needs its bowl layers
	/// hidden and the batter at alpha 0 so the later fades start from nothing.
	/// </summary>
	void Start () {
		SoundPlay = GameObject.Find ("Sound").GetComponent<AudioScript> ();

		if (StaticVariables.gamePlayNo == 1) { 
			flavourPowder.GetComponent<Image> ().enabled = false;
			eggBowl.GetComponent<Image> ().enabled = false;
			milkBowl.GetComponent<Image> ().enabled = false;
			sugarBowl.GetComponent<Image> ().enabled = false;
			butterBowl.GetComponent<Image> ().enabled = false;

			// CrossFadeAlpha with zero duration sets alpha at once. The Image stays enabled, so
			// later fades through the same call become visible.
			mixedFlavour.GetComponent<Image> ().CrossFadeAlpha (0f, 0f, true);

		}

		else if (StaticVariables.gamePlayNo == 2) {
			freezeDoor.GetComponent<Image> ().CrossFadeAlpha (0f, 0f, true);
		}
			

	}

	/// <summary>
	/// Screen 2 only. Waits for canDoorClose, which is set outside this class, and uses
	/// canDoorCloseRepeat as a latch so the close animation starts once rather than every frame.
	/// </summary>
	void Update () {
		if (StaticVariables.gamePlayNo == 2) {
			if (StaticVariables.canDoorClose == true && StaticVariables.canDoorCloseRepeat == false) {
				StaticVariables.canDoorCloseRepeat = true;
				StartCoroutine ("DoorCloseAnimation", fridgeDoor.gameObject);
			}
		}

	}


	/// <summary>
	/// This component sits on several trigger objects: gameObject.name tells which one received the
	/// drop, and collider.name tells which item was dropped. Only the pairs below react. Each is
	/// guarded by a once-only flag or by iTween.Count being 0, so an item still being moved by
	/// iTween does not count.
	/// </summary>
	void OnTriggerEnter2D(Collider2D collider)	{

		if (StaticVariables.gamePlayNo == 1) {
			if (collider.name == "flavour1" || collider.name == "flavour2" || collider.name == "flavour3" || collider.name == "flavour4" || collider.name == "flavour5")
			{
				// First flavour step: the jar is dropped on the table. It is locked, redrawn at
				// table position (221,-517) and unlocked again 0.5 s later by EnableFlavourTag.
				// Only then is the pouring collider switched on, so the pour cannot come before
				// the table step.
				if (gameObject.name == "flavourTableCollider" && StaticVariables.flavourTableColliderBool == false)
				{
					handHint.GetComponent<Image>().enabled = false;
					handHint.GetComponent<TweenPosition>().enabled = false;

					StaticVariables.isFlavourSelect = false;
					// Picks the batter sprite for the chosen flavour; flavourUsed 2 loads "First
					// Gameplay/Grind Animated/2".
					mixedFlavour.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Grind Animated/"+StaticVariables.flavourUsed);
					shelfFlavours[StaticVariables.flavourUsed-1].tag = "NotMove";
					StaticVariables.flavourTableColliderBool = true;

					// The dragged item is hidden and the shelf jar is shown at the table spot in
					// its place.
					collider.GetComponent<Image>().enabled = false;

					shelfFlavours[StaticVariables.flavourUsed-1].transform.localPosition = new Vector3(221,-517,0);
					shelfFlavours[StaticVariables.flavourUsed-1].GetComponent<Image>().enabled = true;

					StaticVariables.tableStuffAnimBool = true;

					StartCoroutine("EnableFlavourTag", shelfFlavours[StaticVariables.flavourUsed-1].gameObject);
		
					GameObject.Find("flavourCollider").GetComponent<BoxCollider2D>().enabled = true;
				}
				else if (gameObject.name == "flavourCollider" && StaticVariables.flavourPouringColliderBool == false)
				{
					// Second flavour step: the jar is dropped over the bowl. All five shelf jars
					// get NotMove, so no other flavour can be picked once pouring begins.
					StaticVariables.flavourPouringColliderBool = true;
					StaticVariables.flavourFinshed = true;

					handHint.GetComponent<Image>().enabled = false;
					handHint.GetComponent<TweenPosition>().enabled = false;

					GameObject.Find("Flav1").tag = "NotMove";
					GameObject.Find("Flav2").tag = "NotMove";
					GameObject.Find("Flav3").tag = "NotMove";
					GameObject.Find("Flav4").tag = "NotMove";
					GameObject.Find("Flav5").tag = "NotMove";

					// The powder sprite name repeats the flavour number, so flavour 4 gives "4-4".
					// Alpha is zeroed before the layer is enabled, so it does not appear at full
					// opacity before PowderFlavourEnable fades it in.
					flavourPowder.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Bowl-ingredients/"+StaticVariables.flavourUsed+"-"+StaticVariables.flavourUsed);
					flavourPowder.GetComponent<Image>().CrossFadeAlpha (0f, 0f, true);
					flavourPowder.GetComponent<Image>().enabled = true;


					// Snaps the jar to the pouring spot above the bowl before FlavourRotation
					// tilts it.
					collider.gameObject.transform.localPosition = new Vector3(216,90,0);
					collider.gameObject.transform.localScale = new Vector3(1.03f,1.03f,1.03f);
					StartCoroutine ("FlavourRotation", collider.gameObject);



				}
			}
			else if (collider.name == "movingEgg")
			{
				// Egg, milk, sugar and butter share one pattern: set the once-only flag, lock the
				// table item, hide the hint, start the pour coroutine, and zero the bowl layer's
				// alpha before enabling it.
				if (gameObject.name == "flavourCollider" && StaticVariables.eggBool == false && iTween.Count(collider.gameObject)<=0)
				{
					StaticVariables.eggBool = true;
					
					eggTable.tag = "NotMove";

					handHint.GetComponent<Image>().enabled = false;
					handHint.GetComponent<TweenPosition>().enabled = false;
					
					StartCoroutine ("EggRotation", collider.gameObject);
					
					eggBowl.GetComponent<Image>().CrossFadeAlpha (0f, 0f, true);
					eggBowl.GetComponent<Image>().enabled = true;
				}
			}
			else if (collider.name == "movingMilk")
			{
				if (gameObject.name == "flavourCollider" && StaticVariables.milkBool == false && iTween.Count(collider.gameObject) <= 0)
				{
					StaticVariables.milkBool = true;

					milkTable.tag = "NotMove";

					handHint.GetComponent<Image>().enabled = false;
					handHint.GetComponent<TweenPosition>().enabled = false;

					// Milk is snapped to its pour point and tilted right away by its
					// TweenRotation; MilkRotation then waits 0.4 s before swapping in the frame
					// animation.
					collider.gameObject.transform.localPosition = new Vector3(89,93,0);
					collider.gameObject.GetComponent<TweenRotation>().enabled = true;

					StartCoroutine ("MilkRotation", collider.gameObject);

					milkBowl.GetComponent<Image>().CrossFadeAlpha (0f, 0f, true);
					milkBowl.GetComponent<Image>().enabled = true;

				}
			}
			else if (collider.name == "movingSugar")
			{
				if (gameObject.name == "flavourCollider" && StaticVariables.sugarBool == false && iTween.Count(collider.gameObject) <= 0)
				{
					StaticVariables.sugarBool = true;

					sugarTable.tag = "NotMove";

					handHint.GetComponent<Image>().enabled = false;
					handHint.GetComponent<TweenPosition>().enabled = false;

					collider.gameObject.transform.localPosition = new Vector3(-125,117,0);
					
					StartCoroutine ("SugarRotation", collider.gameObject);

					sugarBowl.GetComponent<Image>().CrossFadeAlpha (0f, 0f, true);
					sugarBowl.GetComponent<Image>().enabled = true;
				}
			}
			else if (collider.name == "movingButter")
			{
				if (gameObject.name == "flavourCollider" && StaticVariables.butterBool == false && iTween.Count(collider.gameObject) <= 0)
				{
					StaticVariables.butterBool = true;

					butterTable.tag = "NotMove";

					handHint.GetComponent<Image>().enabled = false;
					handHint.GetComponent<TweenPosition>().enabled = false;

					collider.gameObject.transform.localPosition = new Vector3(-5,187,0);
					
					// Butter plays its frames on the separate butterAnim object, not on the
					// dropped item.
					StartCoroutine ("ButterAnimation", GameObject.Find("butterAnim").gameObject);

					butterBowl.GetComponent<Image>().CrossFadeAlpha (0f, 0f, true);
					butterBowl.GetComponent<Image>().enabled = true;
				}
			}
			else if (collider.name == "spoon")
			{
				// Spoon dropped on the mixer area. It is locked, placed, set upright with its
				// child offset, has its Image hidden, and has its second TweenPosition (index 1)
				// started while SpoonImagesAnimation shows the stirring frames. The index depends
				// on the order of components on the spoon object.
				if (gameObject.name == "mixerCollider" && iTween.Count(collider.gameObject) <= 0)
				{
					arrowHint.GetComponent<Image>().enabled = false;
					arrowHint.GetComponent<TweenPosition>().enabled = false;

					collider.gameObject.tag = "NotMove";
					collider.transform.localPosition = new Vector3(-140,-8,0);
					collider.transform.GetChild(0).localPosition = new Vector3(0,-44,0);
					collider.transform.localRotation = Quaternion.Euler(0,0,0);
					collider.GetComponent<Image>().enabled = false;
					collider.GetComponents<TweenPosition>()[1].enabled = true;

					StartCoroutine("SpoonImagesAnimation");


				}
			}
			else if (collider.name == "mixer")
			{
				// Mixer dropped on the mixer area. After placing it, this plays clip 3 and flips
				// the mixer frames every 0.2 s through MixerAnimation. That call also drives the
				// batter fade until StopMixerAnim cancels it.
				if (gameObject.name == "mixerCollider" && iTween.Count(collider.gameObject) <= 0)
				{
					arrowHint.GetComponent<Image>().enabled = false;
					arrowHint.GetComponent<TweenPosition>().enabled = false;

					collider.gameObject.tag = "NotMove";
					collider.transform.localPosition = new Vector3(-83,-30,0);
					collider.transform.localRotation = Quaternion.Euler(0,0,0);
					collider.GetComponent<Image>().enabled = false;
					collider.GetComponents<TweenPosition>()[1].enabled = true;

					SoundPlay.audioClipSound(3);
					print ("jackc");
					InvokeRepeating("MixerAnimation", 0.2f, 0.2f);
				}
			}

		}

		else if (StaticVariables.gamePlayNo == 2) {


			// Screen 2: cap dropped on the bucket. Locks the cap, levels it and tweens it to
			// (-3,47) over 0.25 s. Then it clears the handle's tag so OnPointerClick accepts it,
			// and slides the fridge in.
			if (collider.name == "bucketCap" && gameObject.name == "bucket")
			{
				if (StaticVariables.canBucketCapBool == false)
				{
					StaticVariables.canBucketCapBool = true;
					
					collider.tag = "NotMove";
					collider.transform.localRotation = Quaternion.Euler(0,0,0.307f);
					
					TweenPosition.Begin (collider.gameObject, 0.25f, new Vector3 (-3, 47, 0)).method = UITweener.Method.Linear;

					GameObject.Find("buttonHandle").tag = "Untagged";

					StartCoroutine("FridgeBoxAnimation", fridge.gameObject);
				}
			}
		}
	}


	/// <summary>
	/// Waits for the jar to settle at the pour spot, tilts it, then hands off to the powder frames.
	/// </summary>
	IEnumerator FlavourRotation(GameObject obj)
	{
		yield return new WaitForSeconds (0.3f);
		obj.GetComponent<TweenRotation>().enabled = true;
		StartCoroutine ("FlavourAnimation", GameObject.Find("flavourAnim").gameObject);
	}

	/// <summary>
	/// Hides the jar, shows flavourAnim and plays frames 1-11 of the flavour's powder set, 0.05 s
	/// apart, while PowderFlavourEnable fades the powder in. A 0.5 s repeat starts first and a 0.1
	/// s repeat is added after the last frame, so the fade speeds up. CancelInvoke by name stops
	/// both.
	/// </summary>
	IEnumerator FlavourAnimation(GameObject obj)
	{
		yield return new WaitForSeconds (0.3f);

		GameObject.Find("flavour"+StaticVariables.flavourUsed).GetComponent<Image>().enabled = false;
		GameObject.Find("flavourAnim").GetComponent<Image>().enabled = true;
		InvokeRepeating("PowderFlavourEnable", 0.5f, 0.5f);

		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Powder-Animation/"+StaticVariables.flavourUsed+"/1");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Powder-Animation/"+StaticVariables.flavourUsed+"/2");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Powder-Animation/"+StaticVariables.flavourUsed+"/3");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Powder-Animation/"+StaticVariables.flavourUsed+"/4");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Powder-Animation/"+StaticVariables.flavourUsed+"/5");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Powder-Animation/"+StaticVariables.flavourUsed+"/6");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Powder-Animation/"+StaticVariables.flavourUsed+"/7");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Powder-Animation/"+StaticVariables.flavourUsed+"/8");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Powder-Animation/"+StaticVariables.flavourUsed+"/9");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Powder-Animation/"+StaticVariables.flavourUsed+"/10");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Powder-Animation/"+StaticVariables.flavourUsed+"/11");
		InvokeRepeating("PowderFlavourEnable", 0.1f, 0.1f);
	}

	/// <summary>
	/// Each call adds 0.12 to the shared powder opacity and applies it at once; from 0 it reaches
	/// 1.08 on the ninth call. At that point it stops repeating, hides the pour frames, shows the
	/// tilted jar copy at (221,86) and turns it back upright by reversing its TweenRotation.
	/// </summary>
	public void PowderFlavourEnable()
	{
		StaticVariables.powderOpacity +=  0.12f;
		flavourPowder.GetComponent<Image>().CrossFadeAlpha (StaticVariables.powderOpacity, 0f, true);
		if (StaticVariables.powderOpacity >= 1)
		{
			CancelInvoke("PowderFlavourEnable");
			GameObject.Find("flavourAnim").GetComponent<Image>().enabled = false;
			movingFlavours[StaticVariables.flavourUsed-1].GetComponent<Image>().enabled = true;

			movingFlavours[StaticVariables.flavourUsed-1].transform.localRotation = Quaternion.Euler(0,0,91);
			movingFlavours[StaticVariables.flavourUsed-1].transform.localPosition = new Vector3(221,86,0);
			movingFlavours[StaticVariables.flavourUsed-1].transform.localScale = new Vector3(0.98f,0.98f,0.98f);
			movingFlavours[StaticVariables.flavourUsed-1].GetComponent<TweenRotation>().PlayReverse();
			movingFlavours[StaticVariables.flavourUsed-1].GetComponent<TweenRotation>().duration = 0.5f;


			StartCoroutine("FlavourDone", movingFlavours[StaticVariables.flavourUsed-1].gameObject);


		}
	}

	/// <summary>
	/// Moves the jar copy down to (221,-269) over 0.25 s and shrinks it toward shelf size.
	/// </summary>
	IEnumerator FlavourDone(GameObject obj)
	{
		yield return new WaitForSeconds (0.5f);
		TweenPosition.Begin (obj.gameObject, 0.25f, new Vector3 (221, -269, 0)).method = UITweener.Method.Linear;
		obj.gameObject.transform.localScale = new Vector3(0.87f,0.87f,0.87f);
		StartCoroutine("ResetFlavourImages", obj.gameObject);
	}

	/// <summary>
	/// Waits for that 0.25 s move, then restarts the hand hint on a looping path, swaps the copy
	/// for the shelf jar and hands the unlock to EnableMilkTag.
	/// </summary>
	IEnumerator ResetFlavourImages(GameObject obj)
	{
		yield return new WaitForSeconds (0.25f);
		handHint.transform.localPosition = new Vector3(241,-233,0);
		handHint.transform.localRotation = Quaternion.Euler(0,0,90);
		handHint.GetComponent<Image>().enabled = true;
		TweenPosition.Begin (handHint.gameObject, 1f, new Vector3 (38, 34, 0)).style = UITweener.Style.Loop;
		shelfFlavours[StaticVariables.flavourUsed-1].GetComponent<Image>().enabled = true;
		obj.GetComponent<Image>().enabled = false;

		StartCoroutine("EnableMilkTag", shelfFlavours[StaticVariables.flavourUsed-1].gameObject);
	}

	/// <summary>
	/// One second later the jar is locked and the milk table item unlocked, which makes milk the
	/// only next step.
	/// </summary>
	IEnumerator EnableMilkTag(GameObject obj)
	{
		yield return new WaitForSeconds (1f);
		obj.transform.tag = "NotMove";
		milkTable.tag = "Untagged";

	}

	/// <summary>
	/// Unlocks the jar on the table after 0.5 s so it can be dragged to the bowl.
	/// </summary>
	IEnumerator EnableFlavourTag(GameObject obj)
	{
		yield return new WaitForSeconds (0.5f);
		obj.transform.tag = "Untagged";
	}

		

	/// <summary>
	/// Moves the egg to (10,169) over 0.15 s while it tilts; EggRotationFinished then swaps it for
	/// the eggAnim frames.
	/// </summary>
	IEnumerator EggRotation(GameObject obj)
	{
		yield return new WaitForSeconds (0.2f);
		TweenPosition.Begin (obj.gameObject, 0.15f, new Vector3 (10,169,0)).method = UITweener.Method.Linear;
		obj.GetComponent<TweenRotation>().enabled = true;

		StartCoroutine("EggRotationFinished", obj.gameObject);
	}

	IEnumerator EggRotationFinished(GameObject obj)
	{
		yield return new WaitForSeconds (0.2f);
		movingItems[0].gameObject.GetComponent<Image>().enabled = false;
		GameObject.Find("eggAnim").GetComponent<Image>().enabled = true;

		StartCoroutine("EggAnimation", GameObject.Find("eggAnim").gameObject);
	}

	/// <summary>
	/// Plays egg frames 1-12, 0.05 s apart, with sound 8. It starts the bowl fade on the last frame
	/// and hides the frames 0.15 s later.
	/// </summary>
	IEnumerator EggAnimation(GameObject obj)
	{
		yield return new WaitForSeconds (0.1f);
		SoundPlay.audioClipSound(8);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Egg/1");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Egg/2");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Egg/3");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Egg/4");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Egg/5");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Egg/6");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Egg/7");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Egg/8");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Egg/9");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Egg/10");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Egg/11");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Egg/12");
		InvokeRepeating("EggBowlEnable", 0.1f, 0.1f);
		yield return new WaitForSeconds (0.15f);
		obj.GetComponent<Image>().enabled = false;


	}

	/// <summary>
	/// Adds 0.1 per 0.1 s tick, so the egg layer is opaque after about ten ticks. Then
	/// EnableSugarTag is queued and the repeat cancelled.
	/// </summary>
	public void EggBowlEnable()
	{
		StaticVariables.eggBowlOpacity +=  0.1f;
		eggBowl.GetComponent<Image>().CrossFadeAlpha (StaticVariables.eggBowlOpacity, 0f, true);
		if (StaticVariables.eggBowlOpacity >= 1)
		{
			StartCoroutine("EnableSugarTag", eggTable.gameObject);
			CancelInvoke("EggBowlEnable");


		}
	}

	/// <summary>
	/// After 1 s, moves the hand hint to a new looping path, locks the egg item and unlocks sugar.
	/// </summary>
	IEnumerator EnableSugarTag(GameObject obj)
	{
		yield return new WaitForSeconds (1f);
		handHint.transform.localPosition = new Vector3(-180,-112,0);
		handHint.transform.localRotation = Quaternion.Euler(0,0,150);
		handHint.GetComponent<Image>().enabled = true;
		TweenPosition.Begin (handHint.gameObject, 1f, new Vector3 (79, 69, 0)).style = UITweener.Style.Loop;
		obj.transform.tag = "NotMove";
		sugarTable.tag = "Untagged";
	}

	/// <summary>
	/// Hides the tilted milk item after 0.4 s and starts the milk frames in its place.
	/// </summary>
	IEnumerator MilkRotation(GameObject obj)
	{
		yield return new WaitForSeconds (0.4f);
		obj.gameObject.GetComponent<Image>().enabled = false;
		GameObject.Find("milkAnim").GetComponent<Image>().enabled = true;
		StartCoroutine("MilkAnimation", GameObject.Find("milkAnim").gameObject);
	}

	/// <summary>
	/// Plays nine milk frames with sound 5 and starts the bowl fade on the last one. 0.3 s later it
	/// shows the milk copy in its tilted pose, at (84.4,93.7) rotated 83.37 degrees, ready to
	/// return.
	/// </summary>
	IEnumerator MilkAnimation(GameObject obj)
	{
		yield return new WaitForSeconds (0.1f);
		SoundPlay.audioClipSound(5);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Milk/1");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Milk/2");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Milk/3");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Milk/4");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Milk/5");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Milk/6");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Milk/7");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Milk/8");
		yield return new WaitForSeconds (0.05f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Milk/9");

		InvokeRepeating("MilkBowlEnable", 0.1f, 0.1f);
		yield return new WaitForSeconds (0.3f);

		movingItems[1].gameObject.transform.localPosition = new Vector3(84.4f,93.7f,0);
		movingItems[1].gameObject.transform.localRotation = Quaternion.Euler(0,0,83.37f);
		movingItems[1].GetComponent<Image>().enabled = true;
		obj.GetComponent<Image>().enabled = false;

	}

	/// <summary>
	/// Same 0.1 step as the egg fade. Once opaque, it tilts the milk copy back by reversing its
	/// TweenRotation, and MilkDone sends it home 0.53 s later.
	/// </summary>
	public void MilkBowlEnable()
	{
		StaticVariables.milkBowlOpacity +=  0.1f;
		milkBowl.GetComponent<Image>().CrossFadeAlpha (StaticVariables.milkBowlOpacity, 0f, true);
		if (StaticVariables.milkBowlOpacity >= 1)
		{

			movingItems[1].GetComponent<TweenRotation>().PlayReverse();
			CancelInvoke("MilkBowlEnable");
			StartCoroutine("MilkDone", movingItems[1].gameObject);


		}
	}

	/// <summary>
	/// Tweens the milk copy to (258,-116) over 0.25 s; ResetMilkImages waits those 0.25 s before
	/// swapping it for the table item.
	/// </summary>
	IEnumerator MilkDone(GameObject obj)
	{
		yield return new WaitForSeconds (0.53f);
		TweenPosition.Begin (obj.gameObject, 0.25f, new Vector3 (258, -116, 0)).method = UITweener.Method.Linear;
		StartCoroutine("ResetMilkImages", obj.gameObject);
	}

	IEnumerator ResetMilkImages(GameObject obj)
	{
		yield return new WaitForSeconds (0.25f);
		handHint.transform.localPosition = new Vector3(-27,-361,0);
		handHint.transform.localRotation = Quaternion.Euler(0,0,-200);
		handHint.GetComponent<Image>().enabled = true;
		TweenPosition.Begin (handHint.gameObject, 1f, new Vector3 (89, 61, 0)).style = UITweener.Style.Loop;
		milkTable.GetComponent<Image>().enabled = true;
		obj.GetComponent<Image>().enabled = false;

		StartCoroutine("EnableEggTag", milkTable.gameObject);
	}

	/// <summary>
	/// Locks milk and unlocks the egg after 1 s.
	/// </summary>
	IEnumerator EnableEggTag(GameObject obj)
	{
		yield return new WaitForSeconds (1f);
		obj.transform.tag = "NotMove";
		eggTable.tag = "Untagged";

	}

	/// <summary>
	/// Waits 0.7 s, tilts the sugar for 0.4 s, then swaps it for the sugarAnim frames.
	/// </summary>
	IEnumerator SugarRotation(GameObject obj)
	{
		yield return new WaitForSeconds (0.7f);
		obj.gameObject.GetComponent<TweenRotation>().enabled = true;
		yield return new WaitForSeconds (0.4f);
		obj.gameObject.GetComponent<Image>().enabled = false;
		GameObject.Find("sugarAnim").GetComponent<Image>().enabled = true;
		StartCoroutine("SugarAnimation", GameObject.Find("sugarAnim").gameObject);
	}

	/// <summary>
	/// Plays five frames 0.03 s apart, then starts SugarBowlEnable as its own coroutine. Meanwhile
	/// this one shows the sugar copy at (-117,122), rotated -50 degrees, 0.1 s later.
	/// </summary>
	IEnumerator SugarAnimation(GameObject obj)
	{
		yield return new WaitForSeconds (0.1f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Sugar/1");
		yield return new WaitForSeconds (0.03f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Sugar/2");
		yield return new WaitForSeconds (0.03f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Sugar/3");
		yield return new WaitForSeconds (0.03f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Sugar/4");
		yield return new WaitForSeconds (0.03f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Sugar/5");


		StartCoroutine("SugarBowlEnable");
		yield return new WaitForSeconds (0.1f);
		movingItems[2].gameObject.transform.localPosition = new Vector3(-117,122,0);
		movingItems[2].gameObject.transform.localRotation = Quaternion.Euler(0,0,-50f);
		print ("Moving : "+movingItems[2].name);
		print ("Obj : "+obj.name);
		movingItems[2].GetComponent<Image>().enabled = true;
		obj.GetComponent<Image>().enabled = false;
		print ("End Sugar");

	}

	/// <summary>
	/// Loops every 0.1 s, adding 0.1 to the sugar opacity until it reaches 1. The pass that crosses
	/// 1 also reverses the copy's tilt and starts SugarDone, and then the loop ends. If the opacity
	/// is already 1 or more on entry, the loop body never runs.
	/// </summary>
	IEnumerator SugarBowlEnable()
	{
		yield return new WaitForSeconds (0.1f);
		print ("In sugar");

		print ("Sugar Opacity  : "+StaticVariables.sugarBowlOpacity);
		while (StaticVariables.sugarBowlOpacity < 1)
		{
			StaticVariables.sugarBowlOpacity +=  0.1f;
			sugarBowl.GetComponent<Image>().CrossFadeAlpha (StaticVariables.sugarBowlOpacity, 0f, true);
			if (StaticVariables.sugarBowlOpacity >= 1)
			{
				print ("SugarDone");
				movingItems[2].GetComponent<TweenRotation>().PlayReverse();
				StartCoroutine("SugarDone", movingItems[2].gameObject);
			}
			yield return new WaitForSeconds (0.1f);
		}


	}

	/// <summary>
	/// Sends the sugar copy to (-244,-104) over 0.25 s.
	/// </summary>
	IEnumerator SugarDone(GameObject obj)
	{
		yield return new WaitForSeconds (0.53f);
		TweenPosition.Begin (obj.gameObject, 0.25f, new Vector3 (-244, -104, 0)).method = UITweener.Method.Linear;
		StartCoroutine("ResetSugarImages", obj.gameObject);
	}


	/// <summary>
	/// Moves the hint to its next looping path and restores the table sugar item; EnableButterTag
	/// then unlocks butter.
	/// </summary>
	IEnumerator ResetSugarImages(GameObject obj)
	{
		yield return new WaitForSeconds (0.25f);
		handHint.transform.localPosition = new Vector3(-118,-275,0);
		handHint.GetComponent<Image>().enabled = true;
		TweenPosition.Begin (handHint.gameObject, 1f, new Vector3 (68, 78, 0)).style = UITweener.Style.Loop;
		sugarTable.GetComponent<Image>().enabled = true;
		obj.GetComponent<Image>().enabled = false;

		StartCoroutine("EnableButterTag", sugarTable.gameObject);
	}

	IEnumerator EnableButterTag(GameObject obj)
	{
		yield return new WaitForSeconds (1f);
		obj.transform.tag = "NotMove";
		butterTable.tag = "Untagged";
		
	}

	/// <summary>
	/// Shows butterAnim, hides the butter copy and plays 17 frames 0.1 s apart. It starts
	/// ButterEnable on the last frame and hides the frames 0.15 s later.
	/// </summary>
	IEnumerator ButterAnimation(GameObject obj)
	{

		yield return new WaitForSeconds (0.5f);
		obj.GetComponent<Image>().enabled = true;

		movingItems[3].gameObject.GetComponent<Image>().enabled = false;

		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Butter/1");
		yield return new WaitForSeconds (0.1f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Butter/2");
		yield return new WaitForSeconds (0.1f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Butter/3");
		yield return new WaitForSeconds (0.1f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Butter/4");
		yield return new WaitForSeconds (0.1f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Butter/5");
		yield return new WaitForSeconds (0.1f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Butter/6");
		yield return new WaitForSeconds (0.1f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Butter/7");
		yield return new WaitForSeconds (0.1f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Butter/8");
		yield return new WaitForSeconds (0.1f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Butter/9");
		yield return new WaitForSeconds (0.1f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Butter/10");
		yield return new WaitForSeconds (0.1f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Butter/11");
		yield return new WaitForSeconds (0.1f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Butter/12");
		yield return new WaitForSeconds (0.1f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Butter/13");
		yield return new WaitForSeconds (0.1f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Butter/14");
		yield return new WaitForSeconds (0.1f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Butter/15");
		yield return new WaitForSeconds (0.1f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Butter/16");
		yield return new WaitForSeconds (0.1f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("First Gameplay/Animations/Butter/17");
		InvokeRepeating("ButterEnable", 0.1f, 0.1f);
		
		yield return new WaitForSeconds (0.15f);
		obj.GetComponent<Image>().enabled = false;
	}

	/// <summary>
	/// Adds 0.12 per 0.1 s tick, so from 0 the layer is opaque after nine ticks. Butter is the last
	/// ingredient, so reaching 1 starts clearing the table.
	/// </summary>
	public void ButterEnable()
	{
		StaticVariables.butterBowlOpacity +=  0.12f;
		butterBowl.GetComponent<Image>().CrossFadeAlpha (StaticVariables.butterBowlOpacity, 0f, true);
		if (StaticVariables.butterBowlOpacity >= 1)
		{
			StartCoroutine("MoveOutFirstScreenTools");
			CancelInvoke("ButterEnable");
			
		}
	}

	/// <summary>
	/// After 1 s, slides milk and sugar back by reversing their tweens, starts the empty butter
	/// dish tween, and moves the egg and the shelf jar off to the sides.
	/// </summary>
	IEnumerator MoveOutFirstScreenTools()
	{
		yield return new WaitForSeconds (1f);
		milkTable.GetComponent<TweenPosition>().PlayReverse();
		sugarTable.GetComponent<TweenPosition>().PlayReverse();
		GameObject.Find("emptyButter").GetComponent<TweenPosition>().enabled = true;
		TweenPosition.Begin (GameObject.Find("singleEgg").gameObject, 0.25f, new Vector3 (-576, -334, 0)).method = UITweener.Method.Linear;
		
		TweenPosition.Begin (shelfFlavours[StaticVariables.flavourUsed-1].gameObject, 0.25f, new Vector3 (665, -517, 0)).method = UITweener.Method.Linear;
		
		StartCoroutine("MoveBowl", GameObject.Find("bowlShadow"));
	}

	/// <summary>
	/// Starts the tweens of the bowl, its shadow and all six bowl layers in the same frame so they
	/// travel together, then brings in the spoon.
	/// </summary>
	IEnumerator MoveBowl(GameObject obj)
	{
		yield return new WaitForSeconds (1f);
		GameObject.Find("bowlShadow").GetComponent<TweenPosition>().enabled = true;
		GameObject.Find("bowl").GetComponent<TweenPosition>().enabled = true;

		flavourPowder.GetComponent<TweenPosition>().enabled = true;
		milkBowl.GetComponent<TweenPosition>().enabled = true;
		eggBowl.GetComponent<TweenPosition>().enabled = true;
		sugarBowl.GetComponent<TweenPosition>().enabled = true;
		butterBowl.GetComponent<TweenPosition>().enabled = true;

		mixedFlavour.GetComponent<TweenPosition>().enabled = true;

		StartCoroutine("MoveInSpoonMachine", spoon.gameObject);
	}

	/// <summary>
	/// Starts the spoon's first TweenPosition (index 0) and shows the arrow hint 1 s later.
	/// </summary>
	IEnumerator MoveInSpoonMachine(GameObject obj)
	{
		yield return new WaitForSeconds (0.5f);
		obj.GetComponents<TweenPosition>()[0].enabled = true;
		yield return new WaitForSeconds (1f);
		arrowHint.GetComponent<Image>().enabled = true;
	}

	/// <summary>
	/// Runs once, guarded by spoonAnimationBool. Hides the five ingredient layers and plays
	/// spoonFlavour frames 2-6, 0.5 s apart. Then it stops the stirring tween (index 1), shows the
	/// spoon, moves it with iTween to (-110,128) and starts its third tween (index 2). The waits
	/// add up to 6.1 s before the mixer comes in.
	/// </summary>
	IEnumerator SpoonImagesAnimation()
	{
		yield return new WaitForSeconds (0.5f);
		print ("adi123");
		if (StaticVariables.spoonAnimationBool == false) {
			StaticVariables.spoonAnimationBool = true;

			SoundPlay.audioClipSound(7);

			flavourPowder.GetComponent<Image>().enabled = false;
            milkBowl.GetComponent<Image>().enabled = false;
            eggBowl.GetComponent<Image>().enabled = false;
            sugarBowl.GetComponent<Image>().enabled = false;
            butterBowl.GetComponent<Image>().enabled = false;




			spoonFlavour.GetComponent<Image>().enabled = true;

			spoonFlavour.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("First Gameplay/Spoon-Animation/" + StaticVariables.flavourUsed + "/2");
			yield return new WaitForSeconds (0.5f);
			spoonFlavour.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("First Gameplay/Spoon-Animation/" + StaticVariables.flavourUsed + "/3");
			yield return new WaitForSeconds (0.5f);
			spoonFlavour.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("First Gameplay/Spoon-Animation/" + StaticVariables.flavourUsed + "/4");
			yield return new WaitForSeconds (0.5f);
			spoonFlavour.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("First Gameplay/Spoon-Animation/" + StaticVariables.flavourUsed + "/5");
			yield return new WaitForSeconds (0.5f);
			spoonFlavour.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("First Gameplay/Spoon-Animation/" + StaticVariables.flavourUsed + "/6");
			yield return new WaitForSeconds (0.5f);

			spoon.GetComponents<TweenPosition>()[1].enabled = false;
			yield return new WaitForSeconds (1f);
			spoon.GetComponent<Image>().enabled = true;
			spoon.transform.GetChild(0).GetComponent<Image>().enabled = false;
			yield return new WaitForSeconds (0.3f);
			iTween.MoveTo(spoon.gameObject, iTween.Hash ("position", new Vector3(-110,128,0), "time", 0.25, "islocal", true));
			yield return new WaitForSeconds (1f);
			spoon.GetComponents<TweenPosition>()[2].enabled = true;
			yield return new WaitForSeconds (0.8f);

			StartCoroutine ("MoveInMixerMachine", mixer.gameObject);


	
		}
	}

	/// <summary>
	/// Starts the mixer's first tween (index 0), then shows a looping arrow hint 1 s later.
	/// </summary>
	IEnumerator MoveInMixerMachine(GameObject obj)
	{
		yield return new WaitForSeconds (0.5f);
		obj.GetComponents<TweenPosition>()[0].enabled = true;
		yield return new WaitForSeconds (1f);
		arrowHint.GetComponent<Image>().enabled = true;
		arrowHint.GetComponent<TweenPosition>().enabled = true;
		StartCoroutine("DisableTweenPos", obj.gameObject);
	}

	IEnumerator DisableTweenPos(GameObject obj)
	{
		yield return new WaitForSeconds (1f);
	}

	/// <summary>
	/// Loads the second screen 1 s after mixing ends and sets gamePlayNo to 2.
	/// Application.LoadLevel completes after this frame, so the assignment still runs before the
	/// new scene starts.
	/// </summary>
	IEnumerator ReplaceScene()
	{
		yield return new WaitForSeconds (1f);

		
		if (StaticVariables.gamePlayNo == 1) {
			Application.LoadLevel ("Second Screen");
			StaticVariables.gamePlayNo = 2;
		}
		
	}

	/// <summary>
	/// Handles clicks on the handle. The first click, while canMoveFridgeDoor is false, opens the
	/// door. After the timer sets canMoveFridgeDoor2, a later click pulls the bucket back and
	/// clears that flag so it runs once. A handle tagged NotMove is ignored until the cap lands on
	/// the bucket.
	/// </summary>
	public void OnPointerClick(RectTransform image)
	{
		if (image.name == "buttonHandle" && image.tag != "NotMove" && StaticVariables.canMoveFridgeDoor == false) {
			StaticVariables.canMoveFridgeDoor = true;
			arrowHint.GetComponent<Image>().enabled = false;
			arrowHint.GetComponent<TweenPosition>().enabled = false;

			StartCoroutine ("FridgeDoorOpen", fridgeDoor.gameObject);
		}

		else if (image.name == "buttonHandle" && image.tag != "NotMove" && StaticVariables.canMoveFridgeDoor2 == true) {
			StaticVariables.cannotMoveFridgeDoor2 = true;
			StaticVariables.canMoveFridgeDoor2 = false;

			arrowHint.GetComponent<Image>().enabled = false;
			arrowHint.GetComponent<TweenPosition>().enabled = false;
			StartCoroutine ("PullBackBucket", GameObject.Find ("bucket"));
		}
	}

	/// <summary>
	/// Plays door frames 2-5 with sound 1, shows the bucket hint the first time only, and unlocks
	/// the bucket. PullBackBucket reuses it for the second opening, when bucketHintBool keeps the
	/// hint hidden.
	/// </summary>
	IEnumerator FridgeDoorOpen(GameObject obj)
	{
		yield return new WaitForSeconds (0.5f);
		SoundPlay.audioClipSound(1);
		print ("SoundTest1");
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("Second Gameplay/fridge-Door-2");
		yield return new WaitForSeconds (0.1f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("Second Gameplay/fridge-Door-3");
		yield return new WaitForSeconds (0.1f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("Second Gameplay/fridge-Door-4");
		yield return new WaitForSeconds (0.1f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("Second Gameplay/fridge-Door-5");
		yield return new WaitForSeconds (1f);

		if (StaticVariables.bucketHintBool == false)
		{
			StaticVariables.bucketHintBool = true;
			handHint.GetComponent<Image>().enabled = true;
			handHint.GetComponent<TweenPosition>().enabled = true;
		}

		GameObject.Find("bucket").tag = "Untagged";



	}

	/// <summary>
	/// Plays the door frames in reverse, 4 down to 1, with sound 2. 0.5 s after closing, it shows
	/// the fridge button hint and enables the button.
	/// </summary>
	IEnumerator DoorCloseAnimation(GameObject obj)
	{
		yield return new WaitForSeconds (1f);

		handHint.GetComponent<Image>().enabled = false;
		handHint.GetComponent<TweenPosition>().enabled = false;

		SoundPlay.audioClipSound(2);
		print ("SoundTest2");
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("Second Gameplay/fridge-Door-4");
		yield return new WaitForSeconds (0.1f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("Second Gameplay/fridge-Door-3");
		yield return new WaitForSeconds (0.1f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("Second Gameplay/fridge-Door-2");
		yield return new WaitForSeconds (0.1f);
		obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("Second Gameplay/fridge-Door-1");
		yield return new WaitForSeconds (0.5f);

		fridgeHint.GetComponent<Image>().enabled = true;
		fridgeHint.GetComponent<TweenPosition>().enabled = true;
		StaticVariables.canFridgeButtonClick = true;
	}

	/// <summary>
	/// Runs once: it needs canFridgeButtonClick from DoorCloseAnimation and then latches
	/// limitButtonClick. It turns the green light on and starts the needle's second TweenRotation
	/// (index 1).
	/// </summary>
	public void onFridgeButtonClick(RectTransform image)
	{

		if (StaticVariables.canFridgeButtonClick == true && StaticVariables.limitButtonClick == false) {

			StaticVariables.limitButtonClick = true;
			fridgeHint.GetComponent<Image>().enabled = false;
			fridgeHint.GetComponent<TweenPosition>().enabled = false;

			greenLight.GetComponent<Image>().sprite = Resources.Load<Sprite>("Second Gameplay/green-light-on");

			needle.GetComponents<TweenRotation>()[1].enabled = true;

			StartCoroutine("StartTimer", needle.gameObject);
		}
	}



	/// <summary>
	/// After 0.7 s, starts the freeze fade at 0.1 per 0.5 s, about 5 s to opaque, and the needle's
	/// first TweenRotation. TimerStop fires 7.1 s later.
	/// </summary>
	IEnumerator StartTimer(GameObject obj)
	{
		yield return new WaitForSeconds (0.7f);
		InvokeRepeating ("FreezeDoorOpacity", 0.5f, 0.5f);


		obj.GetComponents<TweenRotation>()[0].enabled = true;


		StartCoroutine("TimerStop", obj.gameObject);
	}

	/// <summary>
	/// Ends the timer: green off, red on, arrow hint back, and the flags that let a handle click
	/// pull the bucket.
	/// </summary>
	IEnumerator TimerStop(GameObject obj)
	{
		yield return new WaitForSeconds (7.1f);

		greenLight.GetComponent<Image>().sprite = Resources.Load<Sprite>("Second Gameplay/green-light");
		redLight.GetComponent<Image>().sprite = Resources.Load<Sprite>("Second Gameplay/red-light-on");

		arrowHint.GetComponent<Image>().enabled = true;
		arrowHint.GetComponent<TweenPosition>().enabled = true;
		print ("6333");
		StaticVariables.canMoveFridgeDoor2 = true;
		StaticVariables.canMoveBucket2 = true;
	}


	/// <summary>
	/// Starts the fridge and door slide-in tweens together, then shows the arrow hint 0.4 s later.
	/// </summary>
	IEnumerator FridgeBoxAnimation(GameObject obj)
	{
		yield return new WaitForSeconds (0.5f);
		fridge.GetComponent<TweenPosition>().enabled = true;
		fridgeDoor.GetComponent<TweenPosition>().enabled = true;
		yield return new WaitForSeconds (0.4f);
		arrowHint.GetComponent<Image>().enabled = true;
	}

	/// <summary>
	/// Reopens the door and drops the frost overlay 0.35 s in. 1.2 s later it reverses the bucket
	/// tween, stops the cap's tween and shows the Next button pulsing.
	/// </summary>
	IEnumerator PullBackBucket(GameObject obj)
	{
		yield return new WaitForSeconds (0.5f);
		StartCoroutine ("FridgeDoorOpen", fridgeDoor.gameObject);

		yield return new WaitForSeconds (0.35f);
		freezeDoor.GetComponent<Image>().enabled = false;
		yield return new WaitForSeconds (1.2f);
		GameObject.Find("bucket").GetComponent<TweenPosition>().PlayReverse();
		GameObject.Find("bucketCap").GetComponent<TweenPosition>().enabled = false;
		nextButton.GetComponent<Image>().enabled = true;
		StartCoroutine("NextButtonAnimation1", nextButton.gameObject);
	}

	/// <summary>
	/// NextButtonAnimation1 and 2 start each other in turn: the scale tween stays off for 0.9 s,
	/// then runs for 0.39 s, and this repeats while this object lives.
	/// </summary>
	IEnumerator NextButtonAnimation1(GameObject obj)
	{
		yield return new WaitForSeconds (0.9f);
		obj.GetComponent<TweenScale>().enabled = true;
		StartCoroutine("NextButtonAnimation2", obj.gameObject);

	}


	IEnumerator NextButtonAnimation2(GameObject obj)
	{

		yield return new WaitForSeconds (0.39f);
		obj.GetComponent<TweenScale>().enabled = false;
		StartCoroutine("NextButtonAnimation1", obj.gameObject);
		
	}

	/// <summary>
	/// Raises the freeze opacity by 0.1 each call and stops repeating at 1.
	/// </summary>
	public void FreezeDoorOpacity()
	{
		StaticVariables.freezeOpacity +=  0.1f;
		freezeDoor.GetComponent<Image>().CrossFadeAlpha (StaticVariables.freezeOpacity, 0f, true);
		if (StaticVariables.freezeOpacity >= 1)
		{
			CancelInvoke("FreezeDoorOpacity");
		}
	}

	/// <summary>
	/// Called every 0.2 s from the mixer drop. It flips which of the two mixer frames is visible,
	/// and while mixerBool is false it starts a StopMixerAnim on each tick.
	/// </summary>
	public void MixerAnimation()
	{
		if (mixerArray[0].GetComponent<Image>().enabled == true)
		{
			mixerArray[1].GetComponent<Image>().enabled = true;
			mixerArray[0].GetComponent<Image>().enabled = false;
		}
		else
		{
			mixerArray[1].GetComponent<Image>().enabled = false;
			mixerArray[0].GetComponent<Image>().enabled = true;
		}

		if (StaticVariables.mixerBool == false)
		{
			print ("aaa");
			StartCoroutine("StopMixerAnim");

		}



	}

	/// <summary>
	/// Each run adds 0.005 to the batter opacity, so about 200 runs reach 1, roughly 40 s at one
	/// run per 0.2 s tick. Only the first run, through mixerAnimBool, also cycles spoon frames 2-6
	/// three times, 0.5 s apart (7.5 s). A run that finds opacity at 1 ends mixing and loads the
	/// next screen.
	/// </summary>
	IEnumerator StopMixerAnim()
	{
		yield return new WaitForSeconds (0.1f);
		StaticVariables.mixFlavourOpacity +=  0.005f;
		mixedFlavour.GetComponent<Image>().CrossFadeAlpha (StaticVariables.mixFlavourOpacity, 0f, true);

		if (StaticVariables.mixerAnimBool == false)
		{
			StaticVariables.mixerAnimBool = true;
		spoonFlavour.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("First Gameplay/Spoon-Animation/" + StaticVariables.flavourUsed + "/2");
			yield return new WaitForSeconds (0.5f);
			spoonFlavour.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("First Gameplay/Spoon-Animation/" + StaticVariables.flavourUsed + "/3");
			yield return new WaitForSeconds (0.5f);
			spoonFlavour.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("First Gameplay/Spoon-Animation/" + StaticVariables.flavourUsed + "/4");
			yield return new WaitForSeconds (0.5f);
			spoonFlavour.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("First Gameplay/Spoon-Animation/" + StaticVariables.flavourUsed + "/5");
			yield return new WaitForSeconds (0.5f);
			spoonFlavour.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("First Gameplay/Spoon-Animation/" + StaticVariables.flavourUsed + "/6");
			yield return new WaitForSeconds (0.5f);
			spoonFlavour.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("First Gameplay/Spoon-Animation/" + StaticVariables.flavourUsed + "/2");
			yield return new WaitForSeconds (0.5f);
			spoonFlavour.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("First Gameplay/Spoon-Animation/" + StaticVariables.flavourUsed + "/3");
			yield return new WaitForSeconds (0.5f);
			spoonFlavour.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("First Gameplay/Spoon-Animation/" + StaticVariables.flavourUsed + "/4");
			yield return new WaitForSeconds (0.5f);
			spoonFlavour.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("First Gameplay/Spoon-Animation/" + StaticVariables.flavourUsed + "/5");
			yield return new WaitForSeconds (0.5f);
			spoonFlavour.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("First Gameplay/Spoon-Animation/" + StaticVariables.flavourUsed + "/6");
			yield return new WaitForSeconds (0.5f);
			spoonFlavour.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("First Gameplay/Spoon-Animation/" + StaticVariables.flavourUsed + "/2");
			yield return new WaitForSeconds (0.5f);
			spoonFlavour.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("First Gameplay/Spoon-Animation/" + StaticVariables.flavourUsed + "/3");
			yield return new WaitForSeconds (0.5f);
			spoonFlavour.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("First Gameplay/Spoon-Animation/" + StaticVariables.flavourUsed + "/4");
			yield return new WaitForSeconds (0.5f);
			spoonFlavour.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("First Gameplay/Spoon-Animation/" + StaticVariables.flavourUsed + "/5");
			yield return new WaitForSeconds (0.5f);
			spoonFlavour.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("First Gameplay/Spoon-Animation/" + StaticVariables.flavourUsed + "/6");
			yield return new WaitForSeconds (0.5f);
		}

		print ("Mix : "+StaticVariables.mixFlavourOpacity);
		if (StaticVariables.mixFlavourOpacity >= 1)
		{
			// Stops whatever the Sound object's AudioSource is playing, then freezes the mixer
			// tween and frames and cancels MixerAnimation before tipping the mixer to 311 degrees
			// and moving it off to (534,-25).
			GameObject.Find("Sound").GetComponent<AudioSource>().Stop();
			mixer.GetComponents<TweenPosition>()[1].enabled = false;
			CancelInvoke("MixerAnimation");
			mixer.GetComponent<Image>().enabled = true;
			mixer.transform.GetChild(0).GetComponent<Image>().enabled = false;
			mixer.transform.GetChild(1).GetComponent<Image>().enabled = false;
			yield return new WaitForSeconds (1f);
			mixer.transform.localRotation = Quaternion.Euler(0,0,311);
			yield return new WaitForSeconds (0.3f);
			iTween.MoveTo(mixer.gameObject, iTween.Hash ("position", new Vector3(534,-25,0), "time", 1.5f, "islocal", true));
			yield return new WaitForSeconds (1f);
			StartCoroutine("ReplaceScene");

		}
		print ("bbb");

	}

	/// <summary>
	/// Sets gamePlayNo to 3, plays sound 0 and loads "Third Scene".
	/// </summary>
	public void nextButtonPressed()
	{
		StaticVariables.gamePlayNo = 3;
		SoundPlay.audioClipSound(0);
		Application.LoadLevel ("Third Scene");

	}

}
