/*
 * Keeps the sound and graphics switches as 0/1 integers stored in PlayerPrefs, and keeps the
 * scene's BGM and sound-effect AudioSources muted to match. Start loads the stored values. Each
 * *_Save method sets one value in memory and writes it to disk at once. Update reapplies mute
 * every frame, so a change shows on the next frame. Sound_Check sends the stored state to the
 * OPTION object by message so its controls can show it.
 */
using UnityEngine;

public class Option : MonoBehaviour {
	GameObject AM;
	GameObject BGMM;
	AudioSource SE_audio;
	AudioSource BGM_audio;

	const string BGM_Savedata = "BGM";
	const string SE_Savedata  = "SE";
	const string GRA_Savedata  = "GRA";
	int BGM_save;
	int SE_save;
	public int GRA_save;

	GameObject Option_Check;

	// Use this for initialization
	void Start () {
		Sound_Load ();
	}
	
	// Update is called once per frame
	void Update () {
		// The audio objects are looked up again every frame instead of being cached, so whichever
		// AudioManager and BGMManager exist right now are used.
		AM = GameObject.Find ("AudioManager");
		BGMM = GameObject.Find ("BGMManager");

		SE_audio = AM.GetComponent<AudioSource> ();
		BGM_audio = BGMM.GetComponent<AudioSource> ();

		// A value other than 0 or 1 leaves mute as it was.
		if (BGM_save == 0) {
			BGM_audio.mute = true;
		}
		if (BGM_save == 1) {
			BGM_audio.mute = false;
		}

		if (SE_save == 0) {
			SE_audio.mute = true;
		}
		if (SE_save == 1) {
			SE_audio.mute = false;
		}
	}

	public void Sound_Check() {
		// When nothing is stored yet, BGM and sound effects default to on (1) and graphics to low
		// (0).
		BGM_save = PlayerPrefs.GetInt (BGM_Savedata, 1);
		SE_save = PlayerPrefs.GetInt (SE_Savedata, 1);
		GRA_save = PlayerPrefs.GetInt (GRA_Savedata, 0);

		Option_Check = GameObject.Find ("OPTION");

		if (BGM_save == 1) {
			Option_Check.SendMessage ("BGM_ON"); 
		}
		if (BGM_save == 0) {
			Option_Check.SendMessage ("BGM_OFF"); 
		}

		if (SE_save == 1) {
			Option_Check.SendMessage ("SE_ON"); 
		}
		if (SE_save == 0) {
			Option_Check.SendMessage ("SE_OFF"); 
		}

		if (GRA_save == 1) {
			Option_Check.SendMessage ("GRA_HIGH"); 
		}
		if (GRA_save == 0) {
			Option_Check.SendMessage ("GRA_LOW"); 
		}
	}

	public void BGM_ON_Save() {
		BGM_save = 1;
		PlayerPrefs.SetInt (BGM_Savedata, BGM_save);
		PlayerPrefs.Save ();
	}
	public void BGM_OFF_Save() {
		BGM_save = 0;
		PlayerPrefs.SetInt (BGM_Savedata, BGM_save);
		PlayerPrefs.Save();
	}

	public void SE_ON_Save() {
		SE_save = 1;
		PlayerPrefs.SetInt (SE_Savedata, SE_save);
		PlayerPrefs.Save ();
	}
	public void SE_OFF_Save() {
		SE_save = 0;
		PlayerPrefs.SetInt (SE_Savedata, SE_save);
		PlayerPrefs.Save();
	}

	public void GRA_HIGH_Save() {
		GRA_save = 1;
		PlayerPrefs.SetInt (GRA_Savedata, GRA_save);
		PlayerPrefs.Save ();
	}
	public void GRA_LOW_Save() {
		GRA_save = 0;
		PlayerPrefs.SetInt (GRA_Savedata, GRA_save);
		PlayerPrefs.Save();
	}

	public void Sound_Load() {
		// Uses the same keys and defaults as Sound_Check.
		BGM_save = PlayerPrefs.GetInt (BGM_Savedata,1);
		SE_save = PlayerPrefs.GetInt (SE_Savedata,1);
		GRA_save = PlayerPrefs.GetInt (GRA_Savedata, 0);
	}
}
