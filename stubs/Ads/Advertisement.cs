// Stand-in for the Unity Ads service: ads are not rebuilt here. Initialize makes it ready, and Show
// prints that a video ad was shown.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool isReady;

        public static void Initialize(string gameId) { isReady = true; }

        public static bool IsReady() { return isReady; }

        public static void Show() { Engine.Print("ad: video shown"); }
    }
}
