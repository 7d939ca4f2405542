/*
 * Delegate that reports a progress value for an id, then calls back with a bool.
 */
namespace GooglePlayGames
{
    internal delegate void ReportProgress(string id, double progress, System.Action<bool> callback);
}
