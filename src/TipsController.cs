/*
 * Holds the player's remaining hint count, loaded from the "Tips" PlayerPrefs key, and shows it in
 * grey on a child TextMesh. While the count is above zero, a click asks every selected block for a
 * hint. Decrease lowers the count by one and redraws it.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class TipsController : MonoBehaviour
{
    public int Tips;
    public GameObject StarTipsPref;

    public virtual void Start()
    {
        this.Tips = PlayerPrefs.GetInt("Tips");
        ((TextMesh) ((Component) this).GetComponentInChildren(typeof(TextMesh))).color = new Color(0.44f, 0.44f, 0.44f, 1);
        this.UpdateChild();
        return;
    }

    public virtual void Update()
    {
        return;
    }

    public virtual void OnMouseDown()
    {
        if (this.Tips > 0)
        {
            // The count is not changed here; only Decrease lowers it.
            foreach (GameObject block in GameObject.FindGameObjectsWithTag("Block"))
            {
                if (((BlockController) block.GetComponent(typeof(BlockController))).isSelected)
                {
                    ((BlockController) block.GetComponent(typeof(BlockController))).GetTips();
                }

            }

        }

        return;
    }

    public virtual void Decrease()
    {
        this.Tips = this.Tips - 1;
        this.UpdateChild();
        return;
    }

    public virtual void UpdateChild()
    {
        ((TextMesh) ((Component) this).gameObject.GetComponentInChildren(typeof(TextMesh))).text = this.Tips.ToString();
        return;
    }

}
