/*
 * Shows one saved score row. The key "S" plus i holds a space-separated record of date,
 * difficulty, grid and time, which is reprinted with two-space gaps, or "--" when the key is
 * missing.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Scores : MonoBehaviour {
	public int i;
	public string Result;
	public string Dim;
	public string D;
	public string T;
	public string Date;

	public virtual void Start() {
		if (PlayerPrefs.HasKey(RuntimeServices.op_Addition("S", this.i))) {
			this.Result = PlayerPrefs.GetString(RuntimeServices.op_Addition("S", this.i));
			var fields = this.Result.Split(' ');
			this.Date = fields[0];
			this.T = fields[3];
			// Stored difficulty is 0-based and shown 1-based, so 0 prints 1; the record needs at
			// least four fields.
			this.D = (UnityBuiltins.parseInt(fields[1]) + 1).ToString();
			this.Dim = fields[2];
			((TextMesh)((Component)this).gameObject.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.Date, "  "), this.D), "  "), this.Dim), "  "), this.T);
		} else
			((TextMesh)((Component)this).gameObject.GetComponent(typeof(TextMesh))).text = "--";
	}

	public virtual void Update() {
	}

} // class Scores
