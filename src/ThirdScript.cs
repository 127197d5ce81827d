/*
 * Drives an ice-cream decorating scene. A category pick (1 cone, 2 bucket, 3 cup) reveals the
 * matching gameplay object, and top-bar and side-bar buttons then show, hide or swap sprites on
 * the dessert's layers. Done runs a chain of timed tweens that ends with a pulsing Next button.
 * LastScreen shrinks the finished dessert into a corner beside a hand, and backButtonPressed
 * restores the earlier layout. Choices are kept in StaticVariables (categoryNo, topBarSelection,
 * flavourUsed and the done flags), which later handlers read, so a category must be picked before
 * top-bar clicks and a top-bar choice made before side-bar picks. Interstitials are shown through
 * Google Mobile Ads on the category pick and Unity Ads on the last screen, with AlternateAdCall
 * used whenever neither is ready.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class ThirdScript : MonoBehaviour
{

    /// <summary>
    /// Static, so all instances share one ad object; each RequestInterstitial call replaces it, and
    /// ShowInterstitial always checks the most recent request.
    /// </summary>
    private static InterstitialAd interstitial;

    /// <summary>
    /// Serialized, so a value set in the Inspector replaces this default before Awake passes it to
    /// Advertisement.Initialize.
    /// </summary>
    [SerializeField] private string gameID = "YOUR_UNITY_ADS_GAME_ID"; // Game ID of GooglePlay/AppStore
    /// <summary>
    /// Assigned in Start from the scene object named Sound; every sound call in the handlers below
    /// depends on that lookup having succeeded.
    /// </summary>
    private AudioScript SoundPlay;

    public GameObject transparentScreen;
    /// <summary>
    /// Turned on by LastScreen and off again by backButtonPressed.
    /// </summary>
    public GameObject lastScreenEnable;

    public GameObject easy;

    public GameObject topBarPanel;
    public GameObject ConeGameplayObj;
    public GameObject BucketGameplayObj;
    public GameObject CupGameplayObj;

    public GameObject[] TopBar;
    public GameObject[] sideBarJellyItems;
    public GameObject[] sideBarToppingItems;
    /// <summary>
    /// Each layer's Image.enabled flag is its visibility; cream, jelly and topping also get their
    /// sprites reloaded when chosen.
    /// </summary>
    public GameObject coneCream;
    public GameObject coneTopping;
    public GameObject coneJelly;
    public GameObject coneChips;
    public GameObject coneSprinkles;
    public GameObject coneCherry;
    /// <summary>
    /// These bucket layers serve both category 2 and category 3, because the cup reuses the bucket
    /// object with a different sprite.
    /// </summary>
    public GameObject bucketCream;
    public GameObject bucketTopping;
    public GameObject bucketJelly;
    public GameObject bucketChips;
    public GameObject bucketSprinkles;
    public GameObject bucketCherry;
    /// <summary>
    /// Its sprite is replaced with the cup image for category 3, so this one object draws either
    /// container.
    /// </summary>
    public GameObject bucket;
    public GameObject cream;
    public GameObject cone;
    public GameObject sideBar;
    /// <summary>
    /// sideBarJelly and sideBarTopping are swapped inside sideBar, and topBarSelection decides
    /// which dessert layer a side-bar pick updates.
    /// </summary>
    public GameObject sideBarJelly, sideBarTopping, sideBarJellyBucket, sideBarToppingBucket;

    public GameObject bg;
    public GameObject charBody1;
    public GameObject charBody2;
    public GameObject charFace;
    public GameObject coneSelect;
    public GameObject bucketSelect;
    public GameObject cupSelect;
    public GameObject eyeClose;
    public GameObject coneHand;
    public GameObject cupHand;
    public GameObject doneButton;
    public GameObject nextButton;
    public GameObject panelFlavour;
    public GameObject shelf;
    /// <summary>
    /// Active from the end of ScaleIceCream until LastScreen turns it off.
    /// </summary>
    public GameObject particles;
    // Use this for initialization
    void Start()
    {
        // GameObject.Find returns null when no object named Sound is active, and GetComponent
        // would then throw here.
        SoundPlay = GameObject.Find("Sound").GetComponent<AudioScript>();
        StartCoroutine("TransAnimations");
        // The flavour number is appended to the path, e.g. flavourUsed 2 loads "Third
        // Gameplay/Top_Bar/icecream_bowl_2"; Resources.Load gives null for a missing file.
        panelFlavour.GetComponent<Image>().sprite = Resources.Load<Sprite>("Third Gameplay/Top_Bar/icecream_bowl_" + StaticVariables.flavourUsed);
        StartCoroutine("FaceRotation1",charFace.gameObject);
        // Requested at start so an ad has time to load before onButtonClick tries to show it.
        RequestInterstitial();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Waits 1 s and enables the panel's tween. DestroyPanelAnim then removes the component 2.1 s
    /// later, so the slide plays only once, and a later call on the same object gets null from
    /// GetComponent.
    /// </summary>
    IEnumerator EnablePanelAnim(GameObject obj)
    {
        yield return new WaitForSeconds(1.0f);
        obj.GetComponent<TweenPosition>().enabled = true;
        StartCoroutine("DestroyPanelAnim", obj.gameObject);
    }

    IEnumerator DestroyPanelAnim(GameObject obj)
    {
        yield return new WaitForSeconds(2.1f);
        Destroy(obj.GetComponent<TweenPosition>());
    }

    public void onButtonClick(int selectedCategory)
    {
        print("Category : " + selectedCategory);

        // Stored first because the gameplay coroutines and every later handler branch on
        // categoryNo. A value outside 1–3 starts no gameplay but still runs the steps below.
        StaticVariables.categoryNo = selectedCategory;

        if (StaticVariables.categoryNo == 1)
            StartCoroutine("ConeGameplay");
        else if (StaticVariables.categoryNo == 2)
            StartCoroutine("bucketGameplay");
        else if (StaticVariables.categoryNo == 3)
            StartCoroutine("CupGameplay");

        SoundPlay.audioClipSound(0, 0f);
        // The same 0.5 s delay as the gameplay coroutines, so the transparent screen disappears
        // just as the chosen dessert appears.
        StartCoroutine("DisableTransScreen");
        StartCoroutine("EnablePanelAnim", topBarPanel.gameObject);
        ShowInterstitial();
    }

    IEnumerator DisableTransScreen()
    {
        yield return new WaitForSeconds(0.5f);
        transparentScreen.SetActive(false);
    }

    public void EnableSwipe()
    {
        print("Swipe");
        StartCoroutine("DisableSwipe");
    }

    IEnumerator DisableSwipe()
    {
        yield return new WaitForSeconds(0.5f);
        print("Dont Swipe");
    }

    /// <summary>
    /// After 0.5 s, shows the background, the first body image and the cone gameplay object.
    /// </summary>
    IEnumerator ConeGameplay()
    {
        yield return new WaitForSeconds(0.5f);
        bg.GetComponent<Image>().enabled = true;
        charBody1.GetComponent<Image>().enabled = true;
        ConeGameplayObj.SetActive(true);
    }
    IEnumerator bucketGameplay()
    {
        yield return new WaitForSeconds(0.5f);
        bg.GetComponent<Image>().enabled = true;
        charBody2.GetComponent<Image>().enabled = true;
        BucketGameplayObj.SetActive(true);
    }
    /// <summary>
    /// Reuses BucketGameplayObj and charBody2 but swaps the bucket sprite for the cup image. This
    /// is why categories 2 and 3 share the bucket layers everywhere else.
    /// </summary>
    IEnumerator CupGameplay()
    {
        yield return new WaitForSeconds(0.5f);
        bg.GetComponent<Image>().enabled = true;
        charBody2.GetComponent<Image>().enabled = true;
        bucket.GetComponent<Image>().sprite = Resources.Load<Sprite>("Third Gameplay/bucket_objects/cup");
        BucketGameplayObj.SetActive(true);
    }

    /// <summary>
    /// Codes 1–6: 1 loads the cream sprite for the current flavour, 2, 4 and 6 toggle chips,
    /// sprinkles and cherry, and 3 and 5 open the side bar with the jelly or topping list. The code
    /// is saved first for SideBarClicked and backButtonPressed.
    /// </summary>
    public void TopBarClicked(int topSelected)
    {
        StaticVariables.topBarSelection = topSelected;
        print("topSelected :" + topSelected);

        // Checked before this call enables any cream, so choice 1 is tested directly. Clicking
        // chips (2) before any cream exists leaves the Done button hidden.
        if(topSelected == 1 || coneCream.GetComponent<Image>().enabled || bucketCream.GetComponent<Image>().enabled)
        {
            doneButton.GetComponent<Image>().enabled = true;
        }
        if (StaticVariables.categoryNo == 1)
        {
            if (topSelected == 1)
            {
                print("Flavr Selected : " + StaticVariables.flavourUsed);
                // E.g. flavourUsed 3 loads "Third Gameplay/Cone_objects/icecream_3"; choosing
                // cream again only reloads the same sprite.
                coneCream.GetComponent<Image>().sprite = Resources.Load<Sprite>("Third Gameplay/Cone_objects/icecream_" + StaticVariables.flavourUsed);
                coneCream.GetComponent<Image>().enabled = true;
            }
            else if (topSelected == 2)
            {
                // A toggle: a second click on the same button hides the layer again.
                if (coneChips.GetComponent<Image>().enabled)
                    coneChips.GetComponent<Image>().enabled = false;
                else
                    coneChips.GetComponent<Image>().enabled = true;
            }
            else if (topSelected == 3)
            {
                sideBarJelly.SetActive(true);
                sideBarTopping.SetActive(false);
                // Slides the side bar to x 230 and moves the cone, found by the name "cone", to x
                // 0 to make room. backButtonPressed later relies on this shift.
                TweenPosition.Begin(sideBar.gameObject, 0.15f, new Vector3(230f, -123f, 0)).method = UITweener.Method.Linear;
                TweenPosition.Begin(GameObject.Find("cone").gameObject, 0.15f, new Vector3(0, -236f, 0)).method = UITweener.Method.Linear;
            }
            else if (topSelected == 4)
            {
                if (coneSprinkles.GetComponent<Image>().enabled)
                    coneSprinkles.GetComponent<Image>().enabled = false;
                else
                    coneSprinkles.GetComponent<Image>().enabled = true;
            }
            else if (topSelected == 5)
            {
                // Same slide as choice 3, but with the topping list shown in place of the jelly
                // list.
                sideBarTopping.SetActive(true);
                sideBarJelly.SetActive(false);
                TweenPosition.Begin(sideBar.gameObject, 0.15f, new Vector3(230f, -123f, 0)).method = UITweener.Method.Linear;
                TweenPosition.Begin(GameObject.Find("cone").gameObject, 0.15f, new Vector3(0, -236f, 0)).method = UITweener.Method.Linear;
            }
            else if (topSelected == 6)
            {
                if (coneCherry.GetComponent<Image>().enabled)
                    coneCherry.GetComponent<Image>().enabled = false;
                else
                    coneCherry.GetComponent<Image>().enabled = true;
            }
        }
        else if (StaticVariables.categoryNo == 2 || StaticVariables.categoryNo == 3)
        {
            // For bucket and cup, the cream sprite comes from "bucket_ice_" plus the flavour
            // number.
            if (topSelected == 1)
            {
                bucketCream.GetComponent<Image>().sprite = Resources.Load<Sprite>("Third Gameplay/bucket_objects/bucket_ice_" + StaticVariables.flavourUsed);
                bucketCream.GetComponent<Image>().enabled = true;
            }
            else if (topSelected == 2)
            {
                if (bucketChips.GetComponent<Image>().enabled)
                    bucketChips.GetComponent<Image>().enabled = false;
                else
                    bucketChips.GetComponent<Image>().enabled = true;
            }
            else if (topSelected == 3)
            {
                sideBarJelly.SetActive(true);
                sideBarTopping.SetActive(false);
                TweenPosition.Begin(sideBar.gameObject, 0.15f, new Vector3(230f, -123f, 0)).method = UITweener.Method.Linear;
                // The bucket moves to x -66 for the side bar; backButtonPressed puts it back there
                // or at x 33.
                TweenPosition.Begin(bucket.gameObject, 0.15f, new Vector3(-66, -276f, 0)).method = UITweener.Method.Linear;
            }
            else if (topSelected == 4)
            {
                if (bucketSprinkles.GetComponent<Image>().enabled)
                    bucketSprinkles.GetComponent<Image>().enabled = false;
                else
                    bucketSprinkles.GetComponent<Image>().enabled = true;
            }
            else if (topSelected == 5)
            {
                sideBarTopping.SetActive(true);
                sideBarJelly.SetActive(false);
                TweenPosition.Begin(sideBar.gameObject, 0.15f, new Vector3(230f, -123f, 0)).method = UITweener.Method.Linear;
                TweenPosition.Begin(bucket.gameObject, 0.15f, new Vector3(-66, -276f, 0)).method = UITweener.Method.Linear;
            }
            else if (topSelected == 6)
            {
                if (bucketCherry.GetComponent<Image>().enabled)
                    bucketCherry.GetComponent<Image>().enabled = false;
                else
                    bucketCherry.GetComponent<Image>().enabled = true;
            }
        }
    }

    /// <summary>
    /// Acts only when the last top-bar choice was 3 (jelly) or 5 (topping); other values make a
    /// pick do nothing. sideSelected is appended to the path, e.g. jelly 4 on a cone loads "Third
    /// Gameplay/Cone_objects/jelly_4". A new pick replaces the sprite rather than adding a layer.
    /// </summary>
    public void SideBarClicked(int sideSelected)
    {
        if (StaticVariables.topBarSelection == 3)
        {
            if (StaticVariables.categoryNo == 1)
            {
                print("Side :" + sideSelected);
                coneJelly.GetComponent<Image>().sprite = Resources.Load<Sprite>("Third Gameplay/Cone_objects/jelly_" + sideSelected);
                coneJelly.GetComponent<Image>().enabled = true;
            }
            else if (StaticVariables.categoryNo == 2 || StaticVariables.categoryNo == 3)
            {
                bucketJelly.GetComponent<Image>().sprite = Resources.Load<Sprite>("Third Gameplay/bucket_objects/bucket_jelly_" + sideSelected);
                bucketJelly.GetComponent<Image>().enabled = true;
            }
        }
        else if (StaticVariables.topBarSelection == 5)
        {
            if (StaticVariables.categoryNo == 1)
            {
                coneTopping.GetComponent<Image>().sprite = Resources.Load<Sprite>("Third Gameplay/Cone_objects/topping/topping_" + sideSelected);
                coneTopping.GetComponent<Image>().enabled = true;
            }
            else if (StaticVariables.categoryNo == 2 || StaticVariables.categoryNo == 3)
            {
                bucketTopping.GetComponent<Image>().sprite = Resources.Load<Sprite>("Third Gameplay/bucket_objects/topping/bucket_topping_" + sideSelected);
                bucketTopping.GetComponent<Image>().enabled = true;
            }
        }
    }


    /// <summary>
    /// Starts the finishing chain: the shelf's own tween plays and the side bar is nudged to x 205.
    /// FinalAnimations follows 0.2 s later.
    /// </summary>
    public void DoneButtonPressed(RectTransform image)
    {
        shelf.GetComponent<TweenPosition>().enabled = true;
        TweenPosition.Begin(sideBar.gameObject, 0.05f, new Vector3(205f, -123f, 0)).method = UITweener.Method.Linear;
        sideBar.GetComponent<TweenPosition>().enabled = true;
        StartCoroutine("FinalAnimations");

    }

    /// <summary>
    /// Moves the shelf to y 568 and the side bar to x 519, hides the Done button, then starts the
    /// dessert's presentation.
    /// </summary>
    IEnumerator FinalAnimations()
    {
        yield return new WaitForSeconds(0.2f);
        TweenPosition.Begin(shelf.gameObject, 0.1f, new Vector3(0, 568f, 0)).method = UITweener.Method.Linear;
        TweenPosition.Begin(sideBar.gameObject, 0.05f, new Vector3(519f, -123f, 0)).method = UITweener.Method.Linear;
        doneButton.GetComponent<Image>().enabled = false;
        StartCoroutine("ScaleIceCream");
    }

    /// <summary>
    /// Timeline: after 0.1 s the dessert's preset move and scale tweens run. After 0.6 s it moves
    /// to y -143 (cone) or -205 (bucket/cup) over 0.5 s. Once that move finishes, a 1 s ping-pong
    /// to y -130 or -190 keeps it bobbing and particles start.
    /// </summary>
    IEnumerator ScaleIceCream()
    {

        yield return new WaitForSeconds(0.1f);
        if (StaticVariables.categoryNo == 1)
        {
            cone.GetComponent<TweenPosition>().enabled = true;
            cone.GetComponent<TweenScale>().enabled = true;
            yield return new WaitForSeconds(0.6f);
            TweenPosition.Begin(cone.gameObject, 0.5f, new Vector3(53, -143f, 0)).style = UITweener.Style.Once;
            yield return new WaitForSeconds(0.5f);
            TweenPosition.Begin(cone.gameObject, 1f, new Vector3(53, -130, 0)).style = UITweener.Style.PingPong;
            particles.SetActive(true);
        }
        else
        {
            bucket.GetComponent<TweenPosition>().enabled = true;
            bucket.GetComponent<TweenScale>().enabled = true;
            yield return new WaitForSeconds(0.6f);
            TweenPosition.Begin(bucket.gameObject, 0.5f, new Vector3(13, -205f, 0)).style = UITweener.Style.Once;
            yield return new WaitForSeconds(0.5f);
            TweenPosition.Begin(bucket.gameObject, 1f, new Vector3(13, -190, 0)).style = UITweener.Style.PingPong;
            particles.SetActive(true);
        }
        // The Next button appears 0.1 s after the particles.
        StartCoroutine("NextButtonEnable", nextButton.gameObject);
    }

    IEnumerator NextButtonEnable(GameObject obj)
    {
        yield return new WaitForSeconds(0.1f);
        // Shows the button and starts the pulse loop.
        nextButton.GetComponent<Image>().enabled = true;
        StartCoroutine("NextButtonAnimation1", nextButton.gameObject);
    }

    /// <summary>
    /// With NextButtonAnimation2 this forms an endless loop: 0.9 s idle, then the scale tween runs
    /// for 0.39 s, repeating every 1.29 s. Nothing here stops it.
    /// </summary>
    IEnumerator NextButtonAnimation1(GameObject obj)
    {
        yield return new WaitForSeconds(0.9f);
        obj.GetComponent<TweenScale>().enabled = true;
        StartCoroutine("NextButtonAnimation2", obj.gameObject);
    }

    IEnumerator NextButtonAnimation2(GameObject obj)
    {
        yield return new WaitForSeconds(0.39f);
        obj.GetComponent<TweenScale>().enabled = false;
        StartCoroutine("NextButtonAnimation1", obj.gameObject);
    }

    /// <summary>
    /// For the current category, stops the bobbing tween, resets the dessert to scale 1 at its
    /// resting spot, and shrinks the whole gameplay object (0.43 cone, 0.312 bucket/cup) into the
    /// corner. It also sets the matching done flag.
    /// </summary>
    public void LastScreen()
    {
        particles.SetActive(false);
        if (StaticVariables.categoryNo == 1)
        {
            cone.GetComponent<TweenPosition>().enabled = false;
            cone.transform.localScale = new Vector3(1, 1, 1);
            cone.transform.localPosition = new Vector3(53, -187, 0);
            // The gameplay object is moved to the end of the sibling list before the hand, so the
            // hand ends up drawn over the dessert.
            ConeGameplayObj.transform.SetAsLastSibling();
            ConeGameplayObj.transform.localScale = new Vector3(0.43f, 0.43f, 0.43f);
            ConeGameplayObj.transform.localPosition = new Vector3(-198, -67f, 0f);
            StaticVariables.coneDone = true;
            coneHand.GetComponent<Image>().enabled = true;
            coneHand.transform.SetAsLastSibling();
            print("cone");
        }
        else if (StaticVariables.categoryNo == 2)
        {
            bucket.GetComponent<TweenPosition>().enabled = false;
            bucket.transform.localScale = new Vector3(1, 1, 1);
            bucket.transform.localPosition = new Vector3(13, -267f, 0);
            BucketGameplayObj.transform.SetAsLastSibling();
            BucketGameplayObj.transform.localScale = new Vector3(0.312f, 0.312f, 0.312f);
            BucketGameplayObj.transform.localPosition = new Vector3(-188, -159f, 0f);
            StaticVariables.bucketDone = true;
            cupHand.GetComponent<Image>().enabled = true;
            cupHand.transform.SetAsLastSibling();
        }
        else if (StaticVariables.categoryNo == 3)
        {
            bucket.GetComponent<TweenPosition>().enabled = false;
            bucket.transform.localScale = new Vector3(1, 1, 1);
            bucket.transform.localPosition = new Vector3(13, -267f, 0);
            // The cup sprite is loaded again for category 3, as CupGameplay does.
            bucket.GetComponent<Image>().sprite = Resources.Load<Sprite>("Third Gameplay/bucket_objects/cup");
            BucketGameplayObj.transform.SetAsLastSibling();
            BucketGameplayObj.transform.localScale = new Vector3(0.312f, 0.312f, 0.312f);
            BucketGameplayObj.transform.localPosition = new Vector3(-188, -159f, 0f);
            StaticVariables.cupDone = true;
            cupHand.GetComponent<Image>().enabled = true;
            cupHand.transform.SetAsLastSibling();
        }
        lastScreenEnable.SetActive(true);
        SoundPlay.audioClipSound(0, 0f);
        StartCoroutine("DoneSound");
        // Cancelling first stops repeated calls from stacking blink schedules. The first blink
        // comes at 2.5 s plus EyesHandling's 2.5 s wait, so 5 s, then every 3 s.
        CancelInvoke("eyeCloseAnimation");
        InvokeRepeating("eyeCloseAnimation", 2.5f, 3f);
        ShowAd();
    }

    /// <summary>
    /// Plays clip 4 half a second after the click sound started in LastScreen.
    /// </summary>
    IEnumerator DoneSound()
    {
        yield return new WaitForSeconds(0.5f);
        SoundPlay.audioClipSound(4, 0f);
    }

    /// <summary>
    /// Starts the three selection buttons' slide-ins one after another, at 0.5, 0.7 and 0.9 s.
    /// </summary>
    IEnumerator TransAnimations()
    {
        yield return new WaitForSeconds(0.5f);
        coneSelect.GetComponent<TweenPosition>().enabled = true;
        yield return new WaitForSeconds(0.2f);
        bucketSelect.GetComponent<TweenPosition>().enabled = true;
        yield return new WaitForSeconds(0.2f);
        cupSelect.GetComponent<TweenPosition>().enabled = true;
    }

    /// <summary>
    /// Reverses LastScreen's layout: full scale for the cone (0.85 for bucket or cup), and the hand
    /// sent behind via SetAsFirstSibling. The dessert's x depends on whether the side bar was last
    /// opened (choice 3 or 5), matching where TopBarClicked slid it.
    /// </summary>
    public void backButtonPressed()
    {
        if (StaticVariables.categoryNo == 1)
        {
            ConeGameplayObj.transform.localScale = new Vector3(1f, 1f, 1f);
            coneHand.transform.SetAsFirstSibling();
            if (StaticVariables.topBarSelection == 3 || StaticVariables.topBarSelection == 5)
            {
                ConeGameplayObj.transform.localPosition = new Vector3(-44f, 0f, 0f);
                GameObject.Find("cone").transform.localPosition = new Vector3(2f, -236, 0);
            }
            else
            {
                ConeGameplayObj.transform.localPosition = new Vector3(-44f, 0f, 0f);
                GameObject.Find("cone").transform.localPosition = new Vector3(53f, -236f, 0f);
            }
        }
        else if (StaticVariables.categoryNo == 2)
        {
            BucketGameplayObj.transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);
            cupHand.transform.SetAsFirstSibling();
            if (StaticVariables.topBarSelection == 3 || StaticVariables.topBarSelection == 5)
            {
                BucketGameplayObj.transform.localPosition = new Vector3(0f, -15f, 0f);
                bucket.transform.localPosition = new Vector3(-66f, -276f, 0f);
            }
            else
            {
                BucketGameplayObj.transform.localPosition = new Vector3(0f, -15f, 0f);
                bucket.transform.localPosition = new Vector3(33, -276f, 0f);
            }
        }
        else if (StaticVariables.categoryNo == 3)
        {
            BucketGameplayObj.transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);
            cupHand.transform.SetAsFirstSibling();
            if (StaticVariables.topBarSelection == 3 || StaticVariables.topBarSelection == 5)
            {
                BucketGameplayObj.transform.localPosition = new Vector3(0f, -15f, 0f);
                bucket.transform.localPosition = new Vector3(-66f, -276f, 0f);
            }
            else
            {
                BucketGameplayObj.transform.localPosition = new Vector3(0f, -15f, 0f);
                bucket.transform.localPosition = new Vector3(33, -276f, 0f);
            }
        }
        // Hides the last screen. The done flags and the repeating blink stay as LastScreen left
        // them.
        lastScreenEnable.SetActive(false);
        SoundPlay.audioClipSound(0, 0f);
    }

    /// <summary>
    /// Called by name from InvokeRepeating in LastScreen, so renaming it silently stops the
    /// blinking.
    /// </summary>
    public void eyeCloseAnimation()
    {
        StartCoroutine("EyesHandling", eyeClose.gameObject);
    }

    /// <summary>
    /// Each blink shows the closed-eye image for 0.3 s after a 2.5 s wait.
    /// </summary>
    IEnumerator EyesHandling(GameObject obj)
    {
        yield return new WaitForSeconds(2.5f);
        eyeClose.GetComponent<Image>().enabled = true;
        yield return new WaitForSeconds(0.3f);
        eyeClose.GetComponent<Image>().enabled = false;
    }

	/// <summary>
	/// Forms an endless loop with FaceRotation2: 4 s wait, rotation tween on, 2 s later its start
	/// angle is reset to zero, 0.2 s later it is turned off, and the cycle repeats every 6.2 s.
	/// </summary>
	IEnumerator FaceRotation1(GameObject obj)
	{
		yield return new WaitForSeconds (4.0f);
		obj.GetComponents<TweenRotation>()[0].enabled = true;
		StartCoroutine ("FaceRotation2", obj.gameObject);
	}

	IEnumerator FaceRotation2(GameObject obj)
	{
		yield return new WaitForSeconds (2.0f);
		obj.GetComponent<TweenRotation> ().@from = new Vector3 (0f, 0f, 0f);
		yield return new WaitForSeconds (0.2f);
		obj.GetComponents<TweenRotation> () [0].enabled = false;
		StartCoroutine("FaceRotation1",obj.gameObject);

	}




	// Interstitial Ad

	public void RequestInterstitial()
	{
		// Each call builds a new InterstitialAd in the shared static field and starts loading it.
		print ("ReqAdmob");
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

		// Initialize an InterstitialAd.
		interstitial = new InterstitialAd (adUnitId);

		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();

		// Load the interstitial with the request.
		interstitial.LoadAd (request);
	}

	/// <summary>
	/// Used by onButtonClick. A loaded ad is shown and a replacement is requested at once, so the
	/// next pick can find one ready. Otherwise AlternateAdCall is asked for a fallback with
	/// "AdFail".
	/// </summary>
	public void ShowInterstitial()
	{
		if (interstitial.IsLoaded ()) {
			print ("devlog123");
			interstitial.Show ();
			RequestInterstitial ();
		} 
		else
		{
			print("devlog");
			AlternateAdCall.CallInterstitialAd("AdFail");
		}
	}

	void Awake()
	{
		// Awake runs before Start, so Unity Ads begins initializing before the Google interstitial
		// is requested; false turns test mode off.
		Advertisement.Initialize (gameID, false);
	}

	public void ShowAd(string zone = "")
	{
		// Used by LastScreen. It checks the default placement only, and hands over to
		// AlternateAdCall when no ad is ready.
		if (Advertisement.IsReady())
		{
			Advertisement.Show ();
		}
		else
		{
			AlternateAdCall.CallInterstitialAd("AdFail");
		}
	}


}
