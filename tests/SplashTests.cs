/*
 * Checks the Splash exactly as Play's constructor leaves it, with no further Load. It covers the
 * intro tween timings, the links and click sounds that show up as printed lines, the ad calls and
 * their fallback, and the BgSound object's life across scene loads. Printed returns and clears the
 * captured output, so each check sees only what came after the previous read.
 */
using System.Linq;
using GssAdSdk;
using UnityEngine;
using Xunit;

public class SplashTests : Play {

	[Fact]
	public void IntroBringsTheVanThePlayButtonAndTheSideButtonsAndTheEyesBlink () {
		GameObject van = Find ("van");
		// Times add up: the van tweens are checked at 1.1 s and 1.8 s, the buttons at 4.0 s, the
		// play pulse at 5.0 s, and the blink at 5.6 s and 5.9 s.
		Run ("wait 1.1");
		Assert.True (van.GetComponent<TweenPosition> ().enabled);
		Assert.True (van.GetComponents<TweenScale> () [1].enabled);
		Assert.False (van.GetComponents<TweenScale> () [0].enabled);
		Run ("wait 0.7");
		Assert.True (van.GetComponents<TweenScale> () [0].enabled);
		Run ("wait 2.2");
		Assert.Equal ("(1, 1, 1)", Find ("play").transform.localScale.ToString ());
		Assert.Equal ("(-400, 300, 0)", At ("rateUs"));
		Assert.Equal ("(400, 300, 0)", At ("moreApps"));
		Assert.Equal (0, Find ("moreApps").transform.localRotation.eulerAngles.z);
		Run ("wait 1");
		Assert.True (StaticVariables.isPlayFirst);
		Assert.Equal (UITweener.Style.PingPong, Find ("play").GetComponent<TweenScale> ().style);
		Run ("wait 0.6");
		Assert.True (Image ("eyeClose").enabled);
		Run ("wait 0.3");
		Assert.False (Image ("eyeClose").enabled);
	}

	[Fact]
	public void PlayLoadsTheFirstScreen () {
		Run ("click play", "wait 0.1");
		Assert.Equal ("First Screen", Application.loadedLevelName);
		Assert.Contains ("sound Sound plays click", Printed ());
	}

	[Fact]
	public void LinksOpenTheStorePagesAndThePrivacyPolicy () {
		Run ("click rateUs", "click moreApps", "click privacy");
		// Lines are trimmed so that a carriage return left at a line end does not spoil the exact
		// matches. All three links print, but only two of the clicks play a sound.
		string[] printed = Printed ().Split ('\n').Select (line => line.Trim ()).ToArray ();
		Assert.Contains ("OpenURL " + AdNetworkID_Android.RateApp_URL, printed);
		Assert.Contains ("OpenURL " + AdNetworkID_Android.MORE_APPS_URL, printed);
		Assert.Contains ("OpenURL http://kidsstudio.example/privacy.html", printed);
		Assert.Equal (2, printed.Count (line => line == "sound Sound plays click"));
	}

	[Fact]
	public void AdsFallBackToHeyZapAndTheConfigAnswerInitsTenlogix () {
		// Clearing the flag and starting the Host again repeats the ad setup. Printed then shows
		// the config request, and the flag is already true once Start returns.
		TenlogixAds.tenlogixAdsSdk_initialized = false;
		Host.Start ();
		Assert.Contains ("GSS: requestAdConfig", Printed ());
		Assert.True (TenlogixAds.tenlogixAdsSdk_initialized);
		Run ("wait 2.1");
		string printed = Printed ();
		Assert.Contains ("Chartboost: cacheInterstitial Default", printed);
		Assert.Contains ("ChartBoost Failed", printed);
		Assert.Contains ("HeyZap: show default", printed);
		Engine.Quit ();
		Assert.Contains ("TenlogixAds.onApplicationQuit", Printed ());
	}

	[Fact]
	public void TheMusicSurvivesSceneLoadsUntilHome () {
		// The same BgSound instance carries into the first screen. Going home destroys it, and
		// exactly one new one exists on the Splash.
		GameObject music = GameObject.Find ("BgSound");
		Run ("click play", "wait 0.1");
		Assert.Same (music, GameObject.Find ("BgSound"));
		Run ("click home", "wait 0.1");
		Assert.Equal ("Splash", Application.loadedLevelName);
		Assert.DoesNotContain (music, Engine.objects);
		Assert.Single (Engine.objects, obj => obj.name == "BgSound");
	}
}
