/*
 * Each block is one cell of the puzzle grid. Once the creator has filled Carre, the block copies
 * its real value and either shows it or, when hidden, starts blank with its own text color for the
 * player to fill. Taps select a hidden block and deselect every other tagged block. A later tap
 * opens the number pad, whose input KeyboardButton writes back into the block. GetTips reveals the
 * real value.
 */
using System;
using UnityEngine;

[Serializable]
public class BlockController : MonoBehaviour {
	/// <summary>
	/// 1-based position of this cell; index Numero - 1 is read from the creator's Carre and
	/// HideList.
	/// </summary>
	public int Numero;
	public int RealNumber;
	public GameObject Creator;
	public bool isListening;
	public int CurrentNumber;
	public bool isSelected;
	public bool isEmpty;
	public Sprite SprSelectionned;
	public Sprite SprUnSelectionned;
	public Sprite SprFalse;
	public bool doOnce;
	/// <summary>
	/// keybOnce is set by a selecting tap and cleared by Update 0.1 s after kTime, so the same tap
	/// never also opens the keyboard.
	/// </summary>
	public bool keybOnce;
	public float kTime;
	public GameObject Keyboard;
	public GameObject ValidG;

	public virtual void Start() {
		((TextMesh)((Component)this).GetComponentInChildren(typeof(TextMesh))).color = new Color(((float)0.44F), ((float)0.44F), ((float)0.44F), ((float)1));
		this.isListening = false;
		this.isSelected = false;
		this.doOnce = false;
		this.keybOnce = false;
		this.ValidG = GameObject.Find("Valid Button");
	}

	public virtual void Update() {
		// The body runs once, when MagicCreator sets isListening or once Time.time passes 0.03 s.
		// Time.time counts from app start, so in later scenes the fallback is already true on the
		// first frame, and Carre must be filled by then.
		if (this.isListening || !(((float)0.03F) >= Time.time)) {
			if (!this.doOnce) {
				this.doOnce = true;
				this.RealNumber = ((MagicCreator)this.Creator.GetComponent(typeof(MagicCreator))).Carre[this.Numero - 1];
				this.isListening = false;
				if (!this.isEmpty)
					this.CurrentNumber = this.RealNumber;
				if (this.isEmpty) {
					this.CurrentNumber = 0;
					((TextMesh)((Component)this).GetComponentInChildren(typeof(TextMesh))).color = new Color(((float)0.8F), ((float)0.45F), ((float)0.05F));
				}
				this.UpdateNum();
			}
		}
		if (this.keybOnce && !(this.kTime + ((float)0.1F) >= Time.time))
			this.keybOnce = false;
	}

	public virtual void UpdateNum() {
		if (this.CurrentNumber == 0)
			((TextMesh)((Component)this).GetComponentInChildren(typeof(TextMesh))).text = System.String.Empty;
		if (this.CurrentNumber != 0)
			((TextMesh)((Component)this).GetComponentInChildren(typeof(TextMesh))).text = this.CurrentNumber.ToString();
	}

	public virtual void OnMouseDown() {
		if (!((ValidButton)this.ValidG.GetComponent(typeof(ValidButton))).isWinning) {
			// A filled block deselects all blocks without selecting itself. A second tap on a
			// selected block, at least 0.1 s later, skips this branch and reaches the keyboard
			// call below.
			if (!this.isSelected && !this.keybOnce) {
				this.keybOnce = true;
				this.kTime = Time.time;
				BlockController TempScript;
				foreach (GameObject block in GameObject.FindGameObjectsWithTag("Block")) {
					TempScript = (BlockController)block.GetComponent(typeof(BlockController));
					TempScript.isSelected = false;
					if (TempScript.Numero != this.Numero)
						TempScript.ChangeSprite();
				}
				if (this.isEmpty)
					this.isSelected = true;
				this.ChangeSprite();
			}
			if (this.isSelected && !this.keybOnce)
				((KeyboardButton)this.Keyboard.GetComponent(typeof(KeyboardButton))).Open();
		}
	}

	public virtual void ChangeSprite() {
		if (this.isSelected)
			((SpriteRenderer)((Component)this).GetComponent(typeof(SpriteRenderer))).sprite = this.SprSelectionned;
		if (!this.isSelected)
			((SpriteRenderer)((Component)this).GetComponent(typeof(SpriteRenderer))).sprite = this.SprUnSelectionned;
	}

	public virtual void GetTips() {
		// Only a wrong or blank cell is corrected, so repeated tips on the same cell call Decrease
		// just once.
		if (this.CurrentNumber != this.RealNumber) {
			this.CurrentNumber = this.RealNumber;
			this.UpdateNum();
			((TipsController)GameObject.FindGameObjectWithTag("Tips Button").GetComponent(typeof(TipsController))).Decrease();
		}
	}

	public virtual void Failed() {
		((SpriteRenderer)((Component)this).GetComponent(typeof(SpriteRenderer))).sprite = this.SprFalse;
	}
} // class BlockController
