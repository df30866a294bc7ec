/*
 * Shows a pulsing, localised "continue" prompt that, when clicked, saves the chosen language and
 * moves to the next scene. Start and UpdateText read the language from the DontDestroySound
 * component on the object named "Sound". UpdateText picks the text and a base scale, Update
 * animates around that scale, and OnMouseDown stores the language in PlayerPrefs and loads
 * "FirstTime" or "Menu" depending on that component's FirstTime flag.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class PressToPlay : MonoBehaviour
{
    public bool doOnce;
    public string Language;
    public float Ratio;

    public virtual void Start()
    {
        Ratio = 1;
        doOnce = true;
        Language = ((DontDestroySound) GameObject.Find("Sound").GetComponent(typeof(DontDestroySound))).Language;
        this.UpdateText();
        return;
    }

    /// <summary>
    /// Scale swings between 0.9 and 1.1 times Ratio every π seconds; with Ratio 0.8 it runs from
    /// 0.72 to 0.88.
    /// </summary>
    public virtual void Update()
    {
        ((Component) this).transform.localScale = new Vector2(Ratio * (1 + Mathf.Cos(Time.time * 2) * 0.1f), Ratio * (1 + Mathf.Cos(Time.time * 2) * 0.1f));
        return;
    }

    public virtual void OnMouseDown()
    {
        // doOnce stops repeat clicks from starting a second scene load.
        if (this.doOnce)
        {
            PlayerPrefs.SetString("Language", this.Language);
            this.doOnce = false;
            if (!((DontDestroySound) GameObject.Find("Sound").GetComponent(typeof(DontDestroySound))).FirstTime)
            {
                Application.LoadLevel("Menu");
            }

            if (((DontDestroySound) GameObject.Find("Sound").GetComponent(typeof(DontDestroySound))).FirstTime)
            {
                Application.LoadLevel("FirstTime");
            }

        }

        return;
    }

    public virtual void UpdateText()
    {
        this.Language = ((DontDestroySound) GameObject.Find("Sound").GetComponent(typeof(DontDestroySound))).Language;
        // A language other than these two leaves Ratio and the text unchanged.
        if (this.Language == "French")
        {
            this.Ratio = 0.8f;
            ((TextMesh) ((Component) this).GetComponent(typeof(TextMesh))).text = "Appuyer pour Continuer";
        }

        if (this.Language == "English")
        {
            this.Ratio = 0.9f;
            ((TextMesh) ((Component) this).GetComponent(typeof(TextMesh))).text = "Press To Continue";
        }

        return;
    }

}
