/*
 * Toggles and persists whether game audio is muted, and shows an On or Off sprite to match. Start
 * finds the AudioSource on the object named "Sound", starts it if idle, and loads the setting from
 * the "Sound" PlayerPrefs key. SwapSound applies the current flag to the mute state, PlayerPrefs
 * and the sprite. OnMouseDown flips the flag, and Update re-arms clicks 0.2 seconds later.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class SoundController : MonoBehaviour
{
    public bool Sound;
    public bool doOnce;
    public float CurrentTime;
    public AudioSource Audio;
    public Sprite On;
    public Sprite Off;
    public SpriteRenderer R;

    public virtual void Start()
    {
        this.R = (SpriteRenderer) this.gameObject.GetComponent(typeof(SpriteRenderer));
        this.Audio = (AudioSource) GameObject.Find("Sound").GetComponent(typeof(AudioSource));
        if (!this.Audio.isPlaying)
        {
            this.Audio.Play();
        }

        // Only a stored 1 means on; a missing key reads as 0, so audio starts muted.
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            this.Sound = true;
        }

        if (PlayerPrefs.GetInt("Sound") != 1)
        {
            this.Sound = false;
        }

        this.SwapSound();
        return;
    }

    public virtual void Update()
    {
        if (!this.doOnce)
        {
            if (this.CurrentTime + 0.2f >= Time.time)
            {
            }
            else
            {
                this.doOnce = true;
            }

        }

        return;
    }

    /// <summary>
    /// Applies Sound rather than flipping it; OnMouseDown does the flip before calling this.
    /// </summary>
    public virtual void SwapSound()
    {
        if (!this.Sound)
        {
            this.Audio.mute = true;
            PlayerPrefs.SetInt("Sound", 0);
            this.R.sprite = this.Off;
        }

        if (this.Sound)
        {
            this.Audio.mute = false;
            PlayerPrefs.SetInt("Sound", 1);
            this.R.sprite = this.On;
        }

        return;
    }

    public virtual void OnMouseDown()
    {
        if (this.doOnce)
        {
            this.doOnce = false;
            this.CurrentTime = Time.time;
            this.Sound = !this.Sound;
            this.SwapSound();
        }

        return;
    }

}
