// Stand-in for the ad network (UnityEngine.Advertisements): no ad is fetched or shown. Once
// initialized a rewarded video is ready, and the video that it shows finishes, unless the answer
// is set first: videoReady false for none ready, nextResult Skipped or Failed for the next video.
// A test sets these, or a player at the start's prompt, e.g. `Advertisement nextResult Skipped`.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool videoReady = true;
        public static ShowResult nextResult = ShowResult.Finished;
        private static bool initialized;

        public static void Initialize(string gameId, bool testMode)
        {
            initialized = true;
            Debug.Log("Advertisement: initialized");
        }

        public static bool IsReady(string placementId)
        {
            return initialized && videoReady;
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            ShowResult result = nextResult;
            nextResult = ShowResult.Finished;
            Debug.Log("Advertisement: " + placementId + " " + result);
            showOptions.resultCallback(result);
        }
    }
}
