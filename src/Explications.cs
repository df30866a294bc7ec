/*
 * Shows the instructions sprite for the saved language. The first tap sets First Time to 1 and
 * loads the Menu scene, and doOnce ignores later taps.
 */
using System;
using UnityEngine;

[Serializable]
public class Explications : MonoBehaviour {
	public Sprite SprEng;
	public Sprite SprFr;
	public bool doOnce;
	public SpriteRenderer Render;

	public virtual void Start() {
		this.doOnce = true;
		if (PlayerPrefs.GetString("Language") == "French")
			this.Render.sprite = this.SprFr;
		else
			this.Render.sprite = this.SprEng;
	}

	public virtual void Update() {
	}

	public virtual void OnMouseDown() {
		if (this.doOnce) {
			this.doOnce = false;
			PlayerPrefs.SetInt("First Time", 1);
			Application.LoadLevel("Menu");
		}
	}
} // class Explications
