// Stand-in for the Unity Ads SDK: no ad network is reached. A shown video is written as one line
// to standard output, and the viewer's result is what the host or a test puts in viewerResult.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        /// <summary>How the viewer ends the next video shown with options.</summary>
        public static ShowResult viewerResult = ShowResult.Finished;

        public static string gameId { get; private set; }

        public static void Initialize(string gameId, bool testMode) => Advertisement.gameId = gameId;

        public static bool IsReady(string placementId) => !string.IsNullOrEmpty(gameId);

        public static void Show() => Show(null, null);

        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("Unity Ads video shown: " + (placementId ?? "default placement"));
            options?.resultCallback?.Invoke(viewerResult);
        }
    }
}
