// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api); ads are not rebuilt: no
// network, a banner only prints which unit it loaded, showed or destroyed, and where.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition { Top, Bottom }

    public class BannerView
    {
        readonly string unit;
        readonly AdPosition position;
        bool shown;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            unit = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request) => Console.WriteLine("Ad: banner " + unit + " loaded at " + position);

        public void Show()
        {
            shown = true;
            Console.WriteLine("Ad: banner " + unit + " shown at " + position);
        }

        public void Destroy() => Console.WriteLine("Ad: banner " + unit + " destroyed at " + position);

        public override string ToString() => "banner " + unit + " at " + position + (shown ? ", shown" : "");
    }
}
