// Stand-ins for the ad SDKs that the game calls: AdMob (admob), StartApp, Heyzap, Vungle and Unity Ads.
// No ad network is reached: each prints what it would show or hide, and an ad is ready once it was
// loaded or fetched after start-up.
using UnityEngine;

namespace admob
{
	public enum AdSize
	{
		Banner,
		MediumRectangle
	}

	public enum AdPosition
	{
		TOP_LEFT,
		TOP_CENTER,
		MIDDLE_LEFT,
		BOTTOM_CENTER
	}

	public class Admob
	{
		static readonly Admob instance = new Admob();

		public static Admob Instance()
		{
			return instance;
		}

		public void initAdmob(string bannerID, string fullID)
		{
		}

		public void loadInterstitial()
		{
			Engine.ads.Add("admob");
		}

		public bool isInterstitialReady()
		{
			return Engine.ads.Contains("admob");
		}

		public void showInterstitial()
		{
			Engine.Print("ad: admob interstitial");
		}

		public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName)
		{
			Engine.ads.Add("banner " + instanceName);
			Engine.Print("ad: admob banner " + instanceName + " shown (" + size + ", " + position + ")");
		}

		public void removeBanner(string instanceName)
		{
			if (Engine.ads.Remove("banner " + instanceName))
				Engine.Print("ad: admob banner " + instanceName + " hidden");
		}

		/// <summary>Nothing in the game shows a native banner, so there is never one to hide.</summary>
		public void removeNativeBanner(string instanceName)
		{
		}
	}
}

namespace StartApp
{
	/// <summary>Has no readiness check: the game's last resort.</summary>
	public static class StartAppWrapper
	{
		public static void init()
		{
		}

		public static void loadAd()
		{
		}

		public static void showAd()
		{
			Engine.Print("ad: startapp interstitial");
		}

		public static void showSplash()
		{
			Engine.Print("ad: startapp splash");
		}
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public static void Start(string publisherId, int options)
		{
		}
	}

	public static class HZInterstitialAd
	{
		public static void Fetch()
		{
			Engine.ads.Add("heyzap");
		}

		public static bool IsAvailable()
		{
			return Engine.ads.Contains("heyzap");
		}

		public static void Show()
		{
			Engine.Print("ad: heyzap interstitial");
		}
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Initialize(string gameId)
		{
			Engine.ads.Add("unityads");
		}

		public static bool IsReady()
		{
			return Engine.ads.Contains("unityads");
		}

		public static void Show()
		{
			Engine.Print("ad: unity ads video");
		}
	}
}

namespace UnityEngine.Advertisements.Android
{
}

/// <summary>Each placement is ready once it was loaded.</summary>
public static class Vungle
{
	public static void init(string appId, string[] placements)
	{
	}

	public static void loadAd(string placementID)
	{
		Engine.ads.Add("vungle " + placementID);
	}

	public static bool isAdvertAvailable(string placementID)
	{
		return Engine.ads.Contains("vungle " + placementID);
	}

	public static void playAd(string placementID)
	{
		Engine.Print("ad: vungle " + placementID);
	}
}
