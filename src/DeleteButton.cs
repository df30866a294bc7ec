using System;
using UnityEngine;

[Serializable]
public class DeleteButton : MonoBehaviour {
	public virtual void Start() {
	}

	public virtual void Update() {
	}

	public virtual void OnMouseDown() {
		var _isSelected = (bool)true;
		BlockController _TempScript;
		int _Num;
		var _i = 0;
		var _l = GameObject.FindGameObjectsWithTag("Block");
		for (var _m = ((System.Array)_l).Length; _i < _m; ++_i)
			if (((BlockController)_l[_i].GetComponent(typeof(BlockController))).isSelected == _isSelected) {
				_TempScript = (BlockController)_l[_i].GetComponent(typeof(BlockController));
				_Num = _TempScript.CurrentNumber;
				_TempScript.CurrentNumber = (int)Mathf.Floor(_Num / 10);
				_TempScript.UpdateNum();
			}
	}
} // class DeleteButton
