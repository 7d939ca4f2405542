/*
 * Checks the numeric rules behind the features: word times, the thresholds for stars and
 * power-ups, Mirror's hundred-word cap, the loss counter and its ad schedule, the cap on rewarded
 * ads, achievement bands, how sign-in merges scores, refused power-ups and the limit on typed
 * input. Each test seeds the prefs or Play Games file with chosen values, plays through scene
 * commands and reads back saved values and printed output.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>The rules that the game's features rest on.</summary>
public class RuleTests : GameTest
{
    [Fact]
    public void Word_time_follows_its_length_and_the_keyboard_layout()
    {
        Launch();
        Run("Typing", "Play");
        // The first word gets 10 s if it has up to nine letters and 15 s otherwise.
        Assert.Equal(Word.Length <= 9 ? 10f : 15f, game.startTime);
        for (int i = 0; i < 6; i++)
        {
            Run("type " + Word, "wait 1.5");
            // From the second word on, the time depends on the layout: 10 s on QWERTY and 15 s on
            // the others, plus 5 for a word over nine letters. For example, a 12-letter word on
            // the ABC layout gets 20 s.
            Assert.Equal((game.randomKeyboardIndex == 0 ? 10f : 15f) + (Word.Length <= 9 ? 0f : 5f), game.startTime);
            Run("wait 1");
        }

        Run("Pause", "Home", "Mirror", "Play");
        // Mirror starts at 15 s when isLowerCase is 1 and 12 s otherwise, plus the same 5 for a
        // long word.
        Assert.Equal((game.isLowerCase == 1 ? 15f : 12f) + (Word.Length <= 9 ? 0f : 5f), game.startTime);
    }

    [Fact]
    public void Ten_words_earn_a_power_up_of_each_kind_whatever_an_AZ_level_holds()
    {
        // Level A is seeded with a star to show that AZ progress does not change this reward. Nine
        // words leave qwertyPower at 3, and the tenth raises both power-ups to 4 and plays the
        // power-up sound.
        Launch("alphabetStars_0=1");
        Run("Typing", "Play");
        Solve(9);
        Assert.Equal(3, Saved("qwertyPower"));
        Solve();

        Assert.Contains("sound: power-up", Said);
        Assert.Equal(new[] { 4, 4 }, new[] { Saved("qwertyPower"), Saved("timerPower") });
    }

    [Fact]
    public void Level_z_stars_at_nine_eighteen_twenty_six_without_rewards_and_azScore_rises_once()
    {
        Launch("alphabetStars_0=3", "azScore=4");
        Run("AZ", "NextGroup", "NextGroup", "Levelz", "Play");
        Assert.Contains(Word, game.alphaManager.az_array);
        int[] stars = new int[3];
        // Level z earns a star every nine words, with the last star at its 26th word. Batches of
        // 9, 9 and 8 give 1, 2 and 3 stars.
        foreach (int i in new[] { 0, 1 })
        {
            Solve(9);
            stars[i] = Saved("alphabetStars_26");
        }
        Solve(8);
        stars[2] = Saved("alphabetStars_26");

        Assert.Equal(new[] { 1, 2, 3 }, stars);
        // Mastering z raises azScore from 4 to 5, and qwertyPower stays 3 after 26 words, so this
        // level gives no power-ups.
        Assert.Equal(5, Saved("azScore"));
        Assert.Equal(3, Saved("qwertyPower"));
        Assert.Contains("levelUp: LEVEL MASTERED", scene.Screen());
        Run("Home", "AZ", "LevelA", "Play");
        // Level A was seeded at three stars, and 15 more words leave its stars at 3 and azScore at
        // 5, so a mastered level is not counted twice.
        Solve(15);
        Assert.Equal(3, Saved("alphabetStars_0"));
        Assert.Equal(5, Saved("azScore"));
    }

    [Fact]
    public void Mirror_is_mastered_at_its_hundredth_word_then_starts_over()
    {
        // A seeded mirrorScore of 99 starts at index 99. Solving it saves 100 and masters Mirror,
        // and the next game begins again at index 0.
        Launch("mirrorScore=99");
        Run("Mirror", "Play");
        Assert.Equal(game.reverseWordArray[99], Word.ToUpperInvariant());
        Solve();
        Assert.Contains("levelUp: LEVEL MASTERED", scene.Screen());
        Assert.Equal(100, Saved("mirrorScore"));

        Run("Home", "Mirror", "Play");
        Assert.Equal(game.reverseWordArray[0], Word.ToUpperInvariant());
    }

    /// <summary>
    /// Plays Mirror on the seeded values and waits 22 s, which is longer than Mirror's longest word
    /// time of 15 + 5 = 20 s, so the game is lost. The ad result is set before play.
    /// </summary>
    void Lose(string saved, ShowResult adResult = ShowResult.Finished)
    {
        Launch(saved);
        Advertisement.result = adResult;
        Run("Mirror", "Play", "wait 22");
    }

    [Fact]
    public void Game_over_shows_ads_at_the_third_sixth_and_ninth_loss_and_a_failed_one_steps_back()
    {
        // From a count of 2, this loss makes 3 and shows the plain video ad. The fourth loss,
        // after Restart, shows none, so only one ad line appears.
        Lose("gameOverCount=2");
        Assert.Contains("ad: video (Finished)", Said);
        Assert.Contains("levelUp: WORDS  :  0 / 100", scene.Screen());
        Run("Restart", "Play", "wait 22");
        Assert.Equal(4, Saved("gameOverCount"));
        Assert.Equal(2, Said.Split("ad:").Length);

        // From 8, the ninth loss shows the noskip ad and the count wraps to 0.
        Lose("gameOverCount=8");
        Assert.Contains("ad: noskip (Finished)", Said);
        Assert.Equal(0, Saved("gameOverCount"));

        // When the ad fails, the count goes back to its value before the loss: 5 stays 5 and 8
        // stays 8.
        Lose("gameOverCount=5", ShowResult.Failed);
        Assert.Equal(5, Saved("gameOverCount"));
        Lose("gameOverCount=8", ShowResult.Failed);
        Assert.Equal(8, Saved("gameOverCount"));
    }

    [Fact]
    public void Rewarded_ad_is_capped_at_99_and_pays_only_when_finished()
    {
        Launch("qwertyPower=97", "timerPower=40");
        Run("WatchAd", "AdYes");
        // The reward adds five of each but stops at 99, so 97 becomes 99 and 40 becomes 45.
        Assert.Equal(new[] { 99, 45 }, new[] { Saved("qwertyPower"), Saved("timerPower") });

        // A skipped ad pays nothing and leaves the offer on screen.
        Advertisement.result = ShowResult.Skipped;
        Run("WatchAd", "AdYes");
        Assert.Equal(new[] { 99, 45 }, new[] { Saved("qwertyPower"), Saved("timerPower") });
        Assert.Contains("offer:", scene.Screen());
    }

    [Fact]
    public void Achievements_unlock_by_band_and_only_when_signed_in()
    {
        Launch("infiniteScore=40", "mirrorScore=100", "azScore=18");
        LeaderBoard_Manager boards = LeaderBoard_Manager.instance;
        Run("LeaderboardPanel", "Achievements");
        // Before sign-in, pressing Achievements sets no unlock flag.
        Assert.Equal(0, Saved("achievement_unlocked2"));

        Run("PlayGames", "Achievements");
        // Each seeded score reaches one band of its kind: 40 words for expert, 100 Mirror words
        // for legend and 18 AZ levels for master. After sign-in, flags 2, 4 and 6 of the seven are
        // set.
        Assert.Contains("play games: achievements unlocked " + string.Join(", ", boards.ACHIEVEMENT_ID_WORD_EXPERT, boards.ACHIEVEMENT_ID_MW_LEGEND, boards.ACHIEVEMENT_ID_AZ_MASTER) + Environment.NewLine, Said);
        Assert.Equal(new[] { 0, 1, 0, 1, 0, 1, 0 }, new[] { 1, 2, 3, 4, 5, 6, 7 }.Select(n => Saved("achievement_unlocked" + n)));
    }

    [Fact]
    public void Sign_in_keeps_the_higher_of_the_stored_and_the_local_score()
    {
        SavedGames("board " + GPGSIds.leaderboard_a__z_words + "=20", "board " + GPGSIds.leaderboard_infinite_words + "=3");
        Launch("azScore=12", "infiniteScore=7", "mirrorScore=4");
        Run("LeaderboardPanel", "PlayGames");

        // Sign-in keeps the higher score per board: the stored AZ 20 beats the local 12, the local
        // infinite 7 beats the stored 3, and mirror, which has no stored board, stays 4.
        Assert.Equal(new[] { 20, 7, 4 }, new[] { Saved("azScore"), Saved("infiniteScore"), Saved("mirrorScore") });
    }

    [Fact]
    public void Power_ups_are_refused_at_zero_and_QWERTY_is_refused_on_QWERTY()
    {
        Launch("timerPower=0");
        Run("Typing", "Play");
        // The loop first brings up a layout other than QWERTY, then Restart and Play begin a new
        // game whose first word is back on QWERTY.
        for (int i = 0; i < 30 && game.randomKeyboardIndex == 0; i++)
        {
            Solve();
        }
        Run("Pause", "Restart", "Play");
        float time = game.startTime;
        Run("TimerPower", "QwertyPower");

        // With no timer power-ups left and QWERTY showing, both buttons change nothing: the time,
        // the counts and the sounds stay as they were.
        Assert.Equal(time, game.startTime);
        Assert.Equal(new[] { 0, 3 }, new[] { Saved("timerPower"), Saved("qwertyPower") });
        Assert.DoesNotContain("power-up", Said);
    }

    [Fact]
    public void Typed_input_turns_red_when_wrong_and_stops_at_fifteen_letters()
    {
        Launch();
        Run("Typing", "Play");
        string word = Word;
        // As many wrong letters as the word has turn the input red and score nothing.
        Run("type " + new string('Q', word.Length));
        Assert.Contains("typed: " + new string('Q', word.Length) + " (red)", scene.Screen());
        Assert.DoesNotContain("correct", Said);

        // Sixteen more Qs stop at fifteen letters in all, and the word is not replaced.
        Run("type QQQQQQQQQQQQQQQQ");
        Assert.Equal(15, game.t_userText.text.Length);
        Assert.Equal(word, Word);
    }

    [Fact]
    public void Launch_keeps_saved_values_and_wraps_the_loss_count_past_nine()
    {
        Launch("qwertyPower=7", "nosound=0", "gameOverCount=10");

        // Seeded values are kept and missing ones get defaults, timerPower 3 among them. A loss
        // count of 10 is read back as 0, and nosound=0 shows SOUND OFF.
        Assert.Equal(new[] { 7, 3, 0, 0 }, new[] { Saved("qwertyPower"), Saved("timerPower"), Saved("nosound"), Saved("gameOverCount") });
        Assert.Contains("SoundOff: SOUND OFF", scene.Screen());
    }
}
