/*
 * Plays the bowl-to-bucket pour for the flavour named in the shared static flavourUsed, loading
 * every sprite from Resources by a path built from that name. After Start sets the sprites, a
 * chain of coroutines runs on timers. The bowl moves at 1 s and tilts at 2 s. At 2.5 s the flavour
 * in the bowl shrinks while a pour flipbook plays and the bucket fills. When the bucket is full,
 * the bowl tweens play in reverse and a static flag is raised for other code to continue.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement ;
using UnityEngine.UI ;

public class SecondScript : MonoBehaviour {

	public GameObject bowlInner ;
	public GameObject flavour ;

	public GameObject flavourAnim ;
	public GameObject flavourBucket ;



	// Use this for initialization
	void Start () {
	
		// The first pour frame is set here so the image already shows it when ScaleFlavour enables
		// it.
		flavourAnim.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Second Gameplay/Bowl to Bucket-Animation/" + StaticVariables.flavourUsed + "/1") ;

		flavour.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("First Gameplay/Grind Animated/" + StaticVariables.flavourUsed) ;
		flavour.GetComponent<Image> ().enabled = true ;

		flavourBucket.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Second Gameplay/Bucket-Animation/" + StaticVariables.flavourUsed) ;
		flavourBucket.GetComponent<Image> ().enabled = true ;

		StartCoroutine ("BowlAnimation", bowlInner.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator BowlAnimation (GameObject obj) {

		yield return new WaitForSeconds (1.0f);

		bowlInner.GetComponent<TweenPosition> ().enabled = true;

		StartCoroutine ("BowlRotation", obj.gameObject);
	}

	IEnumerator BowlRotation (GameObject obj) {

		yield return new WaitForSeconds (1.0f);

		bowlInner.GetComponent<TweenRotation> ().enabled = true;

		StartCoroutine ("ScaleFlavour", flavour.gameObject);
	}

	/// <summary>
	/// Progress is kept in the static flavourScale, which is neither initialised nor reset here.
	/// Starting from 1 and dropping 0.07 every 0.05 s, it reaches 0.02 after 14 steps and -0.05
	/// after 15. At that point the y scale is below 0 and the loop ends, about 0.75 s in.
	/// </summary>
	IEnumerator ScaleFlavour ( GameObject obj ) {

		yield return new WaitForSeconds (0.5f);

		flavourAnim.GetComponent<Image> ().enabled = true;

		StartCoroutine ("FlavourAnimation", flavourAnim.gameObject);
		StartCoroutine ("BucketAnimation", flavourBucket.gameObject);


		while ( obj.transform.localScale.y >= 0 ) {

			StaticVariables.flavourScale -= 0.07f ;
			obj.gameObject.transform.localScale = new Vector3 (1, StaticVariables.flavourScale, 1) ;

			yield return new WaitForSeconds (0.05f);


			if ( StaticVariables.flavourScale <= 0 ) {

				print ("Scale Finish");

			}
		}
	}


	/// <summary>
	/// A twelve-frame flipbook. Frame 1 is set again after 0.1 s, frames 2 to 12 follow 0.05 s
	/// apart, and the image is hidden 0.05 s after the last frame, about 0.7 s in all.
	/// </summary>
	IEnumerator FlavourAnimation ( GameObject obj ) {

		yield return new WaitForSeconds (0.1f);

		obj.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Second Gameplay/Bowl to Bucket-Animation/" + StaticVariables.flavourUsed + "/1") ;

		yield return new WaitForSeconds (0.05f);

		obj.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Second Gameplay/Bowl to Bucket-Animation/" + StaticVariables.flavourUsed + "/2") ;

		yield return new WaitForSeconds (0.05f);

		obj.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Second Gameplay/Bowl to Bucket-Animation/" + StaticVariables.flavourUsed + "/3") ;

		yield return new WaitForSeconds (0.05f);

		obj.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Second Gameplay/Bowl to Bucket-Animation/" + StaticVariables.flavourUsed + "/4") ;

		yield return new WaitForSeconds (0.05f);

		obj.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Second Gameplay/Bowl to Bucket-Animation/" + StaticVariables.flavourUsed + "/5") ;

		yield return new WaitForSeconds (0.05f);

		obj.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Second Gameplay/Bowl to Bucket-Animation/" + StaticVariables.flavourUsed + "/6") ;

		yield return new WaitForSeconds (0.05f);

		obj.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Second Gameplay/Bowl to Bucket-Animation/" + StaticVariables.flavourUsed + "/7") ;

		yield return new WaitForSeconds (0.05f);

		obj.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Second Gameplay/Bowl to Bucket-Animation/" + StaticVariables.flavourUsed + "/8") ;

		yield return new WaitForSeconds (0.05f);

		obj.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Second Gameplay/Bowl to Bucket-Animation/" + StaticVariables.flavourUsed + "/9") ;

		yield return new WaitForSeconds (0.05f);

		obj.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Second Gameplay/Bowl to Bucket-Animation/" + StaticVariables.flavourUsed + "/10") ;

		yield return new WaitForSeconds (0.05f);

		obj.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Second Gameplay/Bowl to Bucket-Animation/" + StaticVariables.flavourUsed + "/11") ;

		yield return new WaitForSeconds (0.05f);

		obj.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Second Gameplay/Bowl to Bucket-Animation/" + StaticVariables.flavourUsed + "/12") ;

		yield return new WaitForSeconds (0.05f);

		obj.GetComponent<Image> ().enabled = false;

	}

	/// <summary>
	/// Grows the bucket's scale and fill by 0.05 every 0.02 s after a 0.5 s delay. Image.fillAmount
	/// is clamped to 0..1, so the fill stops at 1 while the static scale keeps its own count.
	/// Starting from 0, both near 1 after about 20 steps, roughly 0.4 s.
	/// </summary>
	IEnumerator BucketAnimation ( GameObject obj ) {

		yield return new WaitForSeconds (0.5f);

		while ( StaticVariables.bucketFlavourScale <= 1 ) {

			StaticVariables.bucketFlavourScale += 0.05f ;
			obj.gameObject.transform.localScale = new Vector3 (StaticVariables.bucketFlavourScale, StaticVariables.bucketFlavourScale, 1) ;

			obj.gameObject.GetComponent<Image> ().fillAmount += 0.05f ;

			yield return new WaitForSeconds (0.02f);


			// The tilt is undone first and the move 0.6 s later; the flag is set 1 s after that.
			// These waits sit inside the loop, so the loop condition is checked again only once
			// they finish.
			if ( obj.gameObject.GetComponent<Image> ().fillAmount == 1 && StaticVariables.bucketFlavourScale >= 1 ) {

				print ("Bucket Scale Finish");

				yield return new WaitForSeconds (0.6f);

				bowlInner.GetComponent<TweenRotation> ().PlayReverse ();

				yield return new WaitForSeconds (0.6f);

				bowlInner.GetComponent<TweenPosition> ().PlayReverse ();

				yield return new WaitForSeconds (1.0f);

				StaticVariables.canBucketCapAnimation = true ;

			}
		}


	}

}
