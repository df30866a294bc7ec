/*
 * A language choice button. Tapping writes its Language into the persistent Sound object,
 * refreshes the scale of the buttons named French and English, and updates the PTP text if one
 * exists.
 */
using System;
using UnityEngine;

[Serializable]
public class LanguageController : MonoBehaviour {
	public string Language;
	public GameObject Sound;
	public bool doOnce;

	public virtual void Start() {
		this.Sound = GameObject.Find("Sound");
		this.doOnce = true;
	}

	public virtual void Update() {
		if (this.doOnce) {
			// The first UpdateLang waits until Time.time, which counts from app start, passes 0.01
			// s.
			if (!(((float)0.01F) >= Time.time)) {
				this.doOnce = false;
				this.UpdateLang();
			}
		}
	}

	public virtual void OnMouseDown() {
		((DontDestroySound)this.Sound.GetComponent(typeof(DontDestroySound))).Language = this.Language;
		((LanguageController)GameObject.Find("French").GetComponent(typeof(LanguageController))).UpdateLang();
		((LanguageController)GameObject.Find("English").GetComponent(typeof(LanguageController))).UpdateLang();
		if ((GameObject.FindGameObjectWithTag("PTP") != null))
			((PressToPlay)GameObject.FindGameObjectWithTag("PTP").GetComponent(typeof(PressToPlay))).UpdateText();
	}

	public virtual void UpdateLang() {
		// The active language shows at full size and the other at 0.6.
		if (((DontDestroySound)this.Sound.GetComponent(typeof(DontDestroySound))).Language != this.Language)
			((Component)this).transform.localScale = new Vector2(((float)0.6F), ((float)0.6F));
		else
			((Component)this).transform.localScale = new Vector2(((float)1), ((float)1));
	}
} // class LanguageController
