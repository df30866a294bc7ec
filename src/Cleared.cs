/*
 * Picks the French sprite when the saved Language is French, and the English one for any other
 * value, including a missing key.
 */
using System;
using UnityEngine;

[Serializable]
public class Cleared : MonoBehaviour {
	public Sprite Fr;
	public Sprite Eng;

	public virtual void Start() {
		if (PlayerPrefs.GetString("Language") == "French")
			((SpriteRenderer)((Component)this).gameObject.GetComponent(typeof(SpriteRenderer))).sprite = this.Fr;
		else
			((SpriteRenderer)((Component)this).gameObject.GetComponent(typeof(SpriteRenderer))).sprite = this.Eng;
	}

	public virtual void Update() {
	}

} // class Cleared
