/*
 * A level-select button that also shows the saved best time for its grid size. A tap swaps in the
 * pressed sprite and records CurrentTime; Update restores the normal sprite after 0.15 s and loads
 * the matching Magic scene after 0.3 s. UpdateTime runs at Start and from
 * DifficultyController.ChangeDiff. It reads the time for the chosen difficulty and copies the text
 * color of the scene object named for that difficulty.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class MenuButton : MonoBehaviour {
	public int NextSceneDim;
	/// <summary>
	/// True while a press is pending; it blocks further taps until the level change runs.
	/// </summary>
	public bool doOnce = false;
	public int T;
	public float CurrentTime;
	public Sprite SprP;
	public Sprite SprU;
	public string Language;

	public virtual void Start() {
		this.Language = ((DontDestroySound)GameObject.Find("Sound").GetComponent(typeof(DontDestroySound))).Language;
		((SpriteRenderer)((Component)this).GetComponent(typeof(SpriteRenderer))).sprite = this.SprU;
		this.doOnce = false;
		this.UpdateTime(PlayerPrefs.GetInt("Difficulty"));
	}

	public virtual void Update() {
		// After 0.15 s the sprite reset repeats every frame until the load fires at 0.3 s.
		if (this.doOnce) {
			if (!(this.CurrentTime + ((float)0.15F) >= Time.time))
				((SpriteRenderer)((Component)this).GetComponent(typeof(SpriteRenderer))).sprite = this.SprU;
		}
		if (this.doOnce) {
			if (!(this.CurrentTime + ((float)0.3F) >= Time.time)) {
				this.ChangeLevel();
				this.doOnce = false;
			}
		}
	}

	public virtual void OnMouseDown() {
		if (!this.doOnce) {
			this.doOnce = true;
			this.CurrentTime = Time.time;
			((SpriteRenderer)((Component)this).GetComponent(typeof(SpriteRenderer))).sprite = this.SprP;
		}
	}

	/// <summary>
	/// A NextSceneDim other than 3, 5 or 7 loads nothing, and Update then clears doOnce so the
	/// button can be pressed again.
	/// </summary>
	public virtual void ChangeLevel() {
		if (this.NextSceneDim == 3)
			Application.LoadLevel("Magic 3x3");
		if (this.NextSceneDim == 5)
			Application.LoadLevel("Magic 5x5");
		if (this.NextSceneDim == 7)
			Application.LoadLevel("Magic 7x7");
	}

	public virtual void UpdateTime(int d) {
		// Key example: NextSceneDim 5 and d 1 read "Time 5x5 1"; a missing key gives 0, shown as
		// 00:00.
		this.T = PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Time ", this.NextSceneDim.ToString()), "x"), this.NextSceneDim.ToString()), " "), d));
		// T is in seconds, so 125 becomes (125 - 5) / 60 = 2 and 5, printed 02:05. Language is
		// read once at Start, so text is set only for French or English. A d outside 0 to 2 leaves
		// both text and color as they were.
		if (d == 0) {
			if (this.Language == "French")
				((TextMesh)((Component)this).GetComponentInChildren(typeof(TextMesh))).text = RuntimeServices.op_Addition("MEILLEUR TEMPS: ", string.Format("{0:00}:{1:00}", (this.T - this.T % 60) / 60, this.T % 60));
			if (this.Language == "English")
				((TextMesh)((Component)this).GetComponentInChildren(typeof(TextMesh))).text = RuntimeServices.op_Addition("     BEST TIME: ", string.Format("{0:00}:{1:00}", (this.T - this.T % 60) / 60, this.T % 60));
			((TextMesh)((Component)this).GetComponentInChildren(typeof(TextMesh))).color = ((TextMesh)GameObject.Find("1").GetComponent(typeof(TextMesh))).color;
		}
		if (d == 1) {
			if (this.Language == "French")
				((TextMesh)((Component)this).GetComponentInChildren(typeof(TextMesh))).text = RuntimeServices.op_Addition("MEILLEUR TEMPS: ", string.Format("{0:00}:{1:00}", (this.T - this.T % 60) / 60, this.T % 60));
			if (this.Language == "English")
				((TextMesh)((Component)this).GetComponentInChildren(typeof(TextMesh))).text = RuntimeServices.op_Addition("     BEST TIME: ", string.Format("{0:00}:{1:00}", (this.T - this.T % 60) / 60, this.T % 60));
			((TextMesh)((Component)this).GetComponentInChildren(typeof(TextMesh))).color = ((TextMesh)GameObject.Find("2").GetComponent(typeof(TextMesh))).color;
		}
		if (d == 2) {
			if (this.Language == "French")
				((TextMesh)((Component)this).GetComponentInChildren(typeof(TextMesh))).text = RuntimeServices.op_Addition("MEILLEUR TEMPS: ", string.Format("{0:00}:{1:00}", (this.T - this.T % 60) / 60, this.T % 60));
			if (this.Language == "English")
				((TextMesh)((Component)this).GetComponentInChildren(typeof(TextMesh))).text = RuntimeServices.op_Addition("     BEST TIME: ", string.Format("{0:00}:{1:00}", (this.T - this.T % 60) / 60, this.T % 60));
			((TextMesh)((Component)this).GetComponentInChildren(typeof(TextMesh))).color = ((TextMesh)GameObject.Find("3").GetComponent(typeof(TextMesh))).color;
		}
	}
} // class MenuButton
