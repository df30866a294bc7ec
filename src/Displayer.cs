/*
 * Writes the score table header in French when the saved Language is French, otherwise in English.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Displayer : MonoBehaviour {
	public TextMesh TM;

	public virtual void Start() {
		if (PlayerPrefs.GetString("Language") == "French")
			TM.text = "Date  Difficulté  Mode  Temps";
		else
			TM.text = "Date   Difficulty   Mode   Time";
	}

	public virtual void Update() {
	}

} // class Displayer
