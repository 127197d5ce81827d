/*
 * Runs the title screen. It sets up the ad SDKs, animates the van, play button and two side
 * buttons in a timed chain of coroutines, blinks the eyes every 3 s and handles button taps. The
 * base class delivers the ad configuration request's result to NetworkCallSuccess or
 * NetworkCallFailure, which pass the data, or null, to the ad SDK's init. Meanwhile, callChartAds
 * polls each second until an interstitial is cached, shows it once and stops.
 */
using UnityEngine;
using System.Collections;
using GssAdSdk;
using ChartboostSDK;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SplashSvript : GSSNetworkHandlerDelegate {

	private AudioScript SoundPlay;
	public GameObject eyeClose ;
	public GameObject play ;
	public GameObject rateUs ;
	public GameObject moreApps ;
	public GameObject van ;

	// Use this for initialization
	void Start () {

		initializeSDK ();

		SoundPlay = GameObject.Find ("Sound").GetComponent<AudioScript> ();
		InvokeRepeating ("eyeCloseAnimation", 3.0f, 3.0f);

		StartCoroutine ("VanAnimationPos", van.gameObject);

		callAds();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Needs at least two TweenScale components on the van. The one at index 1 starts with the move
	/// at 1 s, and the one at index 0 follows 0.7 s later.
	/// </summary>
	IEnumerator VanAnimationPos (GameObject obj) {

		yield return new WaitForSeconds (1f);

		obj.GetComponent<TweenPosition> ().enabled = true ;
		obj.GetComponents<TweenScale> () [1].enabled = true ;

		StartCoroutine ("VanAnimationScale", van.gameObject);
	}

	IEnumerator VanAnimationScale ( GameObject obj ) {

		yield return new WaitForSeconds (0.7f);

		obj.GetComponents<TweenScale> () [0].enabled = true ;

		StartCoroutine ("PlayAnimation", play.gameObject);

		StartCoroutine ("OtherButtonsAnimations");

	}

	IEnumerator OtherButtonsAnimations () {

		yield return new WaitForSeconds (0.5f);

		rateUs.GetComponent<TweenPosition> ().enabled = true ;
		rateUs.GetComponent<TweenRotation> ().enabled = true ;

		moreApps.GetComponent<TweenPosition> ().enabled = true ;
		moreApps.GetComponent<TweenRotation> ().enabled = true ;

	}

	public void playClicked () {

		SoundPlay.audioClipSound (0, 0.0f);
		Application.LoadLevel ("First Screen");
	}

	public void rateUsClicked () {
		SoundPlay.audioClipSound (0, 0.0f);
		Application.OpenURL (AdNetworkID_Android.RateApp_URL);
	}

	public void moreClicked () {
		SoundPlay.audioClipSound (0, 0.0f);
		Application.OpenURL (AdNetworkID_Android.MORE_APPS_URL);
	}

	/// <summary>
	/// Called every 3 s from Start. The eyes close 2.5 s after each call and reopen at 2.8 s, so
	/// each blink ends before the next one begins.
	/// </summary>
	public void eyeCloseAnimation () {

		StartCoroutine ("EyesHandling", eyeClose.gameObject);
	}

	IEnumerator EyesHandling (GameObject obj) {

		yield return new WaitForSeconds (2.5f);
		eyeClose.GetComponent<Image> ().enabled = true;

		yield return new WaitForSeconds (0.3f);
		eyeClose.GetComponent<Image> ().enabled = false;
	}


	IEnumerator PlayAnimation ( GameObject obj ) {

		yield return new WaitForSeconds (1.0f);

		TweenScale.Begin (obj.gameObject, 1.0f, new Vector3 (1,1,1)).method = UITweener.Method.BounceIn;

		StartCoroutine ("PlayButtonAnimation1", obj.gameObject);
	}
	/// <summary>
	/// Loops by restarting itself at the end. Because isPlayFirst is static, only the first pass in
	/// a run skips the pulse. Later passes pulse the scale between 1 and 1.1 for 0.6 s (0.1 s plus
	/// the 0.5 s wait), then rest 1 s, giving a cycle of about 1.6 s.
	/// </summary>
	IEnumerator PlayButtonAnimation2 ( GameObject obj ) {

		yield return new WaitForSeconds (0.1f);

		if ( StaticVariables.isPlayFirst == true ) {

			obj.GetComponent<TweenScale> ().from = new Vector3 (1, 1, 1);
			obj.GetComponent<TweenScale> ().to = new Vector3 (1.1f, 1.1f, 1.1f);
			obj.GetComponent<TweenScale> ().style = UITweener.Style.PingPong;
			obj.GetComponent<TweenScale> ().enabled = true ;
			obj.GetComponent<TweenScale> ().method = UITweener.Method.Linear ;
			obj.GetComponent<TweenScale> ().duration = 0.1f ;

			yield return new WaitForSeconds (0.5f);

			obj.GetComponent<TweenScale> ().enabled = false;

			yield return new WaitForSeconds (1.0f) ;

			obj.GetComponent<TweenScale> ().enabled = true;

		} else {

			StaticVariables.isPlayFirst = true;
		}

		StartCoroutine ("PlayButtonAnimation2", obj.gameObject);

	}

	IEnumerator PlayButtonAnimation1 ( GameObject obj ) {

		yield return new WaitForSeconds (2.0f);

		StartCoroutine ("PlayButtonAnimation2", obj.gameObject);
	}

	private static void ChartboostAdCached(CBLocation location){
		Debug.Log ("ChartBoost  S1 Cache"); 
	}

	/// <summary>
	/// If no interstitial loads at the default location, an interstitial from another ad SDK is
	/// shown under the "default" placement instead.
	/// </summary>
	private static void ChartboostAdFailedToLoad(CBLocation location, CBImpressionError error){
		Debug.Log ("ChartBoost Failed");
		HZInterstitialAd.show ("default");
	}

	public override void NetworkCallFailure (string errorMsg)
	{
		TenlogixAds.init (null);
	}

	public override void NetworkCallSuccess (string data)
	{
		TenlogixAds.init (data);
	}
	void OnApplicationQuit(){
		TenlogixAds.onApplicationQuit ();
	}
	void onApplicationPause(bool isPaused){
		
	}
	void onApplicationResume(bool isPaused){
		
	}

	private void initializeSDK(){

		// Handlers are attached and the config is requested only while the ad SDK reports itself
		// uninitialised.
		if (!TenlogixAds.tenlogixAdsSdk_initialized) {
			Chartboost.didCacheInterstitial += ChartboostAdCached;
			Chartboost.didFailToLoadInterstitial += ChartboostAdFailedToLoad;
			GSSNetworkHandler.requestAdConfig (this);
		}

	}

	private void callAds(){
		InvokeRepeating ("callChartAds", 0.1f, 1.0f);
	}

	/// <summary>
	/// Once an interstitial is cached, it is shown and the repeat is cancelled. Otherwise caching
	/// is requested again, and the check repeats a second later.
	/// </summary>
	private void callChartAds(){
		if (ChartboostSDK.Chartboost.hasInterstitial (CBLocation.Default)) {
			ChartboostSDK.Chartboost.showInterstitial (CBLocation.Default);
			print ("Chart");
			CancelInvoke ("callChartAds");
		}else{
			ChartboostSDK.Chartboost.cacheInterstitial (CBLocation.Default);
		}
	}

	public void PrivacyPolicy () {
		Application.OpenURL ("http://kidsstudio.example/privacy.html");
	}

}
