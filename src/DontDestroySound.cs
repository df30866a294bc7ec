/*
 * Persistent object that survives scene loads and holds the current Language for other scripts.
 * Start reads the First Time flag. On first launch it seeds the win, time, tip, difficulty and
 * sound keys and defaults to French; otherwise it restores the saved language. Two seconds after
 * app start, Update spawns the PressToPlay prefab once at (0, -3).
 */
using System;
using UnityEngine;

[Serializable]
public class DontDestroySound : MonoBehaviour {
	public string Language;
	public bool FirstTime;
	public bool doOnce;
	public GameObject PressToPlay;
	public GameObject LangPref;

	public virtual void Start() {
		this.doOnce = true;
		UnityEngine.Object.DontDestroyOnLoad(((Component)this).gameObject);
		// First Time is 0 after setup and 1 once Explications has been dismissed; only the value 0
		// clears FirstTime.
		if (PlayerPrefs.HasKey("First Time") && PlayerPrefs.GetInt("First Time") == 0) {
			this.Language = PlayerPrefs.GetString("Language");
			this.FirstTime = false;
		}
		if (PlayerPrefs.HasKey("First Time") && PlayerPrefs.GetInt("First Time") == 1)
			this.Language = PlayerPrefs.GetString("Language");
		if (!PlayerPrefs.HasKey("First Time")) {
			this.Language = "French";
			PlayerPrefs.SetInt("Win 3x3", 0);
			PlayerPrefs.SetInt("Win 5x5", 0);
			PlayerPrefs.SetInt("Win 7x7", 0);
			PlayerPrefs.SetInt("Time 3x3 1", 0);
			PlayerPrefs.SetInt("Time 5x5 1", 0);
			PlayerPrefs.SetInt("Time 7x7 1", 0);
			PlayerPrefs.SetInt("Time 3x3 2", 0);
			PlayerPrefs.SetInt("Time 5x5 2", 0);
			PlayerPrefs.SetInt("Time 7x7 2", 0);
			PlayerPrefs.SetInt("Time 3x3 0", 0);
			PlayerPrefs.SetInt("Time 5x5 0", 0);
			PlayerPrefs.SetInt("Time 7x7 0", 0);
			PlayerPrefs.SetInt("First Time", 0);
			PlayerPrefs.SetInt("Tips", 5);
			PlayerPrefs.SetInt("Difficulty", 0);
			PlayerPrefs.SetInt("Sound", 1);
			this.FirstTime = true;
		}
	}

	public virtual void Update() {
		if (this.doOnce) {
			if (!(((float)2) >= Time.time)) {
				this.doOnce = false;
				UnityEngine.Object.Instantiate(this.PressToPlay, new Vector3(((float)0), ((float)(-3))), Quaternion.identity);
			}
		}
	}
} // class DontDestroySound
