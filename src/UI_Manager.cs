/*
 * Drives the menu and game screens by switching GameObjects on and off. A level click picks a word
 * list in wordJourneyGameManager or alphabetsManager from the last character of the clicked
 * button's name. Other handlers open the typing, spell and reverse screens, pause and resume
 * through Time.timeScale, and return Home by resetting GameManager's flags, keyboard and layout.
 * Settings and power-up counts live in PlayerPrefs, which PlayerSaveData seeds; each setting
 * button shows its child at index 1 when that setting is off.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using GooglePlayGames.BasicApi;
using GooglePlayGames;
using GooglePlayGames.Native.PInvoke;
using Com.Google.Android.Gms.Games.Stats;
using Com.Google.Android.Gms.Common.Api;
using UnityEngine.Advertisements;

public class UI_Manager : MonoBehaviour
{
	public GameObject mainMenu, typingGame, spellGame, reverseGame;
	public GameObject b_keyboardOverlay,
					  UIObjects,
					  wordJourneylevelHolder,
					  gameButtonHolder,
					  wjgameManager,
					  alphaGameManager,
					  alphaLevelHolder,
					  alphabetsGroupAI,
					  alphabetsGroupJR,
					  alphabetsGroupSZ,
					  b_qwertyPower,
					  b_timerPower,
					  rewardPanel,
					  homeButton,
					  resumeButton,
					  leaderBoardPanel;
	/// <summary>
	/// Holds the last character of the clicked alphabet level button's name, as set by
	/// f_alphaLevelButtonClicked.
	/// </summary>
	public string alphabetName = string.Empty;

	public Image i_keyboardBG,
				 i_restartBG,
				 i_score,
				 i_timer,
				 i_wordBG,
				 i_userWordBG,
				 i_playButton,
				 i_timerIcon,
				 i_restartIcon,
				 i_playIcon,
				 i_pauseBG,
				 i_playWJButton,
				 i_vibrate,
				 i_sound;

	public Text t_numTimerPower, t_numQwertyPower;
	public Transform keyboardPanel;
	public GameManager gameManager;
	public wordJourneyGameManager wjGMScript;
	public alphabetsManager alphaScript;
	public AudioManager audioManager;
	public EventSystem ev;
	/// <summary>
	/// Holds one star image per alphabet level, indexed like the alphabetStars_ keys 0–26.
	/// f_setLevelStars indexes it directly, so it needs at least 27 entries.
	/// </summary>
	public Image[] levelstars = new Image[27];
	public Color[] bgColor;
	/// <summary>
	/// wjCategoryIndex is the 0-based word journey category. alphabetGroupIndex is 0, 1 or 2 for
	/// the A–I, J–R and S–Z button groups.
	/// </summary>
	public int colorIndex, wjCategoryIndex, alphabetGroupIndex;

	void Start()
	{
		// The stars come from PlayerPrefs values that PlayerSaveData seeds in Awake. For objects
		// in the loaded scene, Unity runs Awake before any Start, so each key already exists here.
		f_setLevelStars();

		t_numQwertyPower.text = PlayerPrefs.GetInt("qwertyPower").ToString();
		t_numTimerPower.text = PlayerPrefs.GetInt("timerPower").ToString();

		// Despite its name, a nosound value of 1 means sound is on: it hides the child at index 1
		// of the button's parent and enables the AudioManager's AudioSource. A value of 0 shows
		// that child and disables the source.
		i_sound.transform.parent.GetChild(1).gameObject.SetActive(
			PlayerPrefs.GetInt("nosound") == 1 ? false : true
		);

		// vibrate follows the same rule: 1 hides the indicator child and 0 shows it.
		i_vibrate.transform.parent.GetChild(1).gameObject.SetActive(
			PlayerPrefs.GetInt("vibrate") == 1 ? false : true
		);

		audioManager.gameObject.GetComponent<AudioSource>().enabled = (PlayerPrefs.GetInt("nosound") == 1 ? true : false);

		// Replaces whatever bgColor held in the Inspector with these six colors.
		bgColor = new Color[] { Color.red, Color.black, Color.blue, Color.cyan, Color.green, Color.yellow};
		mainMenu.SetActive(true);
		typingGame.SetActive(false);
	}

	public void f_wordJourneyButtonClicked()
	{
		// Opens the word journey category list in place of the mode buttons; f_levelButtonClicked
		// then picks the words.
		wjgameManager.SetActive(true);
		wordJourneylevelHolder.SetActive(true);
		gameButtonHolder.SetActive(false);
	}

	public void f_alphabetGameButtonClicked()
	{
		rewardPanel.SetActive(false);
		leaderBoardPanel.SetActive(false);

		// Child 1 of mainMenu is found by position, so reordering mainMenu's children changes what
		// gets hidden. f_backToMainMenuCliked and f_homeButtonClicked show it again.
		mainMenu.transform.GetChild(1).gameObject.SetActive(false);
		alphaGameManager.SetActive(true);
		alphaLevelHolder.SetActive(true);
		gameButtonHolder.SetActive(false);
	}

	public void f_levelButtonClicked()
	{
		// Reads the selected button's last name character as a 1-based category number. A button
		// named Level3 gives 3 - 1 = 2, the superhero list. A last character that is not a digit
		// makes int.Parse throw FormatException.
		wjCategoryIndex = int.Parse(ev.currentSelectedGameObject.name.Substring(ev.currentSelectedGameObject.name.Length - 1)) - 1;

		UIObjects.SetActive(true);

		// Arrays are reference types, so wordArray becomes the category array itself, not a copy,
		// and writing into wordArray changes that category.
		if (wjCategoryIndex == 0)
		{
			wjGMScript.wordArray = wjGMScript.countryArray;
		}
		else if (wjCategoryIndex == 1)
		{
			wjGMScript.wordArray = wjGMScript.movieArray;
		}
		else if (wjCategoryIndex == 2)
		{
			wjGMScript.wordArray = wjGMScript.superheroArray;
		}
		else if (wjCategoryIndex == 3)
		{
			wjGMScript.wordArray = wjGMScript.fruitArray;
		}
		else if (wjCategoryIndex == 4)
		{
			wjGMScript.wordArray = wjGMScript.brandArray;
		}
		else if (wjCategoryIndex == 5)
		{
			wjGMScript.wordArray = wjGMScript.citiesArray;
		}
		else if (wjCategoryIndex == 6)
		{
			wjGMScript.wordArray = wjGMScript.elementArray;
		}
		else if (wjCategoryIndex == 7)
		{
			wjGMScript.wordArray = wjGMScript.animalArray;
		}
		else if (wjCategoryIndex == 8)
		{
			wjGMScript.wordArray = wjGMScript.videoGameArray;
		}
		else if (wjCategoryIndex == 9)
		{
			wjGMScript.wordArray = wjGMScript.sportsArray;
		}
		wordJourneylevelHolder.SetActive(false);
	}


	public void f_alphaLevelButtonClicked()
	{
		// Uppercase A–Z select the letter lists with alphabetIndex 0–25, and lowercase z selects
		// the combined list with index 26, matching the 27 star slots. For example, a button named
		// LevelQ gives Q, q_array and index 16.
		alphabetName = ev.currentSelectedGameObject.name.Substring(ev.currentSelectedGameObject.name.Length - 1);

		UIObjects.SetActive(true);

		// The comparison is case-sensitive, so Z and z pick different lists. Any other character
		// leaves the previous list and index in place.
		if (alphabetName == "A")
		{
			alphaScript.wordArray = alphaScript.a_array;
			alphaScript.alphabetIndex = 0;

		}
		else if (alphabetName == "B")
		{
			alphaScript.wordArray = alphaScript.b_array;
			alphaScript.alphabetIndex = 1;
		}
		else if (alphabetName == "C")
		{
			alphaScript.wordArray = alphaScript.c_array;
			alphaScript.alphabetIndex = 2;
		}
		else if (alphabetName == "D")
		{
			alphaScript.wordArray = alphaScript.d_array;
			alphaScript.alphabetIndex = 3;
		}
		else if (alphabetName == "E")
		{
			alphaScript.wordArray = alphaScript.e_array;
			alphaScript.alphabetIndex = 4;
		}
		else if (alphabetName == "F")
		{
			alphaScript.wordArray = alphaScript.f_array;
			alphaScript.alphabetIndex = 5;
		}
		else if (alphabetName == "G")
		{
			alphaScript.wordArray = alphaScript.g_array;
			alphaScript.alphabetIndex = 6;
		}
		else if (alphabetName == "H")
		{
			alphaScript.wordArray = alphaScript.h_array;
			alphaScript.alphabetIndex = 7;
		}
		else if (alphabetName == "I")
		{
			alphaScript.wordArray = alphaScript.i_array;
			alphaScript.alphabetIndex = 8;
		}
		else if (alphabetName == "J")
		{
			alphaScript.wordArray = alphaScript.j_array;
			alphaScript.alphabetIndex = 9;
		}
		else if (alphabetName == "K")
		{
			alphaScript.wordArray = alphaScript.k_array;
			alphaScript.alphabetIndex = 10;
		}
		else if (alphabetName == "L")
		{
			alphaScript.wordArray = alphaScript.l_array;
			alphaScript.alphabetIndex = 11;
		}
		else if (alphabetName == "M")
		{
			alphaScript.wordArray = alphaScript.m_array;
			alphaScript.alphabetIndex = 12;
		}
		else if (alphabetName == "N")
		{
			alphaScript.wordArray = alphaScript.n_array;
			alphaScript.alphabetIndex = 13;
		}
		else if (alphabetName == "O")
		{
			alphaScript.wordArray = alphaScript.o_array;
			alphaScript.alphabetIndex = 14;
		}
		else if (alphabetName == "P")
		{
			alphaScript.wordArray = alphaScript.p_array;
			alphaScript.alphabetIndex = 15;
		}
		else if (alphabetName == "Q")
		{
			alphaScript.wordArray = alphaScript.q_array;
			alphaScript.alphabetIndex = 16;
		}
		else if (alphabetName == "R")
		{
			alphaScript.wordArray = alphaScript.r_array;
			alphaScript.alphabetIndex = 17;
		}
		else if (alphabetName == "S")
		{
			alphaScript.wordArray = alphaScript.s_array;
			alphaScript.alphabetIndex = 18;
		}
		else if (alphabetName == "T")
		{
			alphaScript.wordArray = alphaScript.t_array;
			alphaScript.alphabetIndex = 19;
		}
		else if (alphabetName == "U")
		{
			alphaScript.wordArray = alphaScript.u_array;
			alphaScript.alphabetIndex = 20;
		}
		else if (alphabetName == "V")
		{
			alphaScript.wordArray = alphaScript.v_array;
			alphaScript.alphabetIndex = 21;
		}
		else if (alphabetName == "W")
		{
			alphaScript.wordArray = alphaScript.w_array;
			alphaScript.alphabetIndex = 22;
		}
		else if (alphabetName == "X")
		{
			alphaScript.wordArray = alphaScript.x_array;
			alphaScript.alphabetIndex = 23;
		}
		else if (alphabetName == "Y")
		{
			alphaScript.wordArray = alphaScript.y_array;
			alphaScript.alphabetIndex = 24;
		}
		else if (alphabetName == "Z")
		{
			alphaScript.wordArray = alphaScript.z_array;
			alphaScript.alphabetIndex = 25;
		}
		else if (alphabetName == "z")
		{
			alphaScript.wordArray = alphaScript.az_array;
			alphaScript.alphabetIndex = 26;
		}
		// Hides the letter grid once a level is chosen, as f_levelButtonClicked does for
		// categories.
		alphaLevelHolder.SetActive(false);
	}

	public void f_backToMainMenuCliked()
	{
		mainMenu.transform.GetChild(1).gameObject.SetActive(true);
		alphaLevelHolder.SetActive(false);
		alphabetGroupIndex = 0;
		alphabetsGroupAI.SetActive(true);
		alphabetsGroupJR.SetActive(false);
		alphabetsGroupSZ.SetActive(false);
		wordJourneylevelHolder.SetActive(false);
		// The mode picked last is closed, so Play starts only the mode picked next.
		wjgameManager.SetActive(false);
		alphaGameManager.SetActive(false);
		gameButtonHolder.SetActive(true);
	}

	public void f_openTypingGame()
	{
        rewardPanel.SetActive(false);
		leaderBoardPanel.SetActive(false);
		UIObjects.SetActive(true);
		// Each of the three direct modes hides i_playWJButton and plays the pop sound before
		// swapping the main menu for its own screen.
		i_playWJButton.gameObject.SetActive(false);
        audioManager.f_playPopSound();
		mainMenu.SetActive(false);
		typingGame.SetActive(true);
	}

	/// <summary>
	/// Unlike the typing and reverse openers, this one leaves rewardPanel and leaderBoardPanel as
	/// they were.
	/// </summary>
	public void f_openSpellGame()
	{
		UIObjects.SetActive(true);
		i_playWJButton.gameObject.SetActive(false);
        audioManager.f_playPopSound();
        mainMenu.SetActive(false);
		spellGame.SetActive(true);
	}

	public void f_reverseWordGame()
	{
		rewardPanel.SetActive(false);
		leaderBoardPanel.SetActive(false);
		UIObjects.SetActive(true);
		i_playWJButton.gameObject.SetActive(false);
        audioManager.f_playPopSound();
        mainMenu.SetActive(false);
		reverseGame.SetActive(true);
	}

	public void f_homeButtonClicked()
	{
		// Pause sets timeScale to 0, so Home restores 1 first; otherwise, leaving from the pause
		// screen would keep time frozen in the menu and in the next game.
		Time.timeScale = 1;
		gameManager.isGameOver = false;
		LeaderBoard_Manager.instance.f_unlockAchievement();

		// Writes the QWERTY letters back onto the keys. The loop runs over
		// t_keyboardAlphabetArray, so qwertyKeyboard needs at least as many entries or indexing
		// throws.
		for (int i = 0; i < gameManager.t_keyboardAlphabetArray.Length; i++)
		{
			gameManager.t_keyboardAlphabetArray[i].text = gameManager.qwertyKeyboard[i];
		}
		// The layout index follows the keys back to QWERTY.
		gameManager.randomKeyboardIndex = 0;

		// Redraws the stars so that stars earned in the finished game show on the menu.
		f_setLevelStars();

		mainMenu.transform.GetChild(1).gameObject.SetActive(true);
		// A chained assignment clears all five started flags at once, so no mode's started flag
		// survives the return to the menu.
		gameManager.isReverseGameStarted = gameManager.isTypingGameStarted = gameManager.isVoiceGameStarted = gameManager.isWJGameStarted = gameManager.isAlphaGameStarted = false;
		i_userWordBG.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 96f);
		gameManager.t_wordText.GetComponent<RectTransform>().localScale = new Vector2(0.5f, 0.5f);
		rewardPanel.SetActive(false);
		// Child 13 of UIObjects is picked by hierarchy position, like the mainMenu children used
		// here and in the alphabet handlers.
		UIObjects.transform.GetChild(13).gameObject.SetActive(false);

		b_qwertyPower.SetActive(false);
		b_timerPower.SetActive(false);
		resumeButton.SetActive(false);

		UIObjects.SetActive(false);
		typingGame.SetActive(false);
		reverseGame.SetActive(false);
		spellGame.SetActive(false);
		wjgameManager.SetActive(false);
		alphaGameManager.SetActive(false);
		wordJourneylevelHolder.SetActive(false);
		alphaLevelHolder.SetActive(false);
		alphabetGroupIndex = 0;
		alphabetsGroupAI.SetActive(true);
		alphabetsGroupJR.SetActive(false);
		alphabetsGroupSZ.SetActive(false);
		gameManager.t_levelUp.SetActive(false);
		gameManager.t_userText.text = string.Empty;
		i_wordBG.gameObject.SetActive(false);
		i_userWordBG.gameObject.SetActive(false);
		i_timer.gameObject.SetActive(false);
		i_restartBG.gameObject.SetActive(false);
		homeButton.SetActive(false);
		i_pauseBG.gameObject.SetActive(false);
		i_playButton.gameObject.SetActive(true);
		gameManager.t_showTimer.gameObject.SetActive(false);
		mainMenu.SetActive(true);
		mainMenu.transform.GetChild(2).gameObject.SetActive(true);
		// The next game starts again from word index 0.
		gameManager.wordIndex = 0;
	}

	public void f_pauseButtonClicked()
	{
		// timeScale 0 halts scaled time, such as Time.deltaTime and WaitForSeconds, until resume
		// or Home sets it back to 1.
		Time.timeScale = 0;
		i_pauseBG.gameObject.SetActive(false);
		i_wordBG.gameObject.SetActive(false);
		i_userWordBG.gameObject.SetActive(false);
		b_qwertyPower.SetActive(false);
		b_timerPower.SetActive(false);

		resumeButton.SetActive(true);
		homeButton.SetActive(true);
		i_restartBG.gameObject.SetActive(true);
		b_keyboardOverlay.SetActive(true);
	}

	public void f_resumeButtonClicked()
	{
		// Undoes f_pauseButtonClicked exactly: each object it switched is set back, so the
		// power-up buttons reappear even if they were hidden before the pause.
		Time.timeScale = 1;
		i_pauseBG.gameObject.SetActive(true);
		i_wordBG.gameObject.SetActive(true);
		i_userWordBG.gameObject.SetActive(true);
		b_qwertyPower.SetActive(true);
		b_timerPower.SetActive(true);
		resumeButton.SetActive(false);
		homeButton.SetActive(false);
		i_restartBG.gameObject.SetActive(false);
		b_keyboardOverlay.SetActive(false);
	}

	public void f_nextAlphabetGroupButtonClicked()
	{
		// Cycles 0 → 1 → 2 → 0, showing the A–I, J–R and S–Z groups in turn. Any other index
		// matches no branch and nothing changes.
		if (alphabetGroupIndex == 0)
		{
			alphabetsGroupAI.SetActive(false);
			alphabetsGroupJR.SetActive(true);
			alphabetGroupIndex++;
		}
		else if (alphabetGroupIndex == 1)
		{
			alphabetsGroupJR.SetActive(false);
			alphabetsGroupSZ.SetActive(true);
			alphabetGroupIndex++;
		}
		else if (alphabetGroupIndex == 2)
		{
			alphabetsGroupSZ.SetActive(false);
			alphabetsGroupAI.SetActive(true);
			alphabetGroupIndex = 0;
		}


	}

	void f_setLevelStars()
	{
		// Maps each stored star count to a fill: 0 → 0, 1 → 0.33, 2 → 0.6, 3 → 1. Any other value
		// leaves that image's fill as it was.
		for (int j = 0; j < 27; j++)
		{
			if (PlayerPrefs.GetInt("alphabetStars_" + j) == 0)
			{
				levelstars[j].fillAmount = 0;
			}
			else if (PlayerPrefs.GetInt("alphabetStars_" + j) == 1)
			{
				levelstars[j].fillAmount = 0.33f;
			}
			else if (PlayerPrefs.GetInt("alphabetStars_" + j) == 2)
			{
				levelstars[j].fillAmount = 0.6f;
			}
			else if (PlayerPrefs.GetInt("alphabetStars_" + j) == 3)
			{
				levelstars[j].fillAmount = 1f;
			}
		}

	}

	public void f_qwertyKeyboard()
	{
		// Spends a charge only when one is left and the keys are not already QWERTY, which
		// randomKeyboardIndex 0 marks. For example, a count of 3 on a shuffled layout restores
		// QWERTY and saves 2.
		if (PlayerPrefs.GetInt("qwertyPower") > 0 && gameManager.randomKeyboardIndex > 0)
		{
			audioManager.f_playPowerUpSound();
			gameManager.randomKeyboardIndex = 0;

			for (int i = 0; i < gameManager.t_keyboardAlphabetArray.Length; i++)
			{
				gameManager.t_keyboardAlphabetArray[i].text = gameManager.qwertyKeyboard[i];
			}

			PlayerPrefs.SetInt("qwertyPower", PlayerPrefs.GetInt("qwertyPower") - 1);
			t_numQwertyPower.text = PlayerPrefs.GetInt("qwertyPower").ToString();
		}
	}

	public void f_addTime()
	{
		// Each charge adds 5 to GameManager.startTime. With timerPower 3 and startTime 20, one tap
		// gives 25 and leaves 2 charges; with no charges left, nothing changes.
		if (PlayerPrefs.GetInt("timerPower") > 0)
		{
			audioManager.f_playPowerUpSound();
			gameManager.startTime += 5;
			PlayerPrefs.SetInt("timerPower", PlayerPrefs.GetInt("timerPower") - 1);
			t_numTimerPower.text = PlayerPrefs.GetInt("timerPower").ToString();
		}
	}

	public void f_rateUsButtonClicked()
	{
		// Closes both panels, then opens the store listing URL.
		rewardPanel.SetActive(false);
		leaderBoardPanel.SetActive(false);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.Norteza.WordPain");
	}

	public void f_leaderboardButtonClicked()
	{
		rewardPanel.SetActive(false);
		// Toggles the leaderboard panel and always closes the reward panel, so these buttons never
		// leave both open; f_watchAdButtonClicked does the reverse.
		leaderBoardPanel.SetActive(leaderBoardPanel.activeSelf ? false : true);
	}
	public void f_noSoundButtonClicked()
	{
		rewardPanel.SetActive(false);
		leaderBoardPanel.SetActive(false);
		// Flips nosound between 1 and 0, then applies the same indicator and AudioSource rule as
		// Start.
		PlayerPrefs.SetInt("nosound", PlayerPrefs.GetInt("nosound") == 1 ? 0 : 1);
		i_sound.transform.parent.GetChild(1).gameObject.SetActive(
			PlayerPrefs.GetInt("nosound") == 1 ? false : true
		);
		audioManager.gameObject.GetComponent<AudioSource>().enabled = (PlayerPrefs.GetInt("nosound") == 1 ? true : false);
	}

	public void f_watchAdButtonClicked()
	{
		leaderBoardPanel.SetActive(false);
		rewardPanel.SetActive(rewardPanel.activeSelf ? false : true);
	}

	public void f_adNoButtonClicked()
	{
		rewardPanel.SetActive(false);
	}
	public void f_vibrateButtonClicked()
	{
		rewardPanel.SetActive(false);
		leaderBoardPanel.SetActive(false);
		// Flips vibrate and updates only its indicator child.
		PlayerPrefs.SetInt("vibrate", PlayerPrefs.GetInt("vibrate") == 1 ? 0 : 1);
		i_vibrate.transform.parent.GetChild(1).gameObject.SetActive(
			PlayerPrefs.GetInt("vibrate") == 1 ? false : true
		);
	}
}
