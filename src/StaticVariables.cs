/*
 * Holds the game's shared state as public static fields that any script can read or write without
 * a reference to an instance. Because static values belong to the class rather than to any object,
 * they keep their values across scene loads for as long as the program runs. The only method,
 * ResetAllVariables, writes every field back to the value its declaration gives. This makes the
 * state match a fresh start.
 */
using UnityEngine;

public class StaticVariables : MonoBehaviour {

	public static bool isPlayFirst ;
	public static bool isFaceRotFirst ;

	/// <summary>
	/// The int fields start at 1 rather than 0, and ResetAllVariables sets them back to 1, not to
	/// the type's default.
	/// </summary>
	public static int gamePlayNo = 1;

	public static bool isFlavourSelect ;
	public static int flavourUsed = 1 ;

	/// <summary>
	/// This float, and every other float field except flavourScale, starts at 0.0.
	/// </summary>
	public static float powderOpacity = 0.0f ;

	public static bool tableStuffAnimBool ;

	public static bool flavourTableColliderBool ;
	public static bool flavourPouringColliderBool ;
	public static bool flavourFinshed ;



	public static bool eggBool ;
	public static float eggBowlOpacity = 0.0f ;

	public static bool milkBool ;
	public static float milkBowlOpacity = 0.0f ;

	public static bool sugarBool ;
	public static float sugarBowlOpacity = 0.0f ;

	public static bool butterBool ;
	public static float butterBowlOpacity = 0.0f ;




	public static bool canMoveFridgeDoor2 ;
	public static bool cannotMoveFridgeDoor2 ;

	public static bool canMoveFridgeDoor ;
	/// <summary>
	/// flavourScale is the one float that starts at 1.0, while bucketFlavourScale next to it starts
	/// at 0.0; the reset keeps this difference.
	/// </summary>
	public static float flavourScale = 1.0f ;

	public static float bucketFlavourScale = 0.0f ;
	public static bool canMoveBucket ;

	public static bool canDoorClose ;
	public static bool canDoorCloseRepeat ;
	public static bool canFridgeButtonClick ;
	public static bool limitButtonClick ;

	public static bool canBucketCapAnimation ;
	public static bool limitBucketCapAnimation ;
	public static bool canBucketCapBool ;
	public static bool canMoveBucket2 ;


	public static int categoryNo = 1;
	public static int topBarSelection = 1;

	public static bool coneDone ;
	public static bool bucketDone ;
	public static bool cupDone ;

	public static float freezeOpacity = 0.0f ;

	public static bool mixerBool ;
	public static float mixFlavourOpacity = 0.0f ;

	public static bool bucketHintBool ;
	public static bool spoonAnimationBool ;

	public static bool mixerAnimBool ;


	/// <summary>
	/// Assigns each field the same value as its initializer, so calling it gives the same state as
	/// a fresh run. A field added to the class must also be added here, or it keeps its old value
	/// across resets.
	/// </summary>
	public static void ResetAllVariables () {

		StaticVariables.isPlayFirst = false;
		StaticVariables.isFaceRotFirst = false;

		// gamePlayNo, flavourUsed, categoryNo and topBarSelection all return to 1 here, matching
		// their declarations.
		StaticVariables.gamePlayNo = 1;

		StaticVariables.isFlavourSelect = false;
		StaticVariables.flavourUsed = 1;

		StaticVariables.powderOpacity = 0.0f ;

		StaticVariables.tableStuffAnimBool = false ;

		StaticVariables.flavourTableColliderBool = false ;
		StaticVariables.flavourPouringColliderBool = false ;
		StaticVariables.flavourFinshed = false ;

		StaticVariables.eggBool = false ;
		StaticVariables.eggBowlOpacity = 0.0f ;

		StaticVariables.milkBool = false ;
		StaticVariables.milkBowlOpacity = 0.0f ;

		StaticVariables.sugarBool = false ;
		StaticVariables.sugarBowlOpacity = 0.0f ;

		StaticVariables.butterBool = false ;
		StaticVariables.butterBowlOpacity = 0.0f ;


		StaticVariables.canMoveFridgeDoor2 = false ;
		StaticVariables.cannotMoveFridgeDoor2 = false ;

		StaticVariables.canMoveFridgeDoor = false ;
		// flavourScale goes back to 1.0 and bucketFlavourScale to 0.0, matching their
		// declarations.
		StaticVariables.flavourScale = 1.0f ;

		StaticVariables.bucketFlavourScale = 0.0f ;
		StaticVariables.canMoveBucket = false ;

		StaticVariables.canDoorClose = false ;
		StaticVariables.canDoorCloseRepeat = false ;
		StaticVariables.canFridgeButtonClick = false ;
		StaticVariables.limitButtonClick = false ;

		StaticVariables.canBucketCapAnimation = false ;
		StaticVariables.limitBucketCapAnimation = false ;
		StaticVariables.canBucketCapBool = false ;
		StaticVariables.canMoveBucket2 = false ;

		StaticVariables.categoryNo = 1;
		StaticVariables.topBarSelection = 1;

		StaticVariables.coneDone = false ;
		StaticVariables.bucketDone = false ;
		StaticVariables.cupDone = false ;

		StaticVariables.freezeOpacity = 0.0f ;

		StaticVariables.mixerBool = false ;
		StaticVariables.mixFlavourOpacity = 0.0f ;

		StaticVariables.bucketHintBool = false ;
		StaticVariables.spoonAnimationBool = false ;

		StaticVariables.mixerAnimBool = false ;
	}





}
