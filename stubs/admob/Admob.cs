// Stand-in for the admob ad plug-in: no network and no ads, only what the scripts ask for. An
// interstitial that was loaded is ready at once; it keeps which native banners are up, by key, and
// counts the interstitials shown.
using System.Collections.Generic;

namespace admob
{
    public enum AdPosition { BOTTOM_CENTER, TOP_RIGHT, TOP_LEFT }

    public class AdSize
    {
        public readonly int width, height;

        public AdSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Admob
    {
        static readonly Admob instance = new Admob();

        //what the scripts asked for
        public readonly HashSet<string> nativeBanners = new HashSet<string>();
        public bool interstitialLoaded;
        public int interstitialsShown;

        public static Admob Instance() => instance;

        public void initAdmob(string bannerUnitId, string interstitialUnitId) { }

        public void loadInterstitial() => interstitialLoaded = true;

        public bool isInterstitialReady() => interstitialLoaded;

        public void showInterstitial()
        {
            if (interstitialLoaded) interstitialsShown++;
        }

        public void showNativeBannerRelative(AdSize size, AdPosition position, int offset, string unitId, string key) => nativeBanners.Add(key);

        public void removeNativeBanner(string key) => nativeBanners.Remove(key);
    }
}
