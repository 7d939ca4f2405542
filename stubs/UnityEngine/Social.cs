// Stand-in for Unity's social API (UnityEngine.Social and UnityEngine.SocialPlatforms): the types that
// Social and the Play Games stand-in share. Until a platform is activated, nobody is signed in and
// every request answers false.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface IScore
    {
        long value { get; }
    }

    public interface IAchievement
    {
        string id { get; }
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void LoadAchievements(Action<IAchievement[]> callback);
        void ShowAchievementsUI();
    }
}

namespace UnityEngine
{
    public static class Social
    {
        public static ISocialPlatform Active { get; set; } = new NoPlatform();

        public static ILocalUser localUser => Active.localUser;
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) => Active.ReportProgress(achievementID, progress, callback);
        public static void LoadAchievements(Action<IAchievement[]> callback) => Active.LoadAchievements(callback);
        public static void ShowAchievementsUI() => Active.ShowAchievementsUI();

        internal sealed class NoPlatform : ISocialPlatform, ILocalUser
        {
            public ILocalUser localUser => this;
            public bool authenticated => false;

            public void Authenticate(Action<bool> callback)
            {
                Console.WriteLine("social: no platform active, not signed in");
                callback(false);
            }

            public void ReportProgress(string achievementID, double progress, Action<bool> callback) => callback(false);
            public void LoadAchievements(Action<IAchievement[]> callback) => callback(new IAchievement[0]);
            /// <summary>
            /// Prints a line instead of showing the platform's achievements screen as Unity does.
            /// </summary>
            public void ShowAchievementsUI() => Console.WriteLine("social: no platform active");
        }
    }
}
