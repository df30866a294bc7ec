/*
 * Holds the chosen difficulty, 0 to 2, for the menu. It loads the value from PlayerPrefs, enlarges
 * the matching option and saves it back; on a change it also refreshes the three menu buttons'
 * best times.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class DifficultyController : MonoBehaviour {
	public int Difficulty;
	public GameObject Easy;
	public GameObject Hard;
	public GameObject TooHard;

	public virtual void Start() {
		if (PlayerPrefs.GetString("Language") == "English")
			((TextMesh)((Component)this).GetComponent(typeof(TextMesh))).text = "DIFFICULTY";
		// Defaults to 0 when no key is saved; SaveDiff then writes the key, so it exists after
		// Start.
		this.Difficulty = 0;
		if (PlayerPrefs.HasKey("Difficulty"))
			this.Difficulty = PlayerPrefs.GetInt("Difficulty");
		this.UpdateSprite();
		this.SaveDiff();
	}

	public virtual void Update() {
	}

	public virtual void UpdateSprite() {
		// The chosen option is scaled to 1.2 and the other two to 0.5; any other value leaves all
		// three as they were.
		if (this.Difficulty == 0) {
			this.Easy.transform.localScale = new Vector2(((float)1.2F), ((float)1.2F));
			this.Hard.transform.localScale = new Vector2(((float)0.5F), ((float)0.5F));
			this.TooHard.transform.localScale = new Vector2(((float)0.5F), ((float)0.5F));
		}
		if (this.Difficulty == 1) {
			this.Easy.transform.localScale = new Vector2(((float)0.5F), ((float)0.5F));
			this.Hard.transform.localScale = new Vector2(((float)1.2F), ((float)1.2F));
			this.TooHard.transform.localScale = new Vector2(((float)0.5F), ((float)0.5F));
		}
		if (this.Difficulty == 2) {
			this.Easy.transform.localScale = new Vector2(((float)0.5F), ((float)0.5F));
			this.Hard.transform.localScale = new Vector2(((float)0.5F), ((float)0.5F));
			this.TooHard.transform.localScale = new Vector2(((float)1.2F), ((float)1.2F));
		}
	}

	public virtual void SaveDiff() {
		PlayerPrefs.SetInt("Difficulty", this.Difficulty);
	}

	/// <summary>
	/// Menu buttons are found by name, so Menu Button1 to Menu Button3 must each be present in the
	/// scene.
	/// </summary>
	public virtual void ChangeDiff(int p) {
		this.Difficulty = p;
		((MenuButton)GameObject.Find("Menu Button1").GetComponent(typeof(MenuButton))).UpdateTime(p);
		((MenuButton)GameObject.Find("Menu Button2").GetComponent(typeof(MenuButton))).UpdateTime(p);
		((MenuButton)GameObject.Find("Menu Button3").GetComponent(typeof(MenuButton))).UpdateTime(p);
		this.UpdateSprite();
		this.SaveDiff();
	}
} // class DifficultyController
