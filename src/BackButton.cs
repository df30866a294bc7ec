using System;
using UnityEngine;

[Serializable]
public class BackButton : MonoBehaviour {
	public string NextScene;
	public bool isLoading = false;

	public virtual void Start() {
		this.isLoading = false;
	}

	public virtual void Update() {
		// isLoading makes sure only one scene load is requested, whichever of key or tap comes first.
		if ((Input.GetKeyDown(KeyCode.Escape) && !this.isLoading) && Application.loadedLevelName != "Menu") {
			this.isLoading = true;
			Application.LoadLevel(this.NextScene);
		}
	}

	public virtual void OnMouseDown() {
		if (!this.isLoading) {
			this.isLoading = true;
			Application.LoadLevel(this.NextScene);
		}
	}
} // class BackButton
