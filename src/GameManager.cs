/*
 * Runs timed word-typing rounds for several game modes on one shared on-screen keyboard. A word
 * slides in, a countdown runs, and the player taps letter keys until the typed text matches the
 * word. f_startGame picks the mode from whichever UI panel is active and shows the first word.
 * f_getInputKeyValue appends each key and calls f_checkWord, which on a match saves progress to
 * PlayerPrefs and either ends the level or starts the f_generateNewWord coroutine for the next
 * word. Update drives the per-frame work (countdown, held delete, key spin, word slide and reward
 * flight), and f_restartGame returns everything to the pre-game state. The mode flags, wordIndex,
 * startTime and getNextWord are state shared across most methods.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using System.Collections;
using GooglePlayGames;
using UnityEngine.EventSystems;
using UnityEngine.Advertisements;


/// <summary>
/// uiManager, audioManager, the Text fields and the transforms must be assigned before Start runs,
/// because Start reads uiManager and the Text fields at once.
/// </summary>
public class GameManager : MonoBehaviour {

    public string userString = string.Empty;
    public string[] wordArray;
    public string[] reverseWordArray;
    public string[] spellWordArray;

    /// <summary>
    /// Index into the current mode's word list. Example: a typing run from 0 shows word 0 and sets
    /// wordIndex to 1; solving it leaves 1 for f_checkWord and f_giveRewards, so their thresholds
    /// count solved words.
    /// </summary>
    public int wordIndex;
    public int gameScore;
    /// <summary>
    /// Either 0 or 1, drawn for each mirror word. A value of 1 shows the word in lowercase, makes
    /// keys type lowercase in f_getInputKeyValue, and gives 3 more seconds.
    /// </summary>
    public int isLowerCase;

    public float wordMoveSpeed;
    /// <summary>
    /// Accumulated hold time of the delete key, compared against cancelKeyRate (0.1 s from Start),
    /// which is the gap between repeated deletions.
    /// </summary>
    public float cancelKeyTimer;
    public float cancelKeyRate;

    public bool cancelKeyPressed;
    public bool rotateAlphabets;

    public Text t_showTimer;
    public Text t_userText;
    public Text t_wordText;
    public Text t_gameScore;

    public RectTransform wordTransform;

    /// <summary>
    /// Two off-screen start points, one on the left and one on the right; one of them is picked at
    /// random each time a word enters.
    /// </summary>
    public Vector2[] wordStartPos = new Vector2[2];
    public Vector2 wordFinalPos;

    /// <summary>
    /// Seconds left for the current word. It is set per word from the word's length and the
    /// keyboard layout, then counted down in f_decrementTimer.
    /// </summary>
    public float startTime;

    public bool isTypingGameStarted;
    public bool isReverseGameStarted;
    public bool isVoiceGameStarted;
    public bool isWJGameStarted;
    public bool isAlphaGameStarted;
    public bool isGameOver;
    /// <summary>
    /// True while a word is sliding in. It holds the countdown and is cleared by f_moveWord when
    /// the word lands.
    /// </summary>
    public bool getNextWord;
    /// <summary>
    /// One-shot request set by the timer and consumed by Update, so the game-over screen is built
    /// once.
    /// </summary>
    public bool displayGOText;

    /// <summary>
    /// Which layout the keys show: 0 is QWERTY, 1 is alphabetical and 2 is reverse alphabetical.
    /// Any layout other than 0 gives 5 more seconds per word.
    /// </summary>
    public int randomKeyboardIndex;

    public Transform rewardIndicator1;
    public Transform rewardIndicator2;

    /// <summary>
    /// World positions of the two power buttons, captured in Start, that the reward indicators fly
    /// toward.
    /// </summary>
    public Vector3 qwertyPowerPos;
    public Vector3 timePowerPos;

    public bool moveRewardIndicator;
    /// <summary>
    /// Set on a match and cleared when the next word is shown. It covers the one-second wait in
    /// which the clock still runs, so running out of time then is not a loss.
    /// </summary>
    public bool answerCorrect;
    public GameObject t_levelUp;

    /// <summary>
    /// Label Text of each of the 26 keys, filled in Start; entry i is the label of the panel's ith
    /// child key.
    /// </summary>
    public Text[] t_keyboardAlphabetArray = new Text[26];

    /// <summary>
    /// Each layout lists all 26 letters in key order, aligned index for index with
    /// t_keyboardAlphabetArray.
    /// </summary>
    public string[] qwertyKeyboard = new string[] { "Q", "W", "E", "R", "T", "Y", "U", "I", "O", "P", "A", "S", "D", "F", "G", "H", "J", "K", "L", "Z", "X", "C", "V", "B", "N", "M" };
    public string[] abcKeyboard = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };
    public string[] zyxKeyboard = new string[] { "Z", "Y", "X", "W", "V", "U", "T", "S", "R", "Q", "P", "O", "N", "M", "L", "K", "J", "I", "H", "G", "F", "E", "D", "C", "B", "A" };
    public string[] randomKeyboard = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };


    public EventSystem ev;

    public UI_Manager uiManager;
    public AudioManager audioManager;
    public Ad_Manager adScript;
    public wordJourneyGameManager wjManager;
    public alphabetsManager alphaManager;

    /// <summary>
    /// A value of 1 enables countdown vibration; it is reloaded from the "vibrate" preference at
    /// each game start.
    /// </summary>
    public int vibrateState = 1;

    /// <summary>
    /// Fills the word lists, binds the key labels to QWERTY and sets the initial timer, speeds and
    /// word position.
    /// </summary>
    void Start () {

		wordArray = new string[] {"ZUCCHETTO", "CANCRIZANS", "VERMIFEROUS", "LOGOGOGUE", "EMPAESTIC", "XYLOPHAGOUS", "DISTRIBUTARY", "INDIFFERENTISM", "MIDINETTE", "COADJUTOR",
						          "QUINTERNION", "EPISTEMOLOGY", "PLURINOMINAL", "TESSARAGLOT", "IDIOGLOSSIA", "KAPNOGRAPHY", "PROSCENIUM", "XERODERMIA", "URANISCUS", "PRISOPTOMETER",
						          "KLEENEBOK", "REDDENDUM", "ZOOCHOROUS", "INTERJACENT", "INSOUCIANCE", "SOLISEQUIOUS", "REDOUBTABLE", "HYALOGRAPHY", "ANTIMETABOLE", "TRALATITIOUS",
						          "NEPHELOGNOSY", "IRRESPECTUOSE", "BIBLIOPOESY", "FREMESCENT", "DODECAFID", "TRISTACHYOUS", "RADIESTHESIA", "UNREEVE", "TAXACEOUS", "XENOGENIC",
						          "VESPACIDE", "TECHNOLITHIC", "KERSEYMERE", "QUOTIETY", "PLANILOQUENT", "MALVERSATION", "HYLOMORPHISM", "UTRICULIFORM", "FURACIOUS", "NECTARIFEROUS",
						          "EXTINCTION", "SUBLIMATION", "TOPOGRAPHIC", "CONTINENTAL", "LABRINTH", "THERMOSPHERE", "CONSTELLATION", "EQUINOX", "FREQUENCY",
		                          "GLYCERALDEHYDE",  "PROGRESSIVE", "EXTRAORDINARY", "COMPROMISE","PHYSICIST", "DIALOGUES", "RAMIFICATION", "INTERNODE", "RENIFORM", "CONVENTION", 
						          "AUXILIARY", "INDICATION", "PARACHUTE", "VIEWFINDER", "REFLEXOLIGY", "EXPOSURE", "NECKSTRAP", "ADJUSTABLE", "COMBUSTION", 
						          "TRANSMISSION", "DISTRIBUTION", "REDUNDANT", "PRESSURIZED", "BROADSWORD", "INFRARED", "SUBSURFACE", "POSTERIOR", "UMBILICUS", 
						          "SECONDARIES", "AQUATIC", "PERCHING", "MANDIBLE", "RACQUETBALL", "WRISTBAND", "SUBSTITUTE", "PROTECTOR", "SUPERIOR", "KETTLEDRUM", "BUTTONING",
							      "EPAULET", "FREEZER", "DEBAUCHERY", "DECONSECRATING", "DELINQUENCY", "HOMOPHONES", "STATIONERY", "CONCESSIONAIRE", "COMPENDIUM",
							      "COLLOQUIAL", "COGNOSCENTIOUS", "CLAIRVOYANCE", "CIRCUMNAVIGATE", "CIRCUMLOCUTION", "CHIVALROUS", "CHAMBERLAIN", "CADAVEROUS",
		                          "CACOPHONOUS", "BUMPTIOUS", "BOUNTEOUS", "BLABBERMOUTH", "BESOTTED", "ANTEDILUVIAN", "APOCRYPHAL", "APPURTENANCE", "BAMBOOZLE",
		                          "BEHEMOTH", "VOCABULARIES", "PSYCHOLOGIST", "ANTIEPILEPTICS", "ACCULTURATE", "ANTAGONISTIC", "FLABBERGASTED", "PREDILECTION",
		                          "SUPERFLOUS", "GORGEOUS", "REFRIGERATOR", "NONPLUSSED", "VOCIFEROUS", "VICISSITUDE", "UBIQUITOUS", "SURREPTITIOUS", "SANGUINE", "SANTIMONIOUS",
		                          "RECALCITRANT", "QUIXOTIC", "PULCHRITUDE", "PREPONDERANCE", "PERTINACIOUS", "OSTENSIBLE", "OBSTREPEROUS", "OFFICIOUS", "OBFUSCATE",
		                          "MUNIFICENT", "MAELSTROM", "LIBERTARIAN", "LEGERDEMAIN", "IRREVERENCE", "INTRANSIGENT", "INTERLOCUTOR", "IRREPROACHABLE", "IMPECUNIOUS",
		                          "IDIOSYNCRATIC", "HETEROGENOUS", "GRANDILOQUENT", "FORBEARANCE", "EXECERBATE", "EQUANIMITY", "ENFRANCHISE", "EMBEZZLEMENT", "EGREGIOUS",
		                          "DERIVATIVE", "DEMAGOGUE", "COMMENSURATE", "CORTICOSTEROID", "CAMARADERIE", "BLANDISHMENT", "APPROBATION", "ADENOCARCINOMA",
		                          "ANACHRONISTIC", "ADUMBRATE", "ABNEGATION", "QUESTIONNAIRE", "INDISPENSABLE", "CONSCIENTIOUS", "CONSCIENCE", "ANEMONE", "ONOMATOPOEIA",
		                          "QUINOA", "MISCHIEVOUS", "TRIGONOMETRY", "PREPOSITION", "FERTILISATION", "STAGGERING",  
		                          "ORTHODONTIST", "SARCASTIC", "SUBJUDICE", "PEDIATRICIAN", "TRAVESTY", "DISSOLUTION", "HEMISPHERE", "ABSOLVENT", "TSANTSA", "VELLEITY",
		                          "WAYZGOOSE", "XYLOPHONE", "DOUCEUR", "CROTTLE", "AMPHITHEATRE", "TWELFTH", "SUPERSEDE", "RECEIVE", "MISSPELL", "MEDIEVAL", "MANEUVER",
		                          "JEWELRY", "UNCONSCIOUS", "COMMITTED", "CEMETERY", "BELIEVE", "ATHEIST", "AMATEUR", "ACCOMMODATE", "ACCIDENTALLY", "ACCEPTABLE", "COFFEE", "SUCCESS",
		                          "ABNORMAL", "YANKEE", "AFREET", "SALAMANDER", "PRODUCE", "HILLOCK", "ASSASSIN", "PRINCESS", "SEKHMET", "ALCATRAZ", "PETRIFIED", "BEZOAR", "ANTWERP",
		                          "BUCKAROO", "CHEWBACCA", "ABSQUATULATE", "ADSCITITIOUS", "AMPHISBAENA", "ANGUILLIFORM", "BIBLIOPOLE", "BERGSCHRUND", "BINDLESTIFF", "BLATHERSKITE",
		                          "BORBORYGMUS", "CATOPTROMANCY"
	                             };

        reverseWordArray = new string[] { 
									      "PANTOMIME", "SUBSTITUTE", "LEFTOVERS", "OPPOSITE", "IGNORANCE", "DETECTIVE", "DEBATE", "VICTORY", "ODYSSEY", "SYNDICATE", "IMPROBABLE",
                                          "INCESSANTLY", "GRUESOME", "EMBITTERED", "EMBROCATION", "ENCAMPMENT", "MULTICULTURAL", "NOMINATIVE", "OCCUPATIONAL", "NEIGHBOUR",
                                          "MORPHINE", "GUNNERY", "EXPEDITIOUS", "MONOPHONIC", "ORIGINATE", "FORMIDABLE", "DISCORDANT", "PINAFORE", "SHORTAGE", "JINGOISM", "MARRIAGE",
                                          "POISONOUS", "POUNDS", "RUPPEES", "PARIBUNTAL", "PROSTHETIC", "DISECTION", "DAMAGER", "INCREDIBLE", "MIDDLE", "EARDRUM", "QUICKEN",
                                          "LUCTATION", "COJOINED", "DIPNOOUS", "UNCTION", "NECTOPOD", "CAVICORN", "SCISSORS", "COMMUNAL", "STRATARCHY", "PEDICEL", "URSICIDE",
                                          "DIMWITTED", "TEMPORAL", "STILLION", "KINETIC", "ENERGY", "PLURAL", "PARMESSAN", "MEDIEVAL", "MANDIBLE", "QUADRAT", "AUXOLOGY", "QUAB",
                                          "MONOCULUS", "BLENCH", "FLINCH", "EPIGON", "GEOGONY", "PRESENCE", "PUMPKIN", "BOMBER", "GAMERS", "ORIGINS", "PEBBELS", "BLACKENED",
                                          "WIERDO", "FRUITLESS", "HAMSTER", "CHIMNEY", "DIAMETER", "THEORIST", "HOSTILE", "PHYSICS", "CRUSADE", "PARACHUTE", "MUSICAL",
                                          "CONVENIENCE", "EXEMPT", "CUSTOMER", "BREAKFAST", "BANQUET", "DIGITAL", "DEPRESSION", "PRODUCER", "PREDATOR", "QUALIFY", "HEAVEN", "URGENCY"
        };

        spellWordArray = new string[] { "SUCCESS", "CURIOUS", "PRECIOUS", "PUMMELED", "SATURATE", "PEBBELS", "BLACKENED", "WIERDO", "ACCOMMODATE", "HAMSTER" };

		for (int i = 0; i < t_keyboardAlphabetArray.Length; i++) {
			// uiManager.keyboardPanel needs at least 26 children, each holding its label Text as
			// its second child, or this lookup throws.
			t_keyboardAlphabetArray[i] = uiManager.keyboardPanel.GetChild (i).transform.GetChild (1).GetComponent<Text> ();
		}

		for (int i = 0; i < t_keyboardAlphabetArray.Length; i++) {
			t_keyboardAlphabetArray[i].text = qwertyKeyboard[i];
		}

        // Default timer only; each mode replaces it when its first word is shown.
        startTime = 10.0f;
        cancelKeyRate = 0.1f;
        // At 1000 units per second, a word starting about 1100 units from wordFinalPos takes about
        // 1.1 s to arrive.
        wordMoveSpeed = 1000f;

        // No mode is active until f_startGame, so the countdown, f_checkWord and the word slide
        // all stay idle.
        isTypingGameStarted = isReverseGameStarted = isVoiceGameStarted = isWJGameStarted = isGameOver = getNextWord = isAlphaGameStarted =  displayGOText = false;
        t_gameScore.text = string.Empty;

        wordStartPos[0] = new Vector2(-1100f, -1f);
        wordStartPos[1] = new Vector2(1100f, -1f);
        wordFinalPos = new Vector2(-1.4f, -1f);

        wordTransform.anchoredPosition = wordStartPos[UnityEngine.Random.Range(0, 2)];

        // Captured once; the indicators always fly to these stored points.
        qwertyPowerPos = uiManager.b_qwertyPower.GetComponent<Transform>().position;
        timePowerPos = uiManager.b_timerPower.GetComponent<Transform>().position;


    }

    /// <summary>
    /// The countdown runs first, so a game over it triggers is shown in the same frame. Clearing
    /// displayGOText right after keeps the screen from being rebuilt every frame.
    /// </summary>
    void Update() {

        f_decrementTimer();
        f_deleteCharacter();
        f_rotateAlphabets();
        f_moveWord();
        f_displayRewardIndicator();

        if (displayGOText) {
            f_displayGameOver();
            displayGOText = false;
        }

    }

    /// <summary>
    /// Spins every key label about Y toward 360 degrees with an ease-out: each frame covers 3.5 ×
    /// deltaTime of the remaining angle. At 60 fps that is about 6% per frame, so the first frame
    /// from 0 turns about 21 degrees. Key 0 decides completion: past 350 degrees, all keys snap
    /// back to zero rotation. f_moveWord also clears rotateAlphabets when the word lands.
    /// </summary>
    public void f_rotateAlphabets () {

		if (rotateAlphabets) {
			for (int i = 0; i < t_keyboardAlphabetArray.Length; i++) {
				// X and Z are rebuilt as 0 every frame, so only the Y angle turns.
				t_keyboardAlphabetArray [i].transform.eulerAngles = Vector3.Lerp (new Vector3(0f, t_keyboardAlphabetArray[i].transform.eulerAngles.y, 0f), new Vector3(0, 360f, 0), 3.5f * Time.deltaTime);
			}
			if (t_keyboardAlphabetArray [0].transform.eulerAngles.y > 350f) {
				rotateAlphabets = false;
				for (int i = 0; i < t_keyboardAlphabetArray.Length; i++) {
					t_keyboardAlphabetArray [i].transform.rotation = Quaternion.Euler (0f, 0f, 0f);
				}
			}
		}

	}

    /// <summary>
    /// Counts down the current word's time, shows the rounded seconds, vibrates near the end and
    /// triggers game over at zero.
    /// </summary>
    public void f_decrementTimer() {

        // The && binds tighter than ||, so !isGameOver qualifies only isAlphaGameStarted. In the
        // other modes, the later Time.timeScale and isGameOver checks keep a finished game from
        // vibrating or ending twice.
        if (isTypingGameStarted || isReverseGameStarted || isVoiceGameStarted || isWJGameStarted || isAlphaGameStarted && !isGameOver) {

            if (!getNextWord) {
                startTime = startTime - Time.deltaTime;
                // Rounded for display, so 2.6 s shows as 3.
                t_showTimer.text = Mathf.Round(startTime).ToString();
            }

            // Each window is 0.2 s wide, around 3, 2 and 1 s left, with longer pulses nearer zero.
            // Vibrate is called on every frame inside a window, and a paused time scale skips it.
            if (vibrateState == 1 && Time.timeScale != 0) {
                if (startTime < 3.1f && startTime >= 2.9f) {
                    Vibration.Vibrate(100);
                } else if (startTime < 2.1f && startTime >= 1.9f) {
                    Vibration.Vibrate(200);
                } else if (startTime < 1.1f && startTime >= 0.9f) {
                    Vibration.Vibrate(300);
                } 
            }
                        
            if (startTime <= 0) {
                // Keeps a word solved just before zero from counting as a loss during the wait in
                // f_generateNewWord.
                if (!isGameOver && !answerCorrect) {
                    isGameOver = true;
                    displayGOText = true;
                    // A zero time scale freezes deltaTime-driven movement and the countdown until
                    // f_startGame, f_restartGame or f_randomizeKeyboard sets it back to 1.
                    Time.timeScale = 0;
                }
            }

        }

    }

    /// <summary>
    /// Compares the typed text with the shown word only once their lengths match. A full-length
    /// mismatch turns the text red; a match records progress and either ends the level or queues
    /// the next word. It is called after every accepted key from f_getInputKeyValue.
    /// </summary>
    public void f_checkWord() {

        if (isTypingGameStarted || isReverseGameStarted || isVoiceGameStarted || isWJGameStarted || isAlphaGameStarted) {

            if (!isGameOver && t_userText.text.Length == t_wordText.text.Length) {

                // Equals is ordinal and case-sensitive, so lowercase mirror words match only
                // because f_getInputKeyValue lowers the typed letters.
                if (t_userText.text.Equals(t_wordText.text)) {
                    answerCorrect = true;
                    audioManager.f_playCorrectSound();

                    // wordIndex already points one past the word on screen. More than 149
                    // therefore means all 150 typing words are done, more than 99 means all
                    // 100 mirror words are done, and more than 9 means a word-journey category's
                    // or the spell mode's 10 words are done.
                    if ((isTypingGameStarted && wordIndex > 149) || (isReverseGameStarted && wordIndex > 99) || ((isWJGameStarted || isVoiceGameStarted) && wordIndex > 9)) {

                        isGameOver = true;

                        // Time freezes while the level-mastered text is shown.
                        Time.timeScale = 0;
                        t_levelUp.SetActive(true);
                        t_levelUp.GetComponent<Text>().text = "LEVEL MASTERED";

                        if (isTypingGameStarted) {
                            // Storing 250 lifts the saved typing best past the 249 limit below, so
                            // later typing runs no longer overwrite it.
                            PlayerPrefs.SetInt("infiniteScore", 250);
                        } else if (isReverseGameStarted) {
                            // Storing 100 lifts mirrorScore past 99, so f_startGame starts the
                            // mirror list again from word 0.
                            PlayerPrefs.SetInt("mirrorScore", 100);
                        }

                        isReverseGameStarted = isTypingGameStarted = isWJGameStarted = isVoiceGameStarted = false;

                        uiManager.i_pauseBG.gameObject.SetActive(false);
                        uiManager.homeButton.SetActive(true);

                    } else {

                        if(!isAlphaGameStarted) {
                            if(isTypingGameStarted) {
                                // Saves and reports only a new best, and only while the stored
                                // value is 249 or less. Example: stored 12 and wordIndex 13 saves
                                // 13.
                                if (PlayerPrefs.GetInt("infiniteScore") <= 249 && wordIndex > PlayerPrefs.GetInt("infiniteScore")) {
								
                                    PlayerPrefs.SetInt("infiniteScore", wordIndex);

                                    if(Social.localUser.authenticated) {
                                        PlayGamesPlatform.Instance.ReportScore(PlayerPrefs.GetInt("infiniteScore"), GPGSIds.leaderboard_infinite_words, (bool success1) => {});
                                    }
								           
                                }
                            } else if (isReverseGameStarted) {

                                // Writes wordIndex whenever the list is unfinished. Because
                                // f_startGame resumes from mirrorScore, this is the next word's
                                // index; for example, solving word 4 stores 5.
                                if (PlayerPrefs.GetInt("mirrorScore") <= 99) {

                                    PlayerPrefs.SetInt("mirrorScore", wordIndex);

                                    if(Social.localUser.authenticated) {
                                        PlayGamesPlatform.Instance.ReportScore(PlayerPrefs.GetInt("mirrorScore"), GPGSIds.leaderboard_mirror_words, (bool success1) => {});
                                    }
                            
                                }
                            }

                            // During the wait before the next word, the keyboard overlay is shown
                            // and the typed text turns green.
                            uiManager.b_keyboardOverlay.SetActive(true);
                            t_userText.color = new Color32(13, 172, 90, 255);
                            StartCoroutine("f_generateNewWord");

                        } else if(isAlphaGameStarted) {
                            
                            // Letters other than index 26 have 15 words, with stars at 5, 10 and
                            // 15 solved; index 26 has 26 words, with stars at 9, 18 and 26. Stars
                            // are written only at those exact counts and only while the stored
                            // rating is not yet 3. Reaching 3 adds one to azScore and reports it.
                            if(alphaManager.alphabetIndex != 26){
                            
                                if(PlayerPrefs.GetInt("alphabetStars_"+ alphaManager.alphabetIndex) != 3){

                                    if(wordIndex.Equals(5)) {
                                        PlayerPrefs.SetInt("alphabetStars_"+ alphaManager.alphabetIndex, 1);
                                    }
                                    if (wordIndex.Equals(10)) {
                                        PlayerPrefs.SetInt("alphabetStars_" + alphaManager.alphabetIndex, 2);
                                    }
                                    if (wordIndex.Equals(15)) {
                                        PlayerPrefs.SetInt ("alphabetStars_" + alphaManager.alphabetIndex, 3);
                                        PlayerPrefs.SetInt ("azScore", PlayerPrefs.GetInt("azScore") + 1);
                                        if(Social.localUser.authenticated) {
                                            PlayGamesPlatform.Instance.ReportScore(PlayerPrefs.GetInt("azScore"), GPGSIds.leaderboard_a__z_words, (bool success1) => {});
                                        }
                                    }
                                }
                            } else if (alphaManager.alphabetIndex == 26) {

                                if (PlayerPrefs.GetInt("alphabetStars_" + alphaManager.alphabetIndex) != 3) {
                            
                                    if (wordIndex.Equals(9)) {
                                        PlayerPrefs.SetInt("alphabetStars_" + alphaManager.alphabetIndex, 1);
                                    }
                                    if (wordIndex.Equals(18)) {
                                        PlayerPrefs.SetInt("alphabetStars_" + alphaManager.alphabetIndex, 2);
                                    }
                                    if (wordIndex.Equals(26)) {
                                        PlayerPrefs.SetInt ("alphabetStars_" + alphaManager.alphabetIndex, 3);
                                        PlayerPrefs.SetInt ("azScore", PlayerPrefs.GetInt("azScore") + 1);
                                        if(Social.localUser.authenticated) {
                                            PlayGamesPlatform.Instance.ReportScore(PlayerPrefs.GetInt("azScore"), GPGSIds.leaderboard_a__z_words, (bool success1) => {});
                                        }
                                    }
                                
                                }

                            }

                            // The level ends after the letter's last word: more than 14 solved for
                            // ordinary letters, or more than 25 for index 26.
                            if(alphaManager.alphabetIndex != 26 && wordIndex > 14) {
                                isAlphaGameStarted = false;
                                isGameOver = true;

                                Time.timeScale = 0;
                                t_levelUp.SetActive(true);
                                t_levelUp.GetComponent<Text>().text = "LEVEL MASTERED";

                                uiManager.i_pauseBG.gameObject.SetActive(false);
                                uiManager.homeButton.SetActive(true);

                            } else if (alphaManager.alphabetIndex == 26 && wordIndex > 25) {
                                isAlphaGameStarted = false;
                                isGameOver = true;

                                Time.timeScale = 0;
                                t_levelUp.SetActive(true);
                                t_levelUp.GetComponent<Text>().text = "LEVEL MASTERED";

                                uiManager.i_pauseBG.gameObject.SetActive(false);
                                uiManager.homeButton.SetActive(true);
                            } else {
                                // The level is unfinished, so the next word is queued the same way
                                // as in the other modes.
                                uiManager.b_keyboardOverlay.SetActive(true);
                                t_userText.color = new Color32(13, 172, 90, 255);

                                StartCoroutine("f_generateNewWord");
                            }

                        }

                    }

                } else {
                    // A wrong full-length entry only tints the text red; the player deletes and
                    // retypes while the clock runs.
                    t_userText.color = new Color32(255, 30, 30, 255);
                }

            }

        }
            
    }

    /// <summary>
    /// Grants any 10-word reward, waits one second, then shows the next word of the active mode
    /// with a fresh time limit and starts its slide-in. WaitForSeconds uses scaled time, so the
    /// wait stalls while the time scale is 0.
    /// </summary>
    IEnumerator f_generateNewWord() {

        f_giveRewards();

        yield return new WaitForSeconds(1f);

        if (isTypingGameStarted) {
            // The new layout is drawn first, because the randomKeyboardIndex chosen here decides
            // the time limit below.
            f_randomizeKeyboard ();
            t_wordText.text = wordArray[wordIndex];
            // QWERTY gives 10 s for words of up to 9 letters and 15 s for longer words; other
            // layouts add 5 s. Example: ZUCCHETTO has 9 letters, so 10 s on QWERTY and 15 s on the
            // alphabetical layout.
            if (randomKeyboardIndex == 0) {
                if (t_wordText.text.Length <= 9) {
                    startTime = 10.0f;
                } else {
                    startTime = 15.0f;
                }
            } else {
                if (t_wordText.text.Length <= 9) {
                    startTime = 15.0f;
                } else {
                    startTime = 20.0f;
                }
            }

        } else if (isAlphaGameStarted || isWJGameStarted || isVoiceGameStarted) {
            f_randomizeKeyboard ();
            t_wordText.text = f_levelWordArray()[wordIndex];
            if (randomKeyboardIndex == 0) {
                if (t_wordText.text.Length <= 9) {
                    startTime = 10.0f;
                } else {
                    startTime = 15.0f;
                }
            } else {
                if (t_wordText.text.Length <= 9) {
                    startTime = 15.0f;
                } else {
                    startTime = 20.0f;
                }
            }
        }

        else if (isReverseGameStarted) {
            // Mirror words leave the key layout unchanged. Uppercase words get 12 or 17 s and
            // lowercase words 15 or 20 s, split at 9 letters.
            isLowerCase = UnityEngine.Random.Range (0, 2);
            if (isLowerCase == 1) {
                t_wordText.text = reverseWordArray [wordIndex].ToLower();
            } else {
                t_wordText.text = reverseWordArray [wordIndex];
            }
            if (isLowerCase == 1) {
                if (t_wordText.text.Length <= 9) {
                    startTime = 15.0f;
                } else {
                    startTime = 20.0f;
                }
            } else {
                if (t_wordText.text.Length <= 9) {
                    startTime = 12.0f;
                } else {
                    startTime = 17.0f;
                }
            }
        }

        t_userText.text = string.Empty;
        t_userText.color = Color.white;
        // Incremented after indexing, so the next f_checkWord sees a count that includes this
        // word.
        wordIndex++;
        gameScore++;
        t_gameScore.text = gameScore.ToString();
        answerCorrect = false;
        // Starts the slide in f_moveWord and holds the countdown until the word lands.
        getNextWord = true;
        if (isTypingGameStarted || isAlphaGameStarted) {
            rotateAlphabets = true;
        }

        wordTransform.anchoredPosition = wordStartPos[UnityEngine.Random.Range(0, 2)];

        StopCoroutine ("f_generateNewWord");
    }

	/// <summary>
	/// Slides the word at wordMoveSpeed units per second. Within 0.1 units of wordFinalPos, it
	/// shows the timer, ends the slide and the key spin, and hides the keyboard overlay.
	/// </summary>
	public void f_moveWord() {

        if (getNextWord) {

            wordTransform.anchoredPosition = Vector2.MoveTowards(wordTransform.anchoredPosition, wordFinalPos, wordMoveSpeed * Time.deltaTime);

            if ((Vector2.Distance(wordTransform.anchoredPosition, wordFinalPos) <= 0.1f)) {
                t_showTimer.gameObject.SetActive(true);
                getNextWord = rotateAlphabets = false;
                uiManager.b_keyboardOverlay.SetActive(false);
            }

        }
    }

    /// <summary>
    /// Starts a round for the mode whose panel is active, checked in the order typing, mirror, word
    /// journey, A-Z; the spell panel sets no flag here. It shows the play UI, reads the vibrate
    /// preference and shows the first word with its time limit.
    /// </summary>
    public void f_startGame() {

        Time.timeScale = 1f;
        t_userText.color = Color.white;

        audioManager.f_playPopSound();
        // Each game counts its score from 0.
        gameScore = 0;
        // With getNextWord true, the first word slides in while the countdown is held.
        getNextWord = true;
        displayGOText = false;

        uiManager.i_playButton.gameObject.SetActive(false);
        uiManager.b_qwertyPower.SetActive(true);
        uiManager.b_timerPower.SetActive(true);
        
        uiManager.i_pauseBG.gameObject.SetActive(true);
        uiManager.i_wordBG.gameObject.SetActive(true);
        uiManager.i_userWordBG.gameObject.SetActive(true);
        t_showTimer.transform.parent.gameObject.SetActive(true);

		vibrateState = PlayerPrefs.GetInt ("vibrate");
        t_userText.gameObject.SetActive(true);
        uiManager.b_keyboardOverlay.SetActive(false);

        wordTransform.anchoredPosition = wordStartPos[UnityEngine.Random.Range(0, 2)];


        if (uiManager.typingGame.activeSelf) {
            isTypingGameStarted = true;
        } else if (uiManager.reverseGame.activeSelf) {
            isReverseGameStarted = true;
        } else if (uiManager.wjgameManager.activeSelf) {
            isWJGameStarted = true;
        } else if (uiManager.alphaGameManager.activeSelf) {
            isAlphaGameStarted = true;
        }


        if (uiManager.typingGame.activeSelf) {
            // Shuffles wordArray in place, so the new order carries into later runs. The word is
            // then read at wordIndex, which f_restartGame resets to 0.
            f_jumbleWord (wordArray);
            t_wordText.text = wordArray[wordIndex];
            // No layout is drawn here; randomKeyboardIndex is whatever the keys currently show,
            // which is 0 after f_restartGame.
            if (randomKeyboardIndex == 0) {
                if (t_wordText.text.Length <= 9) {
                    startTime = 10.0f;
                } else {
                    startTime = 15.0f;
                }
            } else {
                if (t_wordText.text.Length <= 9) {
                    startTime = 15.0f;
                } else {
                    startTime = 20.0f;
                }
            }
            wordIndex++;
            t_wordText.gameObject.SetActive(true);
        } else if (uiManager.reverseGame.activeSelf) {

            isLowerCase = UnityEngine.Random.Range (0, 2);
            // Mirror mode resumes at the stored mirrorScore and wraps to 0 once that value passes
            // 99.
            wordIndex = PlayerPrefs.GetInt("mirrorScore");
            if (wordIndex > 99) {
                wordIndex = 0;
            }
            // A negative Y scale shows the word upside down at half size.
            t_wordText.GetComponent<RectTransform>().localScale = new Vector2(0.5f, -0.5f);
            if (isLowerCase == 1) {
                t_wordText.text = reverseWordArray [wordIndex].ToLower();
            } else {
                t_wordText.text = reverseWordArray [wordIndex];
            }
            if (isLowerCase == 1) {
                if (t_wordText.text.Length <= 9) {
                    startTime = 15.0f;
                } else {
                    startTime = 20.0f;
                }
            } else {
                if (t_wordText.text.Length <= 9) {
                    startTime = 12.0f;
                } else {
                    startTime = 17.0f;
                }
            }
            wordIndex++;
            t_wordText.gameObject.SetActive(true);
        } else if (uiManager.alphaGameManager.activeSelf || uiManager.wjgameManager.activeSelf || uiManager.spellGame.activeSelf) {
            // In spell mode this shuffles spellWordArray itself, because f_levelWordArray returns
            // the array, not a copy.
            f_jumbleWord (f_levelWordArray());
            t_wordText.text = f_levelWordArray()[wordIndex];
            if (randomKeyboardIndex == 0) {
                if (t_wordText.text.Length <= 9) {
                    startTime = 10.0f;
                } else {
                    startTime = 15.0f;
                }
            } else {
                if (t_wordText.text.Length <= 9) {
                    startTime = 15.0f;
                } else {
                    startTime = 20.0f;
                }
            }
            wordIndex++;
            // The spell word stays hidden: the player hears it through TextToSpeech, which also
            // starts the voice game.
            t_wordText.gameObject.SetActive(!uiManager.spellGame.activeSelf);
        }
    }

    /// <summary>
    /// The words of the level being played: an A-Z letter's, a word-journey category's or the spell
    /// mode's.
    /// </summary>
    string[] f_levelWordArray() {
        // Panels are checked in order, A-Z then word journey; any other case falls through to
        // spellWordArray.
        if (uiManager.alphaGameManager.activeSelf) {
            return alphaManager.wordArray;
        } else if (uiManager.wjgameManager.activeSelf) {
            return wjManager.wordArray;
        }
        return spellWordArray;
    }

    /// <summary>
    /// Returns to the pre-game screen. It clears all mode flags, hides the play UI, restores the
    /// QWERTY labels, resets the timer, wordIndex and score text, and shows the play button.
    /// Setting the time scale back to 1 ends a frozen game-over state.
    /// </summary>
    public void f_restartGame () {

        Time.timeScale = 1f;
        t_userText.color = Color.white;

        displayGOText = false;

        uiManager.i_restartBG.gameObject.SetActive(false);
        uiManager.homeButton.SetActive(false);
        uiManager.resumeButton.SetActive(false);

        audioManager.f_playPopSound();
        // Clearing every flag stops the countdown, the word slide and f_checkWord until
        // f_startGame sets a mode again.
        isReverseGameStarted = isTypingGameStarted = isVoiceGameStarted = isWJGameStarted = isAlphaGameStarted = isGameOver = getNextWord = false;

        uiManager.b_keyboardOverlay.SetActive(true);
        uiManager.b_qwertyPower.SetActive(false);
        uiManager.b_timerPower.SetActive(false);
        t_levelUp.SetActive(false);
        t_showTimer.transform.parent.gameObject.SetActive(false);
        t_showTimer.gameObject.SetActive(false);
        uiManager.i_wordBG.gameObject.SetActive(false);
        uiManager.i_userWordBG.gameObject.SetActive(false);

        uiManager.UIObjects.transform.GetChild(13).gameObject.SetActive(false);

        t_userText.text = t_wordText.text = string.Empty;

        for (int i = 0; i < t_keyboardAlphabetArray.Length; i++) {
            t_keyboardAlphabetArray[i].text = qwertyKeyboard[i];
        }
        // The layout index follows the keys back to QWERTY.
        randomKeyboardIndex = 0;

        startTime = 10.0f;

        wordIndex = 0;
        t_gameScore.text = string.Empty;
        uiManager.i_playButton.gameObject.SetActive(true);

        wordTransform.anchoredPosition = wordStartPos[UnityEngine.Random.Range(0, 2)];

    }

    /// <summary>
    /// Handles a letter key by reading the pressed key from EventSystem.currentSelectedGameObject,
    /// whose second child holds its label. Input is accepted only before game over and while at
    /// most 14 characters are typed, so the text tops out at 15.
    /// </summary>
    public void f_getInputKeyValue () {
        if (!isGameOver) {
            if (t_userText.text.Length <= 14) {
                audioManager.f_playPopSound();
                // Lowercase mirror words need lowercase input for the case-sensitive match in
                // f_checkWord.
                if (uiManager.reverseGame.activeSelf && isLowerCase == 1) {
                    t_userText.text += ev.currentSelectedGameObject.transform.GetChild(1).GetComponent<Text>().text.ToLower();
                } else {
                    t_userText.text += ev.currentSelectedGameObject.transform.GetChild(1).GetComponent<Text>().text;
                }
                f_checkWord();
            }
        }
     }

    public void f_cancelKeyPressed() {
        // Deleting from empty text is ignored.
        if (t_userText.text.Length > 0) {
            t_userText.text = t_userText.text.Substring(0, t_userText.text.Length - 1);
            t_userText.text = t_userText.text;
        }
        
    }

    /// <summary>
    /// Repeats deletion while the delete key is held. Hold time accumulates, and each full
    /// cancelKeyRate removes one character while the remainder is kept, so timing stays steady.
    /// Example with 0.016 s frames: after 7 frames the timer is 0.112, one character goes, and
    /// 0.012 carries over.
    /// </summary>
    public void f_deleteCharacter() {

        if (cancelKeyPressed) {

            // Clears the red or green tint on the typed text as soon as delete is held.
            t_userText.color = Color.white;

            if (t_userText.text.Length > 0) {
                
                cancelKeyTimer = cancelKeyTimer + Time.deltaTime;

                if (cancelKeyTimer >= cancelKeyRate) {
                    t_userText.text = t_userText.text.Substring(0, t_userText.text.Length - 1);
                    t_userText.text = t_userText.text;
                    cancelKeyTimer = cancelKeyTimer - cancelKeyRate;
                }
            }

        }
    }

    public void f_cancelKeyPressedDown() {
        cancelKeyPressed = true;
    }

    /// <summary>
    /// Resetting the timer makes the next hold wait a full cancelKeyRate before its first deletion.
    /// </summary>
    public void f_cancelKeyPressedUp() {
        cancelKeyTimer = 0f;
        cancelKeyPressed = false;
    }

    /// <summary>
    /// Sets the time scale back to 1 and writes a randomly chosen layout onto the key labels.
    /// Random.Range(0, 3) yields 0, 1 or 2, selecting QWERTY, alphabetical or reverse alphabetical.
    /// </summary>
    public void f_randomizeKeyboard() {
        Time.timeScale = 1f;

        randomKeyboardIndex = UnityEngine.Random.Range (0, 3);
        string[] tempKeyboardArray = new string[26];

        if (randomKeyboardIndex == 0) {
            tempKeyboardArray = qwertyKeyboard;
        } else if (randomKeyboardIndex == 1) {
            tempKeyboardArray = abcKeyboard;
        } else if (randomKeyboardIndex == 2) {
            tempKeyboardArray = zyxKeyboard;
        } else if (randomKeyboardIndex == 3) {
            f_jumbleWord (randomKeyboard);
            tempKeyboardArray = randomKeyboard;
        }
        // The chosen layout must hold at least 26 entries, one per key label.
        for (int i = 0; i < t_keyboardAlphabetArray.Length; i++) {
            t_keyboardAlphabetArray[i].text = tempKeyboardArray[i];
        }
    }

    /// <summary>
    /// Shuffles the given array in place. Each position except the last swaps with a random later
    /// index (t+1 to Length-1), so its element leaves that slot. On the last pass, rand keeps the
    /// previous pass's value, so the last element swaps with that index. An empty array is left
    /// unchanged, and a single element swaps with itself.
    /// </summary>
    public void f_jumbleWord (string[] array) {
        int rand = 0;
		string tempString = string.Empty;
        for (int t = 0; t < array.Length; t++) {
			tempString = array[t];
			if (t < array.Length - 1) {
                rand = UnityEngine.Random.Range(t + 1, array.Length);
			}
			array [t] = array [rand];
			array [rand] = tempString; 
        }
    }

    /// <summary>
    /// Every 10 words (wordIndex 10, 20, …) this adds one qwertyPower and one timerPower, each
    /// capped at 99, updates both counters and launches the indicators. It runs at the start of
    /// f_generateNewWord, after f_checkWord has written any A-Z stars.
    /// </summary>
    public void f_giveRewards() {

        if (wordIndex % 10 == 0) {

            if (wordIndex != 0) {

                // In A-Z mode, the reward is skipped when the letter's stored stars are 1 at word
                // 10 or 2 at word 20. For index 26, stars become 1 at 9 and 2 at 18, so both
                // rewards are skipped unless the letter already had 3. For other letters, stars
                // become 2 at word 10 before this check, so that reward is given.
                if (!isAlphaGameStarted || !((PlayerPrefs.GetInt("alphabetStars_" + alphaManager.alphabetIndex) == 1 && wordIndex == 10)
                    || (PlayerPrefs.GetInt("alphabetStars_" + alphaManager.alphabetIndex) == 2 && wordIndex == 20))) {

                    audioManager.f_playPowerUpSound();

                    if (PlayerPrefs.GetInt("qwertyPower") < 99) {
                        PlayerPrefs.SetInt("qwertyPower", PlayerPrefs.GetInt("qwertyPower") + 1);
                    }
                    if (PlayerPrefs.GetInt("timerPower") < 99) {
                        PlayerPrefs.SetInt("timerPower", PlayerPrefs.GetInt("timerPower") + 1);
                    }
                    uiManager.t_numQwertyPower.text = PlayerPrefs.GetInt("qwertyPower").ToString();
                    uiManager.t_numTimerPower.text = PlayerPrefs.GetInt("timerPower").ToString();

                    rewardIndicator1.gameObject.SetActive(true);
                    rewardIndicator2.gameObject.SetActive(true);

                    moveRewardIndicator = true;
                }
            }
        }

    }

    /// <summary>
    /// Flies the two indicators at 100 units per second toward the stored button positions. Only
    /// the first indicator is tested: within 10 units of its target, both are hidden and put back
    /// at (0, 0.75, 2). The MoveTowards steps below still run in that frame, starting from the
    /// reset point.
    /// </summary>
    void f_displayRewardIndicator() {

        if (moveRewardIndicator) {

            if (Vector3.Distance(rewardIndicator1.position, qwertyPowerPos) <= 10f) {
                rewardIndicator1.gameObject.SetActive(false);
                rewardIndicator2.gameObject.SetActive(false);
                rewardIndicator1.position = new Vector3(0f, 0.75f, 2f);
                rewardIndicator2.position = new Vector3(0f, 0.75f, 2f); 
                moveRewardIndicator = false;
            }

            rewardIndicator1.position = Vector3.MoveTowards(rewardIndicator1.position, qwertyPowerPos, 100f * Time.deltaTime);
            rewardIndicator2.position = Vector3.MoveTowards(rewardIndicator2.position, timePowerPos, 100f * Time.deltaTime);
        }

    }

    /// <summary>
    /// Builds the game-over screen once per loss: wrong sound, achievement unlock, power and pause
    /// buttons hidden, home and restart shown, and the typed text turned red.
    /// </summary>
    void f_displayGameOver() {

        audioManager.f_playWrongSound();
        LeaderBoard_Manager.instance.f_unlockAchievement();

        uiManager.b_qwertyPower.SetActive(false);
        uiManager.b_timerPower.SetActive(false);
        uiManager.i_pauseBG.gameObject.SetActive(false);

        uiManager.homeButton.SetActive(true);

        uiManager.i_restartBG.gameObject.SetActive(true);

        t_userText.color = new Color32(255, 30, 30, 255);

        // Losses are counted across sessions. The 3rd and 6th show a skippable ad and the 9th a
        // non-skippable one; later losses show none here.
        PlayerPrefs.SetInt("gameOverCount", PlayerPrefs.GetInt("gameOverCount") + 1);

        if(PlayerPrefs.GetInt("gameOverCount") == 3 || PlayerPrefs.GetInt("gameOverCount") == 6) {
            adScript.showSkippableAd();
        } else if(PlayerPrefs.GetInt("gameOverCount") == 9) {
            adScript.showNonSkippableAd();
        }

        // Typing shows the stored best. Mirror and A-Z show wordIndex - 1, the number of words
        // solved before the failed one; for example, failing the 8th word shown from 0 gives 7.
        t_levelUp.SetActive(true);
        if (isTypingGameStarted) {
            t_levelUp.GetComponent<Text>().text = "HIGH SCORE  :  " + PlayerPrefs.GetInt("infiniteScore").ToString();
        } else if (isReverseGameStarted) {
            t_levelUp.GetComponent<Text>().text = "WORDS  :  " + (wordIndex - 1).ToString() + " / 100";
        } else if (isAlphaGameStarted) {
            if(alphaManager.alphabetIndex == 26){
                t_levelUp.GetComponent<Text>().text = "WORDS  :  " + (wordIndex - 1).ToString() + " / 26";
            } else {    
                t_levelUp.GetComponent<Text>().text = "WORDS  :  " + (wordIndex - 1).ToString() + " / 15";
            }
        }

    }

}
