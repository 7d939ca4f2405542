/*
 * Connects the game to Google Play Games for sign-in, leaderboards and achievements through one
 * instance kept across scene loads. Sign-in activates the platform. Once sign-in finishes, it
 * copies the player's three leaderboard scores into PlayerPrefs unless the local value is higher.
 * Opening the leaderboards first sends the three stored scores and then shows the board. Opening
 * achievements reports any that the stored scores have earned, or starts sign-in if the player is
 * not signed in. Per-achievement flags in PlayerPrefs stop repeat reports after a report succeeds.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.Assertions;

public class LeaderBoard_Manager : MonoBehaviour
{
    /// <summary>
    /// This is set in Start, not Awake, so it stays null until the first instance's Start has run.
    /// </summary>
    public static LeaderBoard_Manager instance;

    private void Start()
    {
        // The first instance claims the slot and survives scene loads; any later copy destroys its
        // own GameObject.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
        else
        {
            Destroy(this.gameObject);
        }

    }

    /// <summary>
    /// These public fields are serialized, so values saved in the Inspector take precedence over
    /// these GPGSIds initializers.
    /// </summary>
    public string LEADERBOARD_ID_AZ = GPGSIds.leaderboard_a__z_words;
    public string LEADERBOARD_ID_Infinite = GPGSIds.leaderboard_infinite_words;
    public string LEADERBOARD_ID_Mirror = GPGSIds.leaderboard_mirror_words;

    public string ACHIEVEMENT_ID_WORD_NOVICE = GPGSIds.achievement_word__novice;
    public string ACHIEVEMENT_ID_WORD_EXPERT = GPGSIds.achievement_word_expert;
    public string ACHIEVEMENT_ID_MW_EXPERT = GPGSIds.achievement_mirror_words_expert;
    public string ACHIEVEMENT_ID_MW_LEGEND = GPGSIds.achievement_mirror_words_legend;
    public string ACHIEVEMENT_ID_AZ_GRADUATE = GPGSIds.achievement_az_graduate;
    public string ACHIEVEMENT_ID_AZ_MASTER = GPGSIds.achievement_az_master;
    public string ACHIEVEMENT_ID_AZ_LEGEND = GPGSIds.achievement_az_legend;


    public void f_openLeaderBoards()
    {
        if (Social.localUser.authenticated)
        {
            // The report callbacks are empty, so the results are ignored. The board is shown right
            // after these calls are issued, not after the reports finish.
            GooglePlayGames.PlayGamesPlatform.Instance.ReportScore(PlayerPrefs.GetInt("azScore"), LEADERBOARD_ID_AZ, (bool success1) => { });
            GooglePlayGames.PlayGamesPlatform.Instance.ReportScore(PlayerPrefs.GetInt("infiniteScore"), LEADERBOARD_ID_Infinite, (bool success1) => { });
            GooglePlayGames.PlayGamesPlatform.Instance.ReportScore(PlayerPrefs.GetInt("mirrorScore"), LEADERBOARD_ID_Mirror, (bool success1) => { });
            GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI();
        }
    }

    public void f_playGameServicesButtonClicked()
    {
        // Activate makes Play Games the Social platform, so it has to run before
        // Social.localUser.Authenticate.
        GooglePlayGames.PlayGamesPlatform.Activate();
        Social.localUser.Authenticate((bool success) =>
        {
            // Authenticate completes through its callback, so the stored scores are pulled here,
            // once the sign-in has finished.
            if (Social.localUser.authenticated)
            {
                // PlayerCentered with a row count of 1 asks for the rows around the player, but
                // only data.PlayerScore is read.
                GooglePlayGames.PlayGamesPlatform.Instance.LoadScores(LEADERBOARD_ID_AZ, LeaderboardStart.PlayerCentered, 1, LeaderboardCollection.Public, LeaderboardTimeSpan.AllTime, (LeaderboardScoreData data) =>
                {
                    // The server score replaces the local one only when it is at least as high, so a
                    // local best is never lowered; a local 12 against a server 20 becomes 20. A player
                    // with no score on the board gets no PlayerScore, and the local best stays.
                    if (data.PlayerScore != null && PlayerPrefs.GetInt("azScore") <= data.PlayerScore.value)
                    {
                        PlayerPrefs.SetInt("azScore", (int)data.PlayerScore.value);
                    }

                });

                GooglePlayGames.PlayGamesPlatform.Instance.LoadScores(LEADERBOARD_ID_Infinite, LeaderboardStart.PlayerCentered, 1, LeaderboardCollection.Public, LeaderboardTimeSpan.AllTime, (LeaderboardScoreData data) =>
                {
                    // This uses the same rule as the A–Z board: the server value is copied only
                    // when the local one is not higher.
                    if (data.PlayerScore != null && PlayerPrefs.GetInt("infiniteScore") <= data.PlayerScore.value)
                    {
                        PlayerPrefs.SetInt("infiniteScore", (int)data.PlayerScore.value);
                    }

                });

                GooglePlayGames.PlayGamesPlatform.Instance.LoadScores(LEADERBOARD_ID_Mirror, LeaderboardStart.PlayerCentered, 1, LeaderboardCollection.Public, LeaderboardTimeSpan.AllTime, (LeaderboardScoreData data) =>
                {
                    if (data.PlayerScore != null && PlayerPrefs.GetInt("mirrorScore") <= data.PlayerScore.value)
                    {
                        PlayerPrefs.SetInt("mirrorScore", (int)data.PlayerScore.value);
                    }

                });

                Social.LoadAchievements(achievements => { });
            }
        });
    }

    public void f_openAchievementBoards()
    {
        if (Social.localUser.authenticated)
        {
            // Achievements earned by the stored scores are reported before the list opens.
            f_unlockAchievement();
            Social.ShowAchievementsUI();
        }
        //If user is not logged in, he/she is logged in first
        else if (Social.localUser.authenticated == false)
        {
            // This branch only signs in. The callback does nothing, so the achievement list is not
            // shown on this call.
            Social.localUser.Authenticate((bool success) =>
            {

            });
        }
    }

    /// <summary>
    /// Each achievement is reported at 100 percent, which unlocks it fully, when its stored score
    /// falls in a band and its flag is 0. The flag is set only in the success callback, so a failed
    /// report is tried again on the next call.
    /// </summary>
    public void f_unlockAchievement()
    {
        // The bands are capped, so an infinite score of 20 meets only the novice check and a score
        // of 35 meets only the expert check.
        if (PlayerPrefs.GetInt("infiniteScore") >= 15 && PlayerPrefs.GetInt("infiniteScore") <= 29 && PlayerPrefs.GetInt("achievement_unlocked1") == 0)
        {
            Social.ReportProgress(ACHIEVEMENT_ID_WORD_NOVICE, 100.0f, (bool success) =>
            {
                if (success)
                {
                    PlayerPrefs.SetInt("achievement_unlocked1", 1);
                }
            });

        }

        if (PlayerPrefs.GetInt("infiniteScore") >= 30 && PlayerPrefs.GetInt("achievement_unlocked2") == 0)
        {
            Social.ReportProgress(ACHIEVEMENT_ID_WORD_EXPERT, 100.0f, (bool success) =>
            {
                if (success)
                {
                    PlayerPrefs.SetInt("achievement_unlocked2", 1);
                }
            });

        }

        // Mirror scores of 50 to 99 meet the expert check, and scores of 100 or more meet only the
        // legend check.
        if (PlayerPrefs.GetInt("mirrorScore") >= 50 && PlayerPrefs.GetInt("mirrorScore") <= 99 && PlayerPrefs.GetInt("achievement_unlocked3") == 0)
        {
            Social.ReportProgress(ACHIEVEMENT_ID_MW_EXPERT, 100.0f, (bool success) =>
            {
                if (success)
                {
                    PlayerPrefs.SetInt("achievement_unlocked3", 1);
                }
            });

        }

        if (PlayerPrefs.GetInt("mirrorScore") >= 100 && PlayerPrefs.GetInt("achievement_unlocked4") == 0)
        {
            Social.ReportProgress(ACHIEVEMENT_ID_MW_LEGEND, 100.0f, (bool success) =>
            {
                if (success)
                {
                    PlayerPrefs.SetInt("achievement_unlocked4", 1);
                }
            });

        }

        // The A–Z bands are 9–17, 18–26 and 27 upward; a stored 20 meets only the master check.
        if (PlayerPrefs.GetInt("azScore") >= 9 && PlayerPrefs.GetInt("azScore") <= 17 && PlayerPrefs.GetInt("achievement_unlocked5") == 0)
        {
            Social.ReportProgress(ACHIEVEMENT_ID_AZ_GRADUATE, 100.0f, (bool success) =>
            {
                if (success)
                {
                    PlayerPrefs.SetInt("achievement_unlocked5", 1);
                }
            });
        }

        if (PlayerPrefs.GetInt("azScore") >= 18 && PlayerPrefs.GetInt("azScore") <= 26 && PlayerPrefs.GetInt("achievement_unlocked6") == 0)
        {
            Social.ReportProgress(ACHIEVEMENT_ID_AZ_MASTER, 100.0f, (bool success) =>
            {
                if (success)
                {
                    PlayerPrefs.SetInt("achievement_unlocked6", 1);
                }
            });
        }

        if (PlayerPrefs.GetInt("azScore") >= 27 && PlayerPrefs.GetInt("achievement_unlocked7") == 0)
        {
            Social.ReportProgress(ACHIEVEMENT_ID_AZ_LEGEND, 100.0f, (bool success) =>
            {
                if (success)
                {
                    PlayerPrefs.SetInt("achievement_unlocked7", 1);
                }
            });
        }

    }

}
