// Stand-in for the Google Play Games plugin (GooglePlayGames, Com.Google.Android.Gms): no game service
// here. Activate makes it Social's platform; sign-in succeeds on the next frame; each board's best score
// and each unlocked achievement are kept in the file that the PLAY_GAMES_FILE setting names, as the
// service keeps them across reinstalls. The types that the game's own plugin files name exist, empty.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        static readonly SavedValues saved = new SavedValues("PLAY_GAMES_FILE", "playgames.txt");
        static PlayGamesPlatform instance;
        bool signedIn;

        public static PlayGamesPlatform Instance => instance ??= new PlayGamesPlatform();

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        internal static void Forget()
        {
            instance = null;
            saved.Reload();
        }

        public ILocalUser localUser => this;
        public bool authenticated => signedIn;

        public void Authenticate(Action<bool> callback) =>
            PlayerLoop.nextFrame.Add(() =>
            {
                signedIn = true;
                Console.WriteLine("play games: signed in");
                callback(true);
            });

        /// <summary>Keeps the higher of the board's best and this score.</summary>
        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (signedIn && score > (Best(board) ?? 0))
            {
                saved.Set("board " + board, score);
            }
            Console.WriteLine("play games: score " + score + " to " + board + (signedIn ? string.Empty : " refused, not signed in"));
            callback(signedIn);
        }

        /// <summary>The board's best score, none where nobody has scored on it.</summary>
        long? Best(string board) => saved.Values.TryGetValue("board " + board, out long best) ? best : null;

        /// <summary>The player's own best on the board, no score where there is none.</summary>
        public void LoadScores(string board, LeaderboardStart start, int rowCount, LeaderboardCollection collection, LeaderboardTimeSpan timeSpan, Action<LeaderboardScoreData> callback) =>
            callback(new LeaderboardScoreData { PlayerScore = Best(board) is long best ? new Score { value = best } : null });

        public void ShowLeaderboardUI() =>
            Console.WriteLine("play games: leaderboards " + string.Join(", ", saved.Values.Where(pair => pair.Key.StartsWith("board ")).Select(pair => pair.Key.Substring(6) + " " + pair.Value)));

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (signedIn && progress >= 100.0)
            {
                saved.Set("achievement " + achievementID, 1);
                Console.WriteLine("play games: achievement unlocked " + achievementID);
            }
            callback(signedIn);
        }

        public void LoadAchievements(Action<IAchievement[]> callback) =>
            callback(saved.Values.Keys.Where(key => key.StartsWith("achievement ")).Select(key => (IAchievement)new Achievement { id = key.Substring(12) }).ToArray());

        public void ShowAchievementsUI() =>
            LoadAchievements(unlocked => Console.WriteLine("play games: achievements unlocked " + string.Join(", ", unlocked.Select(achievement => achievement.id))));

        class Score : IScore
        {
            public long value { get; set; }
        }

        class Achievement : IAchievement
        {
            public string id { get; set; }
        }
    }

    public interface TokenClient { }
}

namespace GooglePlayGames.BasicApi
{
    public enum LeaderboardStart
    {
        TopScores,
        PlayerCentered
    }

    public enum LeaderboardCollection
    {
        Public,
        Social
    }

    public enum LeaderboardTimeSpan
    {
        Daily,
        Weekly,
        AllTime
    }

    public class LeaderboardScoreData
    {
        public IScore PlayerScore { get; internal set; }
    }

    public enum CommonStatusCodes { }

    public class PlayGamesClientConfiguration { }

    public class PlayerStats { }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }

    public class PendingResult<R> { }

    public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class PlayerStats { }

    public class Stats_LoadPlayerStatsResultObject { }
}
