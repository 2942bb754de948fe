using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;

/// <summary>
/// Requests a bottom banner on start and shows it.
/// </summary>
public class Banner : MonoBehaviour
{
    private BannerView bannerView;
    public void Start()
    {
        RequestBanner();
        bannerView.Show();
        
    }

    // The native banner outlives the scene, so it is released with this component.
    void OnDestroy()
    {
        bannerView.Destroy();
    }

    private void RequestBanner()
    {
        string adUnitID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
        // Standard banner size, anchored to the bottom edge of the screen.
        bannerView = new BannerView(adUnitID, AdSize.Banner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
    }
}
