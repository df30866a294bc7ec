/*
 * Removes the last digit of every selected block by integer division, so 47 becomes 4 and then 0,
 * which UpdateNum shows as a blank cell.
 */
using System;
using UnityEngine;

[Serializable]
public class DeleteButton : MonoBehaviour {
	public virtual void Start() {
	}

	public virtual void Update() {
	}

	public virtual void OnMouseDown() {
		BlockController _TempScript;
		foreach (GameObject block in GameObject.FindGameObjectsWithTag("Block"))
			if (((BlockController)block.GetComponent(typeof(BlockController))).isSelected) {
				_TempScript = (BlockController)block.GetComponent(typeof(BlockController));
				_TempScript.CurrentNumber = _TempScript.CurrentNumber / 10;
				_TempScript.UpdateNum();
			}
	}
} // class DeleteButton
