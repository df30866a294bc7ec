/*
 * Builds one puzzle when its scene starts. An arithmetic sequence of Dim*Dim values is reordered
 * through a fixed Index table, some positions are marked hidden, and the grid is reordered one to
 * four more times through a RotatList table into Carre. Start then gives each tagged block its
 * hidden flag and sets isListening so BlockController reads its value. Every list is only appended
 * to, so Start must run once on empty lists.
 */
using System;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class MagicCreator : MonoBehaviour {
	public int Dim;
	/// <summary>
	/// 1-based positions into Suite: TempCarre[i] takes Suite[Index3[i] - 1], so the first cell
	/// gets the second sequence value.
	/// </summary>
	public int[] Index3 = new int[] {2, 9, 4, 7, 5, 3, 6, 1, 8};
	public int[] Index5 = new int[] {3, 20, 7, 24, 11, 16, 8, 25, 12, 4, 9, 21, 13, 5, 17, 22, 14, 1, 18, 10, 15, 2, 19, 6, 23};
	public int[] Index7 = new int[] {4, 35, 10, 41, 16, 47, 22, 29, 11, 42, 17, 48, 23, 5, 12, 36, 18, 49, 24, 6, 30, 37, 19, 43, 25, 7, 31, 13, 20, 44, 26, 1, 32, 14, 38, 45, 27, 2, 33, 8, 39, 21, 28, 3, 34, 9, 40, 15, 46};
	public List<int> Carre;
	public List<int> Suite;
	public List<bool> HideList;
	public int Difficulty;
	/// <summary>
	/// Each pass builds the next list as out[j] = in[RotatList[j] - 1]; for Dim 3 the first cell
	/// takes input cell 3.
	/// </summary>
	public int[] RotatList3 = new int[] {3, 6, 9, 2, 5, 8, 1, 4, 7};
	public int[] RotatList5 = new int[] {5, 10, 15, 20, 25, 4, 9, 14, 19, 24, 3, 8, 13, 18, 23, 2, 7, 12, 17, 22, 1, 6, 11, 16, 21};
	public int[] RotatList7 = new int[] {7, 14, 21, 28, 35, 42, 49, 6, 13, 20, 27, 34, 41, 48, 5, 12, 19, 26, 33, 40, 47, 4, 11, 18, 25, 32, 39, 46, 3, 10, 17, 24, 31, 38, 45, 2, 9, 16, 23, 30, 37, 44, 1, 8, 15, 22, 29, 36, 43};
	public object NewList;
	public List<int> TempCarre;
	public List<int> Carre1;
	public List<int> Carre2;
	public List<int> Carre3;
	public List<int> Carre4;

	public virtual void Start() {
		int _diff = 0;
		float _start;
		this.Difficulty = PlayerPrefs.GetInt("Difficulty");
		// Step between values: 1 for Dim 7, 1 or 2 for Dim 5, and for Dim 3 either 1 or 2 times
		// Difficulty plus 1. Difficulty 0 therefore always gives 1, and Difficulty 2 gives 3 or 5.
		if (this.Dim == 7)
			_diff = 1;
		if (this.Dim == 5)
			_diff = RandomNumber(0, 1) + 1;
		if (this.Dim == 3)
			_diff = (RandomNumber(0, 1) + 1) * this.Difficulty + 1;
		// Example: _start 2 and _diff 3 give a Dim 3 sequence 2, 5, 8, ..., 26.
		_start = RandomNumber(0, 1) + 1;
		{
			for (var i = 0; i < this.Dim * this.Dim; i++)
				this.Suite.Add((int)(_start + _diff * i));
		}
		if (this.Dim == 3) {
			for (var i = 0; i < 9; i++)
				this.TempCarre.Add(this.Suite[(int)this.Index3[i] - 1]);
		}
		if (this.Dim == 5) {
			for (var i = 0; i < 25; i++)
				this.TempCarre.Add(this.Suite[(int)this.Index5[i] - 1]);
		}
		if (this.Dim == 7) {
			for (var i = 0; i < 49; i++)
				this.TempCarre.Add(this.Suite[(int)this.Index7[i] - 1]);
		}
		this.Hide();
		this.Shuffle();
		BlockController _BTemp;
		foreach (GameObject block in GameObject.FindGameObjectsWithTag("Block")) {
			_BTemp = (BlockController)block.GetComponent(typeof(BlockController));
			// Blocks are matched by their 1-based Numero, and isListening makes each block load
			// its value on its next Update.
			_BTemp.isEmpty = this.HideList[_BTemp.Numero - 1];
			_BTemp.isListening = true;
		}
	}

	public virtual void Update() {
	}

	/// <summary>
	/// Returns an integer from m to n inclusive, because the integer Random.Range excludes its
	/// upper bound; m must be a boxed int.
	/// </summary>
	public virtual int RandomNumber(object m, int n) {
		return UnityEngine.Random.Range(RuntimeServices.UnboxInt32(m), n + 1);
	}

	public virtual void Hide() {
		int _m = 0;
		for (var i = 0; i < this.Dim * this.Dim; i++)
			this.HideList.Add(false);
		// Hidden count for Difficulty 0 to 2: Dim 3 hides 3 to 5, Dim 5 hides 5 to 9, and Dim 7
		// hides 10 to 18.
		if (this.Dim == 3)
			_m = 3 + this.Difficulty;
		if (this.Dim == 5)
			_m = 5 + 2 * this.Difficulty;
		if (this.Dim == 7)
			_m = 10 + 4 * this.Difficulty;
		for (var i = 0; i < _m; i++) {
			var _a = this.RandomNumber(0, this.Dim * this.Dim - 1);
			// Rerolls until an unhidden position turns up, so _m must not exceed Dim * Dim or this
			// loop never ends.
			while (this.HideList[_a])
				_a = this.RandomNumber(0, this.Dim * this.Dim - 1);
			this.HideList[_a] = true;
		}
	}

	public virtual void Shuffle() {
		var _d = 0;
		// Random.value can be exactly 1, so _Nb is 1 to 4, or 5 in that case. Pass i fills Carre1
		// to Carre4 from the previous list, and _d counts the passes.
		var _Nb = Mathf.Floor(4 * UnityEngine.Random.value + 1);
		for (var i = 0; i < _Nb; i++) {
			_d++;
			if (i == 0) {
				if (this.Dim == 3) {
					for (var j = 0; j < 9; j++)
						this.Carre1.Add(this.TempCarre[(int)this.RotatList3[j] - 1]);
				}
				if (this.Dim == 5) {
					for (var j = 0; j < 25; j++)
						this.Carre1.Add(this.TempCarre[(int)this.RotatList5[j] - 1]);
				}
				if (this.Dim == 7) {
					for (var j = 0; j < 49; j++)
						this.Carre1.Add(this.TempCarre[(int)this.RotatList7[j] - 1]);
				}
			}
			if (i == 1) {
				if (this.Dim == 3) {
					for (var j = 0; j < 9; j++)
						this.Carre2.Add(this.Carre1[(int)this.RotatList3[j] - 1]);
				}
				if (this.Dim == 5) {
					for (var j = 0; j < 25; j++)
						this.Carre2.Add(this.Carre1[(int)this.RotatList5[j] - 1]);
				}
				if (this.Dim == 7) {
					for (var j = 0; j < 49; j++)
						this.Carre2.Add(this.Carre1[(int)this.RotatList7[j] - 1]);
				}
			}
			if (i == 2) {
				if (this.Dim == 3) {
					for (var j = 0; j < 9; j++)
						this.Carre3.Add(this.Carre2[(int)this.RotatList3[j] - 1]);
				}
				if (this.Dim == 5) {
					for (var j = 0; j < 25; j++)
						this.Carre3.Add(this.Carre2[(int)this.RotatList5[j] - 1]);
				}
				if (this.Dim == 7) {
					for (var j = 0; j < 49; j++)
						this.Carre3.Add(this.Carre2[(int)this.RotatList7[j] - 1]);
				}
			}
			if (i == 3) {
				if (this.Dim == 3) {
					for (var j = 0; j < 9; j++)
						this.Carre4.Add(this.Carre3[(int)this.RotatList3[j] - 1]);
				}
				if (this.Dim == 5) {
					for (var j = 0; j < 25; j++)
						this.Carre4.Add(this.Carre3[(int)this.RotatList5[j] - 1]);
				}
				if (this.Dim == 7) {
					for (var j = 0; j < 49; j++)
						this.Carre4.Add(this.Carre3[(int)this.RotatList7[j] - 1]);
				}
			}
		}
		if (_d == 1) {
			for (var i = 0; i < this.Dim * this.Dim; i++)
				this.Carre.Add(this.Carre1[i]);
		}
		if (_d == 2) {
			for (var i = 0; i < this.Dim * this.Dim; i++)
				this.Carre.Add(this.Carre2[i]);
		}
		if (_d == 3) {
			for (var i = 0; i < this.Dim * this.Dim; i++)
				this.Carre.Add(this.Carre3[i]);
		}
		// A fifth pass adds nothing, so a _d of 5 also takes Carre4.
		if (_d >= 4) {
			for (var i = 0; i < this.Dim * this.Dim; i++)
				this.Carre.Add(this.Carre4[i]);
		}
	}
} // class MagicCreator
