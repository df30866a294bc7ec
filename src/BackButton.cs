using System;
using UnityEngine;

[Serializable]
public class BackButton : MonoBehaviour {
	public string NextScene;
	public bool dO = false;

	public virtual void Start() {
		this.dO = false;
	}

	public virtual void Update() {
		// dO makes sure only one scene load is requested, whichever of key or tap comes first.
		if ((Input.GetKeyDown(KeyCode.Escape) && !this.dO) && Application.loadedLevelName != "Menu") {
			this.dO = true;
			Application.LoadLevel(this.NextScene);
		}
	}

	public virtual void OnMouseDown() {
		if (!this.dO) {
			this.dO = true;
			Application.LoadLevel(this.NextScene);
		}
	}
} // class BackButton
