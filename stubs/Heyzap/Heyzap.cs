// Stand-in for the Heyzap ad plug-in: no network and no ads. An interstitial that was fetched is
// ready at once, and the interstitials shown are counted.
namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;

        public static void Start(string publisherId, int flags) { }
    }

    public static class HZInterstitialAd
    {
        //what the scripts asked for
        public static bool fetched;
        public static int shown;

        public static void Fetch() => fetched = true;

        public static void Show()
        {
            if (fetched) shown++;
        }
    }
}
