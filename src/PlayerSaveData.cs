/*
 * Seeds saved preferences when the scene loads. Each score, power-up count, sound and vibrate
 * flag, star slot and achievement flag gets a default only if its key is missing, so saved
 * progress is kept.
 */
using UnityEngine;

public class PlayerSaveData : MonoBehaviour
{
	void Awake()
	{
		if (!PlayerPrefs.HasKey("infiniteScore"))
		{
			PlayerPrefs.SetInt("infiniteScore", 0);
		}
		if (!PlayerPrefs.HasKey("azScore"))
		{
			PlayerPrefs.SetInt("azScore", 0);
		}
		if (!PlayerPrefs.HasKey("mirrorScore"))
		{
			PlayerPrefs.SetInt("mirrorScore", 0);
		}
		if (!PlayerPrefs.HasKey("timerPower"))
		{
			PlayerPrefs.SetInt("timerPower", 3);
		}
		if (!PlayerPrefs.HasKey("qwertyPower"))
		{
			PlayerPrefs.SetInt("qwertyPower", 3);
		}
		if (!PlayerPrefs.HasKey("vibrate"))
		{
			PlayerPrefs.SetInt("vibrate", 1);
		}
		if (!PlayerPrefs.HasKey("nosound"))
		{
			PlayerPrefs.SetInt("nosound", 1);
		}
		if (!PlayerPrefs.HasKey("gameOverCount"))
		{
			PlayerPrefs.SetInt("gameOverCount", 0);
		}
		// Star slots 0 to 26 match the 27 entries that UI_Manager reads in f_setLevelStars.
		for (int i = 0; i < 27; i++)
		{
			if (!PlayerPrefs.HasKey("alphabetStars_" + i))
			{
				PlayerPrefs.SetInt("alphabetStars_" + i, 0);
			}
		}
		for (int j = 1; j <= 7; j++)
		{
			if (!PlayerPrefs.HasKey("achievement_unlocked" + j))
			{
				PlayerPrefs.SetInt("achievement_unlocked" + j, 0);
			}
		}
		// Wraps the counter: any value of 10 or more goes back to 0 on the next load.
		if (PlayerPrefs.GetInt("gameOverCount") > 9)
		{
			PlayerPrefs.SetInt("gameOverCount", 0);
		}
	}
}
