/*
 * Passes a tap on to the linked DifficultyController, setting its difficulty to this button's
 * value, which UpdateSprite handles for 0, 1 and 2.
 */
using System;
using UnityEngine;

[Serializable]
public class DifficultyPressed : MonoBehaviour {
	public int Difficulty;
	public GameObject DiffController;

	public virtual void Start() {
	}

	public virtual void Update() {
	}

	public virtual void OnMouseDown() {
		((DifficultyController)this.DiffController.GetComponent(typeof(DifficultyController))).ChangeDiff(this.Difficulty);
	}
} // class DifficultyPressed
