/*
 * Drives the game end to end, one feature per test, by feeding the scene command strings: button
 * names, "type" with letters, "wait" and "hold" with seconds. Each test then checks three things:
 * the screen text the scene prints, the console log of sounds, vibrations, ads, fetches and Play
 * Games calls, and the values written to the prefs file. The helpers Launch, Run, Solve, Saved and
 * Keys come from the base class, and every test calls Launch before anything else so that the
 * scene exists.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test for each thing the game offers, played through the scene's buttons as a player would.</summary>
public class FeatureTests : GameTest
{
    [Fact]
    public void Launch_seeds_missing_defaults_and_the_menu_shows_them()
    {
        Launch();

        // The prefs file starts empty, so these four values can only be defaults that the game
        // writes at launch. The 27 level keys run from alphabetStars_0 to alphabetStars_26.
        Assert.Equal(new[] { 3, 3, 1, 1 }, new[] { Saved("qwertyPower"), Saved("timerPower"), Saved("nosound"), Saved("vibrate") });
        Assert.All(Enumerable.Range(0, 27), level => Assert.True(PlayerPrefs.HasKey("alphabetStars_" + level)));
        Assert.Contains("qwertyPowers: 3", scene.Screen());
        // With the default nosound=1 no OFF label shows, while the rule tests show that nosound=0
        // gives SOUND OFF, so 1 means sound on.
        Assert.DoesNotContain("OFF", scene.Screen());
        Run("AZ");
        Assert.Contains("stars: A 0, B 0", scene.Screen());
    }

    [Fact]
    public void Typing_a_right_word_scores_it_and_brings_the_next_after_a_second_on_a_new_layout()
    {
        Launch();
        Run("Typing", "Play", "wait 1.5");
        string first = Word;
        // The full starting time must still show after the 1.5 s wait: 10 for a word of up to nine
        // letters, 15 for a longer one.
        Assert.Contains("timer: " + (first.Length <= 9 ? 10 : 15), scene.Screen());

        // 0.9 s after a right word the old word still shows, and by 1.1 s it has changed, so the
        // next word arrives between those two points.
        Run("type " + first, "wait 0.9");
        Assert.Contains("sound: correct", Said);
        Assert.Equal(first, Word);
        Run("wait 0.2");
        Assert.NotEqual(first, Word);
        // randomKeyboardIndex picks among the three layouts in this order, and the key labels must
        // spell out the chosen one. Index 0 is QWERTY.
        Assert.Equal(string.Concat(new[] { game.qwertyKeyboard, game.abcKeyboard, game.zyxKeyboard }[game.randomKeyboardIndex]), Keys);
        Assert.Contains("score: 1", scene.Screen());
        // infiniteScore is saved as each word is scored, while the game is still running.
        Assert.Equal(1, Saved("infiniteScore"));
    }

    [Fact]
    public void Mirror_resumes_at_the_saved_word_upside_down_and_saves_each_word()
    {
        // A seeded mirrorScore of 5 makes play resume at index 5 of reverseWordArray. The shown
        // word is upper-cased before the comparison so that its case does not matter.
        Launch("mirrorScore=5");
        Run("Mirror", "Play");

        Assert.Equal(game.reverseWordArray[5], Word.ToUpperInvariant());
        Assert.Contains("(upside down)", scene.Screen());
        Run("type " + Word);
        // The player types the word exactly as shown, and the input field echoes it unchanged.
        Assert.Equal(Word, game.t_userText.text);
        Assert.Contains("sound: correct", Said);
        // Solving the word at index 5 saves 6, so the next launch resumes at index 6.
        Assert.Equal(6, Saved("mirrorScore"));
    }

    [Fact]
    public void AZ_level_stars_at_five_ten_fifteen_then_mastered()
    {
        Launch();
        // Each NextGroup press moves to the next group of level buttons. The second group starts
        // at J, the third ends with Z and z, and the press after that leads back to the group that
        // holds LevelA.
        Run("AZ", "NextGroup");
        Assert.Contains("stars: J 0", scene.Screen());
        Run("NextGroup");
        Assert.Contains("Z 0, z 0", scene.Screen());
        Run("NextGroup", "LevelA", "Play");
        Assert.Contains(Word, game.alphaManager.a_array);

        // Level A earns a star every five words. The saved stars are read after each batch: 5
        // words give 1, 10 give 2 and 15 give 3.
        int[] stars = new int[3];
        for (int i = 0; i < 3; i++)
        {
            Solve(5);
            stars[i] = Saved("alphabetStars_0");
        }
        Assert.Equal(new[] { 1, 2, 3 }, stars);
        // azScore counts mastered levels, so it rises to 1 once level A reaches three stars.
        Assert.Equal(1, Saved("azScore"));
        Assert.Contains("levelUp: LEVEL MASTERED", scene.Screen());
        Run("Home", "AZ");
        Assert.Contains("stars: A 1,", scene.Screen());
        // Back leaves the level menu for the main menu.
        Run("Back");
        Assert.Contains("Typing", scene.Screen());
    }

    [Fact]
    public void Word_journey_plays_the_category_through_its_ten_words()
    {
        Launch();
        Run("WordJourney", "Level1", "Play");

        // Level1 of the journey draws its words from countryArray, and ten solved words master it.
        Assert.Contains(Word, game.wjManager.countryArray);
        Solve(10);
        Assert.Contains("levelUp: LEVEL MASTERED", scene.Screen());
        // Starting an AZ game after the journey must clear isWJGameStarted, so that the words come
        // from a_array rather than the journey's category.
        Run("Home", "AZ", "LevelA", "Play");
        Assert.Contains(Word, game.alphaManager.a_array);
        Assert.False(game.isWJGameStarted);
    }

    [Fact]
    public void Spell_speaks_the_hidden_word_then_judges_it_when_typed()
    {
        Launch();
        Run("Spell", "Play", "Speak");

        // Speak fetches spoken audio whose request address carries src=Spell followed by the word,
        // then plays it. The word itself stays off screen.
        Assert.Contains("src=Spell" + Word + Environment.NewLine, Said);
        Assert.Contains("sound: speech", Said);
        Assert.DoesNotContain("word:", scene.Screen());
        // The round starts two seconds after Speak: it has not started at 1.9 s and has started at
        // 2.0 s.
        Run("wait 1.9");
        Assert.False(game.isVoiceGameStarted);
        Run("wait 0.1");
        Assert.True(game.isVoiceGameStarted);
        // Once started, the timer line shows startTime rounded.
        Assert.Contains("timer: " + Mathf.Round(game.startTime) + Environment.NewLine, scene.Screen());
        Run("type " + Word);
        Assert.Contains("sound: correct", Said);
        // After the first word, 2.5 s waits let each next word arrive, and nine more solved words
        // make ten, which masters the level.
        Run("wait 2.5");
        Solve(9);
        Assert.Contains("levelUp: LEVEL MASTERED", scene.Screen());
        // Leaving with Home, or with Pause then Home, before the two seconds pass must cancel the
        // delayed start, even when another mode is started at once.
        Run("Home", "Spell", "Speak", "wait 2.1");
        Assert.False(game.isVoiceGameStarted);
        Run("Play", "Speak", "Pause", "Home", "Typing", "Play", "wait 2.1");
        Assert.False(game.isVoiceGameStarted);
    }

    [Fact]
    public void Time_out_ends_the_game_after_vibrations()
    {
        Launch();
        // Waiting 17 s after typing a wrong Q outlasts the 10 or 15 s word time, so the round
        // times out.
        Run("Typing", "Play", "type Q", "wait 17");

        string screen = scene.Screen();
        // The log must hold two 100 ms pulses back to back, then pulses of 200 and 300 ms.
        Assert.Contains("vibrate: 100 ms" + Environment.NewLine + "vibrate: 100 ms", Said);
        Assert.Contains("vibrate: 200 ms", Said);
        Assert.Contains("vibrate: 300 ms", Said);
        Assert.Contains("sound: wrong", Said);
        Assert.Contains("typed: Q (red)", screen);
        Assert.Contains("levelUp: HIGH SCORE  :  0", screen);
        // At game over, Delete, Restart and Home must be the last line printed, and the loss is
        // counted in gameOverCount.
        Assert.EndsWith("buttons: Delete Restart Home" + Environment.NewLine, screen);
        Assert.Equal(1, Saved("gameOverCount"));
    }

    [Fact]
    public void Pause_freezes_time_and_keys_and_Restart_and_Home_end_the_game()
    {
        Launch();
        Run("AZ", "LevelB", "Play");
        Solve();
        Run("Pause");
        float left = game.startTime;
        // While paused, 5 s of waiting leave startTime unchanged and typing is refused with a
        // printed note. After Resume, a single second lowers it again.
        Run("wait 5", "type B");
        Assert.Equal(left, game.startTime);
        Assert.Contains("the keyboard is covered", Said);
        Run("Resume", "wait 1");
        Assert.True(game.startTime < left);

        // Waiting 12 s after Restart shows no game-over screen ("WORDS") and counts no loss, so
        // Restart stops the round outright.
        Run("Pause", "Restart", "wait 12");
        Assert.DoesNotContain("WORDS", scene.Screen());
        Assert.Equal(0, Saved("gameOverCount"));
        Run("Play");
        Solve();
        Assert.Contains("score: 1", scene.Screen());
        Run("Pause", "Home");
        Assert.False(game.isAlphaGameStarted);
        Assert.Contains("Typing Mirror Spell AZ WordJourney", scene.Screen());
    }

    [Fact]
    public void Power_ups_add_five_seconds_and_put_back_the_QWERTY_layout()
    {
        Launch();
        Run("Typing", "Play");
        float time = game.startTime;
        Run("TimerPower");
        // TimerPower adds exactly 5 s to the time left.
        Assert.Equal(time + 5, game.startTime);
        // Words are solved, up to 30 of them, until a layout other than QWERTY comes up.
        // QwertyPower is refused on QWERTY, so it can only be tested away from it.
        for (int i = 0; i < 30 && game.randomKeyboardIndex == 0; i++)
        {
            Solve();
        }
        Run("QwertyPower");

        Assert.Equal(string.Concat(game.qwertyKeyboard), Keys);
        // Each use spends one of the three starting power-ups, leaving 2 of each, and the counter
        // label shows the new count.
        Assert.Equal(new[] { 2, 2 }, new[] { Saved("qwertyPower"), Saved("timerPower") });
        Assert.Equal("2", scene.ui.t_numQwertyPower.text);
    }

    [Fact]
    public void Delete_removes_a_letter_a_tap_and_one_each_tenth_of_a_second_held()
    {
        Launch();
        // A tap on Delete removes one letter, so five Qs become four.
        Run("Typing", "Play", "type QQQQQ", "Delete");
        Assert.Equal("QQQQ", game.t_userText.text);
        // Holding Delete for 0.35 s removes three more, one each tenth of a second, which leaves
        // one Q.
        Run("hold 0.35");
        Assert.Equal("Q", game.t_userText.text);
    }

    [Fact]
    public void Sound_and_vibrate_settings_silence_the_game_and_are_kept()
    {
        Launch();
        Run("Sound", "Vibrate");
        // A new Scene restarts the program on the same prefs file, so the OFF labels show that the
        // settings were kept.
        scene = new Scene();

        Assert.Contains("SoundOff: SOUND OFF", scene.Screen());
        Assert.Contains("VibrateOff: VIBRATE OFF", scene.Screen());
        // A timed-out game prints both sound and vibrate lines in the time-out test, but with
        // these settings it prints neither.
        Run("Typing", "Play", "wait 17");
        Assert.Contains("HIGH SCORE", scene.Screen());
        Assert.DoesNotContain("sound:", Said);
        Assert.DoesNotContain("vibrate:", Said);
    }

    [Fact]
    public void Rewarded_ad_gives_five_of_each_power_up()
    {
        Launch();
        Run("WatchAd");
        Assert.Contains("offer:", scene.Screen());
        // AdYes plays the rewarded video, which the log reports as Finished here, and adds five of
        // each power-up: 3 + 5 = 8.
        Run("AdYes");

        Assert.Contains("ad: rewardedVideo (Finished)", Said);
        Assert.Equal(new[] { 8, 8 }, new[] { Saved("qwertyPower"), Saved("timerPower") });
        Assert.Contains("qwertyPowers: 8", scene.Screen());
        Assert.DoesNotContain("offer:", scene.Screen());
        // AdNo closes the offer without showing an ad.
        Run("WatchAd", "AdNo");
        Assert.DoesNotContain("offer:", scene.Screen());
    }

    [Fact]
    public void Play_games_signs_in_pulls_scores_and_shows_boards_and_achievements()
    {
        // The Play Games file holds a board score of 25 before launch.
        SavedGames("board " + GPGSIds.leaderboard_infinite_words + "=25");
        Launch();
        LeaderBoard_Manager boards = LeaderBoard_Manager.instance;
        Run("LeaderboardPanel", "Achievements");
        // Before sign-in, Achievements is pressed and no user is signed in.
        Assert.False(Social.localUser.authenticated);

        Run("PlayGames");
        // Signing in pulls the stored 25 into infiniteScore, because it beats the local 0.
        Assert.Equal(25, Saved("infiniteScore"));
        Run("Mirror", "Play");
        Solve();
        // A solved Mirror word is posted to the Mirror board at once.
        Assert.Contains("play games: score 1 to " + boards.LEADERBOARD_ID_Mirror + Environment.NewLine, Said);
        Run("Pause", "Home", "LeaderboardPanel", "Leaderboards");
        Assert.Contains("play games: leaderboards " + GPGSIds.leaderboard_infinite_words + " 25, " + GPGSIds.leaderboard_mirror_words + " 1", Said);
        Run("Achievements");
        Assert.Contains("play games: achievements unlocked " + boards.ACHIEVEMENT_ID_WORD_NOVICE, Said);
    }

    [Fact]
    public void Rate_us_opens_the_store_page()
    {
        Launch();
        Run("RateUs");
        // Only the start of the store address is checked, not the app id after id=.
        Assert.Contains("open URL: https://play.google.com/store/apps/details?id=", Said);
    }
}
