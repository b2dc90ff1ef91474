// Stand-in for the Unity Ads service: ads are not rebuilt here. Initialize makes it ready, and Show
// prints that a video ad was shown, then hands its result to the caller: watched to the end unless
// a test sets result.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool isReady;

        public static ShowResult result = ShowResult.Finished;

        public static void Initialize(string gameId) { isReady = true; }

        public static bool IsReady() { return isReady; }

        public static void Show(ShowOptions showOptions)
        {
            Engine.Print("ad: video shown");
            // Runs the callback before Show returns; Unity Ads calls it once the ad closes.
            showOptions.resultCallback(result);
        }
    }

    public class ShowOptions
    {
        public System.Action<ShowResult> resultCallback;
    }

    public enum ShowResult { Failed, Skipped, Finished }
}
