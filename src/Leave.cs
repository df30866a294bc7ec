/*
 * Quits the application on the first tap; doOnce makes any later tap do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class Leave : MonoBehaviour {
	public bool doOnce;

	public virtual void Start() {
		this.doOnce = true;
	}

	public virtual void Update() {
	}

	public virtual void OnMouseDown() {
		if (this.doOnce) {
			this.doOnce = false;
			Application.Quit();
		}
	}
} // class Leave
