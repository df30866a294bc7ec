/*
 * Counts elapsed seconds since the scene started, shows them as labelled mm:ss text on a child
 * TextMesh, and keeps a best time for each board size and difficulty. Start chooses the label from
 * the language on the "Sound" object and reads the difficulty. Update refreshes the count about
 * once a second until Win is set, which freezes T. SaveTime then writes T as a record.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class TimerController : MonoBehaviour
{
    public int T;
    public float CurrentTime;
    public float StartTime;
    public int Dim;
    public bool Win;
    public string Label;
    public int D;

    public virtual void Start()
    {
        if (((DontDestroySound) GameObject.Find("Sound").GetComponent(typeof(DontDestroySound))).Language == "French")
        {
            this.Label = "TEMPS: ";
        }

        // A language other than French or English leaves Label unchanged.
        if (((DontDestroySound) GameObject.Find("Sound").GetComponent(typeof(DontDestroySound))).Language == "English")
        {
            this.Label = " TIME: ";
        }

        this.Win = false;
        // StartTime is the fixed start reference. CurrentTime is the time of the last display
        // refresh.
        this.StartTime = Time.time;
        this.CurrentTime = Time.time;
        this.UpdateChild();
        this.D = PlayerPrefs.GetInt("Difficulty");
        return;
    }

    public virtual void Update()
    {
        // Refreshes only after more than a second has passed since the last refresh; T is the
        // whole number of seconds since StartTime, truncated.
        if (!(this.CurrentTime + 1 >= Time.time) && !this.Win)
        {
            this.CurrentTime = Time.time;
            this.T = (int) (Time.time - this.StartTime);
            this.UpdateChild();
        }

        return;
    }

    /// <summary>
    /// A T of 125 gives (125 - 5) / 60 = 2 and 5, shown as "02:05".
    /// </summary>
    public virtual void UpdateChild()
    {
        ((TextMesh) ((Component) this).GetComponentInChildren(typeof(TextMesh))).text = this.Label + String.Format("{0:00}:{1:00}", (this.T - this.T % 60) / 60, this.T % 60);
        return;
    }

    public virtual void SaveTime()
    {
        // A stored 0, which is also what an absent key returns, counts as no record; Dim values
        // other than 3, 5 or 7 save nothing.
        if (this.Dim == 3)
        {
            if (PlayerPrefs.GetInt("Time 3x3 " + this.D) > this.T || PlayerPrefs.GetInt("Time 3x3 " + this.D) == 0)
            {
                PlayerPrefs.SetInt("Time 3x3 " + this.D, this.T);
            }

        }

        if (this.Dim == 5)
        {
            if (PlayerPrefs.GetInt("Time 5x5 " + this.D) > this.T || PlayerPrefs.GetInt("Time 5x5 " + this.D) == 0)
            {
                PlayerPrefs.SetInt("Time 5x5 " + this.D, this.T);
            }

        }

        if (this.Dim == 7)
        {
            if (PlayerPrefs.GetInt("Time 7x7 " + this.D) > this.T || PlayerPrefs.GetInt("Time 7x7 " + this.D) == 0)
            {
                PlayerPrefs.SetInt("Time 7x7 " + this.D, this.T);
            }

        }

        return;
    }

}
