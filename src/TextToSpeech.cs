using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TextToSpeech : MonoBehaviour
{
	public AudioSource audSource;
	public GameManager gmScript;


	// Start is called before the first frame update
	void Start()
	{

	}

	/// <summary>
	/// Fetches the spell word that GameManager holds as MP3 audio, plays it, then starts the voice
	/// game two seconds later.
	/// </summary>
	IEnumerator TTS()
	{
		// The word is appended straight after "Spell" with no separator.
		string url = "http://api.voicerss.org/?key=YOUR_VOICERSS_API_KEY&hl=en-us&c=MP3&f=44khz_16bit_mono&src=Spell" + gmScript.t_wordText.text;

		WWW www = new WWW(url);
		yield return www;

		audSource.clip = www.GetAudioClip(false, true, AudioType.MPEG);
		audSource.Play();

		yield return new WaitForSeconds(2);

		// The voice game starts only after the clip has played for two seconds, and only while a
		// spell game is being played: not before Play, nor after Home or Restart.
		if (gmScript.uiManager.spellGame.activeSelf && !gmScript.uiManager.i_playButton.gameObject.activeSelf)
		{
			gmScript.isVoiceGameStarted = true;
			gmScript.t_showTimer.text = Mathf.Round(gmScript.startTime).ToString();
		}
	}

	// Update is called once per frame
	void Update()
	{

	}

	/// <summary>
	/// Started by name, so renaming the coroutine breaks this call without a compile error.
	/// </summary>
	public void f_speak()
	{
		StartCoroutine("TTS");
	}

}
