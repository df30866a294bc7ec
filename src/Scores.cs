using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Scores : MonoBehaviour {
	public int i;
	public string s;
	public string Dim;
	public object D;
	public string T;
	public string t;

	public virtual void Start() {
		// Scores are stored under keys "S0", "S1", … so each instance shows the slot chosen by i;
		// an absent slot shows "--".
		if (PlayerPrefs.HasKey(RuntimeServices.op_Addition("S", this.i))) {
			this.s = PlayerPrefs.GetString(RuntimeServices.op_Addition("S", this.i));
			// The saved string holds space-separated fields: field 0 is shown first, field 1 is
			// the difficulty, field 2 the mode, field 3 the time.
			var _d = ((string)this.s).Split(" "[0]);
			this.t = _d[0] as string;
			this.T = _d[3].ToString();
			// Difficulty is stored zero-based, so 0 is shown as 1.
			this.D = UnityBuiltins.parseInt(_d[1] as string) + 1;
			this.D = this.D.ToString();
			this.Dim = _d[2].ToString();
			((TextMesh)((Component)this).gameObject.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.t, "  "), this.D), "  "), this.Dim), "  "), this.T);
		} else
			((TextMesh)((Component)this).gameObject.GetComponent(typeof(TextMesh))).text = "--";
	}

	public virtual void Update() {
	}

} // class Scores
