// Stand-ins for the ad networks, which are services and are not rebuilt: the AdMob plugin (admob)
// and Unity Ads (UnityEngine.Advertisements). No ad is fetched or shown; each format is only ready
// or not. An AdMob load makes its format ready and a show uses it up. Unity Ads is never ready
// unless a test's own Load call makes it so, and a Show uses the ready ad up.
namespace admob
{
    public enum AdmobGender { MALE, FEMALE }

    public class Admob
    {
        private static readonly Admob instance = new Admob();
        private bool interstitial, rewarded;

        public static Admob Instance() => instance;
        public void initAdmob(string bannerId, string interstitialId) { }
        public void setGender(AdmobGender gender) { }
        public void setKeywords(string[] keywords) { }
        public void loadInterstitial() => interstitial = true;
        public bool isInterstitialReady() => interstitial;
        public void showInterstitial() => interstitial = false;
        public void loadRewardedVideo(string id) => rewarded = true;
        public bool isRewardedVideoReady() => rewarded;
        public void showRewardedVideo() => rewarded = false;
    }
}

namespace UnityEngine.Advertisements
{
    public class ShowOptions { }

    public static class Advertisement
    {
        private static bool ready;
        public static void Load(string placementId) => ready = true;
        public static bool IsReady() => ready;
        public static void Show(string placementId, ShowOptions options) => ready = false;
    }
}
