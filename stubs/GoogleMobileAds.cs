// The ad service's stand-in: a banner that prints that it is shown and where.
using System;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Bottom }

    public class BannerView
    {
        readonly AdPosition position;
        public BannerView(AdPosition position) { this.position = position; }
        public void Show() => Console.WriteLine("BannerView.Show " + position);
    }
}
