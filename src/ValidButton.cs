/*
 * Checks the puzzle when pressed by comparing every Block's CurrentNumber with its RealNumber,
 * then either starts the win sequence or marks the wrong blocks. A win stops the timer, saves the
 * best time and hint count, and spawns the win prefab; two seconds later YouWin records history,
 * win counts and hint rewards, then reloads the scene. A wrong answer flags the failed blocks, and
 * two seconds later Update calls ChangeSprite on every block. isVerified blocks further checks
 * during either two-second wait.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class ValidButton : MonoBehaviour
{
    public int Dim;
    public float CurrentTime;
    public bool isWinning;
    public GameObject WinPrefab;
    public Sprite SprTrue;
    public bool isVerified;
    public float VerifTime;
    public AudioClip Clip;
    public string Date;
    public int T;
    public bool CanPress;

    public virtual void Start()
    {
        ((SpriteRenderer) ((Component) this).GetComponent(typeof(SpriteRenderer))).sprite = this.SprTrue;
        this.isWinning = false;
        this.isVerified = false;
        this.CanPress = true;
        return;
    }

    public virtual void Update()
    {
        if (this.isWinning)
        {
            if (this.CurrentTime + 2 >= Time.time)
            {
            }
            else
            {
                this.YouWin();
            }

        }

        if (this.isVerified)
        {
            if (this.VerifTime + 2 >= Time.time)
            {
            }
            else
            {
                this.isVerified = false;
                // This runs on all blocks, not only the failed ones.
                foreach (GameObject block in GameObject.FindGameObjectsWithTag("Block"))
                {
                    ((BlockController) block.GetComponent(typeof(BlockController))).ChangeSprite();
                }

            }

        }

        return;
    }

    public virtual void OnMouseDown()
    {
        if (this.VerifValues() && !this.isVerified && this.CanPress)
        {
            // CanPress is never set back to true here, so after a win the button stays locked
            // until the scene reloads.
            this.CanPress = false;
            this.isVerified = true;
            if (PlayerPrefs.GetInt("Sound") == 1)
            {
                ((AudioSource) ((Component) this).gameObject.GetComponent(typeof(AudioSource))).PlayOneShot(this.Clip);
            }

            ((BackButton) GameObject.Find("Back Button").GetComponent(typeof(BackButton))).isLoading = true;
            ((TimerController) GameObject.Find("Timer").GetComponent(typeof(TimerController))).Win = true;
            // Win is set before SaveTime, so T is frozen at the value being saved and later copied
            // into this.T.
            this.CurrentTime = Time.time;
            UnityEngine.Object.Instantiate(this.WinPrefab, new Vector2(0, 0), Quaternion.identity);
            this.isWinning = true;
            ((TimerController) GameObject.Find("Timer").GetComponent(typeof(TimerController))).SaveTime();
            PlayerPrefs.SetInt("Tips", ((TipsController) GameObject.Find("Tips Button").GetComponent(typeof(TipsController))).Tips);
            // Keeps the first space-separated token of the local date-time text, whose format
            // depends on the current culture.
            this.Date = DateTime.Now.ToString().Split(' ')[0];
            this.T = ((TimerController) GameObject.Find("Timer").GetComponent(typeof(TimerController))).T;
        }

        // VerifValues runs again here, but a win has just set isVerified, so one press never runs
        // both branches.
        if (!this.VerifValues() && !this.isVerified && this.CanPress)
        {
            this.VerifTime = Time.time;
            foreach (GameObject block in GameObject.FindGameObjectsWithTag("Block"))
            {
                if (((BlockController) block.GetComponent(typeof(BlockController))).CurrentNumber != ((BlockController) block.GetComponent(typeof(BlockController))).RealNumber)
                {
                    ((BlockController) block.GetComponent(typeof(BlockController))).Failed();
                }

            }

            this.isVerified = true;
        }

        return;
    }

    public virtual bool VerifValues()
    {
        // With no blocks at all it returns true.
        bool isRight = true;
        foreach (GameObject block in GameObject.FindGameObjectsWithTag("Block"))
        {
            BlockController script = (BlockController) block.GetComponent(typeof(BlockController));
            if (script.CurrentNumber != script.RealNumber)
            {
                isRight = false;
            }

        }

        return isRight;
    }

    public virtual void YouWin()
    {
        // Shifts the saved history down one slot, starting with the oldest so nothing is
        // overwritten before it is copied; the old S5 is lost and missing keys are skipped.
        if (PlayerPrefs.HasKey("S4"))
        {
            PlayerPrefs.SetString("S5", PlayerPrefs.GetString("S4"));
        }

        if (PlayerPrefs.HasKey("S3"))
        {
            PlayerPrefs.SetString("S4", PlayerPrefs.GetString("S3"));
        }

        if (PlayerPrefs.HasKey("S2"))
        {
            PlayerPrefs.SetString("S3", PlayerPrefs.GetString("S2"));
        }

        if (PlayerPrefs.HasKey("S1"))
        {
            PlayerPrefs.SetString("S2", PlayerPrefs.GetString("S1"));
        }

        // Dim 5, difficulty 2 and a T of 83 give "<date> 2 5x5 01:23".
        PlayerPrefs.SetString("S1", this.Date + " " + PlayerPrefs.GetInt("Difficulty") + " " + this.Dim + "x" + this.Dim + " " + String.Format("{0:00}:{1:00}", (this.T - this.T % 60) / 60, this.T % 60));
        ((CameraResolution) GameObject.Find("CameraResolution").GetComponent(typeof(CameraResolution))).LevelName = string.Empty;
        if (this.Dim == 3)
        {
            PlayerPrefs.SetInt("Win 3x3", PlayerPrefs.GetInt("Win 3x3") + 1);
        }

        if (this.Dim == 5)
        {
            PlayerPrefs.SetInt("Win 5x5", PlayerPrefs.GetInt("Win 5x5") + 1);
        }

        if (this.Dim == 7)
        {
            PlayerPrefs.SetInt("Win 7x7", PlayerPrefs.GetInt("Win 7x7") + 1);
        }

        // Reward rules: a 3x3 board gives a hint every third win, 5x5 every second win, and 7x7
        // every win; the counts already include this win. The Tips key was written from the live
        // count on the winning press, so the bonus adds to that count.
        if ((this.Dim == 3) && PlayerPrefs.GetInt("Win 3x3") % 3 == 0)
        {
            PlayerPrefs.SetInt("Tips", PlayerPrefs.GetInt("Tips") + 1);
        }

        if ((this.Dim == 5) && PlayerPrefs.GetInt("Win 5x5") % 2 == 0)
        {
            PlayerPrefs.SetInt("Tips", PlayerPrefs.GetInt("Tips") + 1);
        }

        if (this.Dim == 7)
        {
            PlayerPrefs.SetInt("Tips", PlayerPrefs.GetInt("Tips") + 1);
        }

        // Reloads the current scene by name.
        Application.LoadLevel(Application.loadedLevelName);
        return;
    }

}
