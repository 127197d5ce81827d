// Stand-ins for the ad SDKs (AdMob's GoogleMobileAds, Unity Ads, Chartboost, the GSS/Tenlogix SDK with
// HeyZap, and the AlternateAdCall fallback). There is no ad network here: nothing is ever loaded, cached
// or ready, and every call prints one line.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api {

	public class AdRequest {
		public class Builder {
			public AdRequest Build () {
				return new AdRequest ();
			}
		}
	}

	public class InterstitialAd {

		readonly string adUnitId;

		public InterstitialAd (string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request) {
			Console.WriteLine ("AdMob: LoadAd " + adUnitId + ": no ad network, nothing loaded");
		}

		public bool IsLoaded () {
			Console.WriteLine ("AdMob: IsLoaded false");
			return false;
		}

		public void Show () {
			Console.WriteLine ("AdMob: Show");
		}
	}
}

namespace UnityEngine.Advertisements {

	public static class Advertisement {

		public static void Initialize (string gameId, bool testMode) {
			Console.WriteLine ("UnityAds: Initialize " + gameId);
		}

		public static bool IsReady () {
			Console.WriteLine ("UnityAds: IsReady false");
			return false;
		}

		public static void Show () {
			Console.WriteLine ("UnityAds: Show");
		}
	}
}

namespace ChartboostSDK {

	public class CBLocation {

		public static readonly CBLocation Default = new CBLocation ("Default");
		readonly string name;

		CBLocation (string name) {
			this.name = name;
		}

		public override string ToString () {
			return name;
		}
	}

	public enum CBImpressionError { NoAdFound }

	public static class Chartboost {

#pragma warning disable CS0067 // nothing is ever cached here
		public static event Action<CBLocation> didCacheInterstitial;
#pragma warning restore CS0067
		public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;

		public static bool hasInterstitial (CBLocation location) {
			Console.WriteLine ("Chartboost: hasInterstitial " + location + " false");
			return false;
		}

		public static void showInterstitial (CBLocation location) {
			Console.WriteLine ("Chartboost: showInterstitial " + location);
		}

		// A cache request finds no ad: it fails to load.
		public static void cacheInterstitial (CBLocation location) {
			Console.WriteLine ("Chartboost: cacheInterstitial " + location + ": no ad found");
			// In this stub the failure handler runs inside this call, before it returns. The
			// Chartboost SDK instead reports the outcome of a cache request later, once the
			// network answers.
			didFailToLoadInterstitial?.Invoke (location, CBImpressionError.NoAdFound);
		}
	}
}

namespace GssAdSdk {

	public abstract class GSSNetworkHandlerDelegate : MonoBehaviour {
		public abstract void NetworkCallFailure (string errorMsg);
		public abstract void NetworkCallSuccess (string data);
	}

	public static class GSSNetworkHandler {

		// With no ad server here, the answer is always a failure.
		public static void requestAdConfig (GSSNetworkHandlerDelegate handlerDelegate) {
			Console.WriteLine ("GSS: requestAdConfig: no ad server");
			handlerDelegate.NetworkCallFailure ("no ad server");
		}
	}

	public static class TenlogixAds {

		public static bool tenlogixAdsSdk_initialized;

		public static void init (string config) {
			Console.WriteLine ("TenlogixAds.init " + (config ?? "without a config"));
			tenlogixAdsSdk_initialized = true;
		}

		public static void onApplicationQuit () {
			Console.WriteLine ("TenlogixAds.onApplicationQuit");
		}
	}

	public static class AdNetworkID_Android {
		public const string RateApp_URL = "http://kidsstudio.example/store/icecream.html";
		public const string MORE_APPS_URL = "http://kidsstudio.example/store/more-apps.html";
	}

	public static class HZInterstitialAd {
		public static void show (string tag) {
			Console.WriteLine ("HeyZap: show " + tag + ": no ad");
		}
	}
}

public static class AlternateAdCall {
	public static void CallInterstitialAd (string reason) {
		Console.WriteLine ("AlternateAdCall.CallInterstitialAd " + reason);
	}
}
