/*
 * Keeps one ad object alive across scenes and wraps a banner and an interstitial. Awake makes the
 * first instance the shared Instance, and later ones leave it unchanged. RequestBanner must run
 * before ShowBanner or HideBanner, and Init or RequestInterstitial before AvailableInterstitial or
 * ShowInterstitial, because those use the fields the request methods set.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobRequest : MonoBehaviour {

	public static AdmobRequest Instance;

	/// <summary>
	/// Ad unit IDs. Ads need the AdMob console IDs put in place of these placeholder strings.
	/// </summary>
	const string bannerId = "YOUR_ADMOB_BANNER_ID";
	const string interstitialId = "YOUR_ADMOB_INTERSTITIAL_ID";

	BannerView bannerView;
	InterstitialAd interstitial;

	void Awake ()
	{
		if (Instance != null)
			return;

		DontDestroyOnLoad(gameObject);
		Instance = this;
	}

	public void Init ()
	{
		RequestInterstitial ();
	}

	public void RequestBanner ()
	{
		bannerView = new BannerView (bannerId, AdSize.Banner, AdPosition.Bottom);
		bannerView.LoadAd (new AdRequest.Builder ().Build ());
	}

	public void ShowBanner ()
	{
		bannerView.Show ();
	}

	public void HideBanner ()
	{
		bannerView.Hide ();
	}

	public void RequestInterstitial ()
	{
		interstitial = new InterstitialAd (interstitialId);
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	public bool AvailableInterstitial ()
	{
		return interstitial.IsLoaded ();
	}

	public void ShowInterstitial ()
	{
		interstitial.Show ();
	}
}
