/*
 * Survives scene loads and forces the main camera's aspect to 0.625, width over height as 5:8,
 * reapplying it whenever the loaded level name changes.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraResolution : MonoBehaviour {
	public string LevelName = System.String.Empty;

	public virtual void Start() {
		this.Cam();
		UnityEngine.Object.DontDestroyOnLoad(((Component)this).gameObject);
	}

	public virtual void Update() {
		if (this.LevelName != Application.loadedLevelName) {
			this.LevelName = Application.loadedLevelName;
			this.Cam();
		}
	}

	public virtual void Cam() {
		Camera.main.aspect = (float)0.625;
	}
} // class CameraResolution
