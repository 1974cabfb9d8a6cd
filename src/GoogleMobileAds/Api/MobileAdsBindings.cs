/*
 * Declares Google Mobile Ads API shapes for in-app purchase handling, ad targeting and native ad
 * loading as interfaces and enums with no behavior. A custom purchase exposes its product id and
 * records a PurchaseResolutionType outcome. A default processor checks SKUs and supplies the
 * Android public key.
 */
namespace GoogleMobileAds.Api {
  public interface ICustomInAppPurchase {
    string ProductId { get; }
    void RecordResolution(global::GoogleMobileAds.Api.PurchaseResolutionType resolution);
  }
}
namespace GoogleMobileAds.Api {
  public interface ICustomInAppPurchaseProcessor {
    void ProcessInAppPurchase(global::GoogleMobileAds.Api.ICustomInAppPurchase purchase);
  }
}
namespace GoogleMobileAds.Api {
  public interface IDefaultInAppPurchaseProcessor {
    void ProcessCompletedInAppPurchase(GoogleMobileAds.Api.IInAppPurchaseResult result);
    bool IsValidPurchase(string sku);
    string AndroidPublicKey { get; }
  }
}
namespace GoogleMobileAds.Api {
  public interface IInAppPurchaseResult {
    string ProductId { get; }
    void FinishPurchase();
  }
}
namespace GoogleMobileAds.Api {
  public enum Gender {
    Unknown,
    Male,
    Female,
  }
  public enum NativeAdType {
    CustomTemplate,
  }
  public enum PurchaseResolutionType {
    Failure,
    Success,
    Cancelled,
    InvalidProduct,
  }
}
namespace GoogleMobileAds.Common {
  /// <summary>
  /// Declares a LoadAd call plus a failure event and a custom-template-loaded event for callers to
  /// subscribe to.
  /// </summary>
  internal interface IAdLoaderClient {
    event System.EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;
    event System.EventHandler<GoogleMobileAds.Api.CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
    void LoadAd(GoogleMobileAds.Api.AdRequest request);
  }
}
