using UnityEngine;
using Xunit;

public class FirstScreenTests : Play {

	static readonly string[] shelf = { "click play", "wait 3" };
	static readonly string[] flavour3OnTable = { "drag Flav3 flavourTableCollider", "wait 1.5" };
	static readonly string[] pour = { "drag Flav3 flavourCollider", "wait 4.5" };
	static readonly string[] ingredients = {
		"drag table-milk flavourCollider", "wait 5",
		"drag table-egg flavourCollider", "wait 5",
		"drag table-sugar flavourCollider", "wait 5",
		"drag table-butter flavourCollider", "wait 8" };
	static readonly string[] stir = { "drag spoon mixerCollider", "wait 8" };

	[Fact]
	public void TheShelfDropsAndFiveJarsArriveUnlocked () {
		Run (shelf);
		Assert.Equal ("(0, 214, 0)", At ("shelf"));
		float[] slots = { -250, -125, 0, 125, 251 };
		for (int i = 0; i < 5; i++) {
			Assert.Equal (new Vector3 (slots [i], 139, 0).ToString (), At ("Flav" + (i + 1)));
			Assert.Equal ("Untagged", Find ("Flav" + (i + 1)).tag);
		}
		Assert.True (Image ("handHint").enabled);
		Assert.True (Find ("handHint").GetComponent<TweenPosition> ().enabled);
	}

	[Fact]
	public void AJarDroppedOnTheTableIsChosenAndOneDroppedElsewhereGoesBack () {
		Run (shelf);
		Run ("drag Flav1 -300,-300", "drag Flav2 -300,-300", "wait 0.9", "drag Flav3 -300,-300", "wait 0.3");
		Assert.True (Image ("flavour3").enabled);
		Run ("wait 1", "drag Flav2 -300,-300", "wait 1.2");
		Assert.Equal ("(-109, 356, 0)", At ("flavour2"));
		Assert.False (Image ("flavour2").enabled);
		Assert.True (Image ("Flav2").enabled);
		Assert.False (StaticVariables.tableStuffAnimBool);
		Assert.False (StaticVariables.isFlavourSelect);

		Run ("drag Flav3 flavourTableCollider");
		Assert.Equal (3, StaticVariables.flavourUsed);
		Assert.Equal ("(221, -517, 0)", At ("Flav3"));
		Assert.Equal ("NotMove", Find ("Flav3").tag);
		Assert.False (Image ("flavour3").enabled);
		Assert.True (StaticVariables.tableStuffAnimBool);
		Run ("wait 1.5");
		Assert.Equal ("Untagged", Find ("Flav3").tag);
		Assert.Equal ("(-244, -104, 0)", At ("table-sugar"));
		Assert.Equal ("(258, -116, 0)", At ("table-milk"));
		Assert.True (Find ("flavourCollider").GetComponent<BoxCollider2D> ().enabled);
		Assert.Equal (20, Find ("handHint").transform.localRotation.eulerAngles.z);
	}

	[Fact]
	public void TheJarPoursItsPowderAndAJarDroppedOffTheBowlGoesBackToTheTable () {
		Run (shelf);
		Run ("drag Flav1 -300,-300", "wait 1.2", "drag Flav1 flavourTableCollider", "wait 1.5");
		Run ("drag Flav1 300,300", "wait 1.2");
		Assert.Equal ("(204, -301, 0)", At ("flavour1"));
		Assert.True (Image ("Flav1").enabled);
		Assert.False (StaticVariables.flavourFinshed);

		Run ("drag Flav1 flavourCollider");
		for (int i = 1; i <= 5; i++)
			Assert.Equal ("NotMove", Find ("Flav" + i).tag);
		Assert.Equal ("First Gameplay/Bowl-ingredients/1-1", Image ("flavourPowder").sprite.name);
		Run ("wait 3");
		Assert.Equal ("First Gameplay/Powder-Animation/1/11", Image ("flavourAnim").sprite.name);
		Assert.True (StaticVariables.powderOpacity >= 1);
		Assert.True (Image ("flavourPowder").canvasRenderer.GetAlpha () >= 1);
		Assert.Equal ("(221, -269, 0)", At ("flavour1"));
		Assert.Equal (90, Find ("handHint").transform.localRotation.eulerAngles.z);
		Assert.Equal ("NotMove", Find ("table-milk").tag);
		Run ("wait 1.5");
		Assert.Equal ("Untagged", Find ("table-milk").tag);
	}

	[Fact]
	public void MilkEggSugarAndButterPourInOrderAndALockedOneDoesNotMove () {
		Run (shelf);
		Run (flavour3OnTable);
		Run (pour);
		Run ("drag table-egg flavourCollider", "wait 1");
		Assert.False (StaticVariables.eggBool);
		Assert.False (Image ("movingEgg").enabled);
		Assert.Equal ("(-128, -325, 0)", At ("movingEgg"));

		Run (ingredients);
		string printed = Printed ();
		Assert.True (printed.IndexOf ("plays milk") < printed.IndexOf ("plays egg"));
		foreach (string layer in new [] { "milkBowl", "eggBowl", "sugarBowl", "butterBowl" })
			Assert.True (Image (layer).canvasRenderer.GetAlpha () >= 1, layer);
		Assert.Equal ("(700, -116, 0)", At ("table-milk"));
		Assert.Equal ("(-100, -40, 0)", At ("bowl"));
		Assert.Equal ("(222, -151, 0)", At ("spoon"));
	}

	[Fact]
	public void TheSpoonStirsAndTheMixerComesIn () {
		Run (shelf);
		Run (flavour3OnTable);
		Run (pour);
		Run (ingredients);
		Run ("drag spoon mixerCollider", "wait 1");
		Assert.Contains ("sound Sound plays spoon", Printed ());
		Assert.False (Image ("milkBowl").enabled);
		Assert.True (Image ("spoonFlavour").enabled);
		Run ("wait 7");
		Assert.Equal ("First Gameplay/Spoon-Animation/3/6", Image ("spoonFlavour").sprite.name);
		Assert.Equal ("(-700, 128, 0)", At ("spoon"));
		Assert.Equal ("(152, -196, 0)", At ("mixer"));
	}

	[Fact]
	public void TheMixerMixesAndTheSecondScreenLoads () {
		Run (shelf);
		Run (flavour3OnTable);
		Run (pour);
		Run (ingredients);
		Run (stir);
		Run ("drag mixer mixerCollider", "wait 0.3");
		Assert.Contains ("sound Sound plays mixer", Printed ());
		bool first = Image ("mixer1").enabled;
		Run ("wait 0.2");
		Assert.NotEqual (first, Image ("mixer1").enabled);
		Run ("wait 39");
		Assert.Equal ("First Screen", Application.loadedLevelName);
		Run ("wait 4");
		Assert.True (StaticVariables.mixFlavourOpacity >= 1);
		Assert.Contains ("sound Sound stops", Printed ());
		Assert.Equal ("Second Screen", Application.loadedLevelName);
		Assert.Equal (2, StaticVariables.gamePlayNo);
	}

	[Fact]
	public void ObjectVibrationWigglesUntilDestroyed () {
		Run (shelf);
		GameObject jar = Find ("Flav2");
		TouchTools tools = Object.FindObjectOfType<TouchTools> ();
		tools.objectVibration (jar);
		TweenRotation wiggle = jar.GetComponent<TweenRotation> ();
		Assert.Equal (UITweener.Style.Loop, wiggle.style);
		Run ("wait 0.3");
		Assert.NotEqual (0, jar.transform.localRotation.eulerAngles.z);
		tools.destroyObjectVibration (jar);
		Assert.Null (jar.GetComponent<TweenRotation> ());
	}
}
