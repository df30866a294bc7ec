using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class KeyboardButton : MonoBehaviour {
	public TouchScreenKeyboard Keyboard;
	public string InputedText;
	public bool isOpen;

	public virtual void Start() {
		this.isOpen = false;
	}

	public virtual void Update() {
		// Polls the native keyboard each frame, since its text is only readable by this polling.
		if (this.isOpen && this.InputedText != this.Keyboard.text)
			this.UpdateText();
	}

	public virtual void Open() {
		this.Keyboard = TouchScreenKeyboard.Open(System.String.Empty, TouchScreenKeyboardType.NumberPad, false, false, false);
		this.isOpen = true;
	}

	public virtual void UpdateText() {
		this.InputedText = this.Keyboard.text;
		// Input is capped at two digits; 100 or more is ignored and the cell keeps its value. An empty
		// pad reads as 0, which clears the cell.
		if (UnityBuiltins.parseInt("0" + this.InputedText) < 100) {
			BlockController _TempScript;
			foreach (GameObject block in GameObject.FindGameObjectsWithTag("Block"))
				if (((BlockController)block.GetComponent(typeof(BlockController))).isSelected) {
						_TempScript = (BlockController)block.GetComponent(typeof(BlockController));
						_TempScript.CurrentNumber = UnityBuiltins.parseInt("0" + this.InputedText);
						_TempScript.UpdateNum();
					}
		}
	}
} // class KeyboardButton
