using UnityEngine;
using GoogleMobileAds.Api;

public class AdScript : MonoBehaviour
{
	private BannerView bannerView;

	// Use this for initialization
	void Start ()
	{
		showBannerAd();
	
	}

	private void showBannerAd() {
		string testAdmobId = "ca-app-pub-0000000000000000/0000000000";
		AdRequest request = new AdRequest.Builder().Build();

		// Standard banner size anchored to the top edge, created each time Start runs and
		// released when this component goes with its scene.
		bannerView = new BannerView (testAdmobId, AdSize.Banner, AdPosition.Top);
		bannerView.LoadAd (request);

	}

	void OnDestroy ()
	{
		bannerView.Destroy ();
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
