// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad network here. Every placement is ready once
// Initialize has run; Show prints the placement and reports Finished to the callback, unless a test
// has set another result.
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
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        static bool initialized;

        /// <summary>What the next shown ad reports; only a test sets it.</summary>
        public static ShowResult result = ShowResult.Finished;

        public static void Initialize(string gameId, bool testMode) => initialized = true;

        public static bool IsReady(string placementId) => initialized;

        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("ad: " + placementId + " (" + result + ")");
            options.resultCallback?.Invoke(result);
        }

        internal static void Reset()
        {
            initialized = false;
            result = ShowResult.Finished;
        }
    }
}
