// Stand-ins for the ad network (Plugin.MauiMTAdmob) and Android's resource runtime off the phone.
// Loading an ad marks that kind loaded; showing one writes a line to the console and unmarks it.
namespace Plugin.MauiMTAdmob
{
    public static class CrossMauiMTAdmob
    {
        public static MauiMTAdmob Current { get; } = new MauiMTAdmob();
    }

    public class MauiMTAdmob
    {
        volatile bool rewardedLoaded, interstitialLoaded;

        public bool IsRewardedLoaded() => rewardedLoaded;

        public void LoadRewarded(string adUnitId) => rewardedLoaded = true;

        public void ShowRewarded()
        {
            Console.WriteLine("[ad stand-in] rewarded ad shown");
            rewardedLoaded = false;
        }

        public bool IsInterstitialLoaded() => interstitialLoaded;

        public void LoadInterstitial(string adUnitId) => interstitialLoaded = true;

        public void ShowInterstitial()
        {
            Console.WriteLine("[ad stand-in] interstitial ad shown");
            interstitialLoaded = false;
        }
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>
        /// Off Android there are no resource ids to refresh.
        /// </summary>
        public static void UpdateIdValues()
        {
        }
    }
}
