// Stand-in for Mobile Ads (GoogleMobileAds.Api): no ad network is reached. A banner prints when
// shown or hidden; an interstitial is loaded from LoadAd until it is shown.
using System;

namespace GoogleMobileAds.Api {

	public class AdRequest {
		public class Builder {
			public AdRequest Build () { return new AdRequest (); }
		}
	}

	public enum AdSize { Banner }

	public enum AdPosition { Bottom }

	public class BannerView {
		public BannerView (string adUnitId, AdSize size, AdPosition position) {}

		public void LoadAd (AdRequest request) {}

		public void Show () { Console.WriteLine ("banner shown"); }

		public void Hide () { Console.WriteLine ("banner hidden"); }
	}

	public class InterstitialAd {
		bool loaded;

		public InterstitialAd (string adUnitId) {}

		public void LoadAd (AdRequest request) { loaded = true; }

		public bool IsLoaded () { return loaded; }

		public void Show ()
		{
			loaded = false;
			Console.WriteLine ("interstitial shown");
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs {}

	public class CustomNativeEventArgs : EventArgs {}
}
