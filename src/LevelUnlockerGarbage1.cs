/*
 * Unlocks the first page of garbage level buttons from a saved counter and shows each finished
 * level's stored number under its button. Awake reads "finishedLevelGarbage" once and runs
 * independent thresholds from 0 to 17, each opening one button and filling one Text.
 * OnLevelWasLoaded separately passes a scene-load notice to the AdManagerMenu instance when one is
 * stored.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelUnlockerGarbage1 : MonoBehaviour
{
    /// <summary>
    /// Garbage progress; GetInt gives 0 for a key never saved, so a fresh save opens nothing here.
    /// </summary>
    int level;

    /// <summary>
    /// Put on unlocked buttons through overrideSprite, so each button's own sprite stays assigned
    /// underneath.
    /// </summary>
    public Sprite orange;

    /// <summary>
    /// Locked buttons keep their scene state, because the code only ever sets interactable to true.
    /// </summary>
    public Button gumb1;
    public Button gumb2;
    public Button gumb3;
    public Button gumb4;
    public Button gumb5;
    public Button gumb6;
    public Button gumb7;
    public Button gumb8;
    public Button gumb9;
    public Button gumb10;
    public Button gumb11;
    public Button gumb12;
    public Button gumb13;
    public Button gumb14;
    public Button gumb15;
    public Button gumb16;
    public Button gumb17;
    public Button gumb18;

    public Text text1;
    public Text text2;
    public Text text3;
    public Text text4;
    public Text text5;
    public Text text6;
    public Text text7;
    public Text text8;
    public Text text9;
    public Text text10;
    public Text text11;
    public Text text12;
    public Text text13;
    public Text text14;
    public Text text15;
    public Text text16;
    public Text text17;
    public Text text18;

    /// <summary>
    /// Runs once when the object is created, so later saves show only after the scene loads again.
    /// The checks are not chained, so every threshold below the counter fires. With level 3, gumb2
    /// to gumb4 open and text1 to text3 show keys "1" to "3".
    /// </summary>
    void Awake()
    {
        level = PlayerPrefs.GetInt("finishedLevelGarbage");
        // The first check opens gumb2 as soon as the counter is at least 1.
        if (level > 0)
        {
            gumb2.image.overrideSprite = orange;
            gumb2.interactable = true;
            // Text n shows the int under key n, converted by the empty-string concatenation; an
            // unsaved key shows 0.
            text1.text = "" + PlayerPrefs.GetInt("1");
        }
        if (level > 1)
        {
            gumb3.image.overrideSprite = orange;
            gumb3.interactable = true;
            text2.text = "" + PlayerPrefs.GetInt("2");
        }
        if (level > 2)
        {
            gumb4.image.overrideSprite = orange;
            gumb4.interactable = true;
            text3.text = "" + PlayerPrefs.GetInt("3");
        }
        if (level > 3)
        {
            gumb5.image.overrideSprite = orange;
            gumb5.interactable = true;
            text4.text = "" + PlayerPrefs.GetInt("4");
        }
        if (level > 4)
        {
            gumb6.image.overrideSprite = orange;
            gumb6.interactable = true;
            text5.text = "" + PlayerPrefs.GetInt("5");
        }
        if (level > 5)
        {
            gumb7.image.overrideSprite = orange;
            gumb7.interactable = true;
            text6.text = "" + PlayerPrefs.GetInt("6");
        }
        if (level > 6)
        {
            gumb8.image.overrideSprite = orange;
            gumb8.interactable = true;
            text7.text = "" + PlayerPrefs.GetInt("7");
        }
        if (level > 7)
        {
            gumb9.image.overrideSprite = orange;
            gumb9.interactable = true;
            text8.text = "" + PlayerPrefs.GetInt("8");
        }
        if (level > 8)
        {
            gumb10.image.overrideSprite = orange;
            gumb10.interactable = true;
            text9.text = "" + PlayerPrefs.GetInt("9");
        }
        if (level > 9)
        {
            gumb11.image.overrideSprite = orange;
            gumb11.interactable = true;
            text10.text = "" + PlayerPrefs.GetInt("10");
        }
        if (level > 10)
        {
            gumb12.image.overrideSprite = orange;
            gumb12.interactable = true;
            text11.text = "" + PlayerPrefs.GetInt("11");
        }
        if (level > 11)
        {
            gumb13.image.overrideSprite = orange;
            gumb13.interactable = true;
            text12.text = "" + PlayerPrefs.GetInt("12");
        }
        if (level > 12)
        {
            gumb14.image.overrideSprite = orange;
            gumb14.interactable = true;
            text13.text = "" + PlayerPrefs.GetInt("13");
        }
        if (level > 13)
        {
            gumb15.image.overrideSprite = orange;
            gumb15.interactable = true;
            text14.text = "" + PlayerPrefs.GetInt("14");
        }
        if (level > 14)
        {
            gumb16.image.overrideSprite = orange;
            gumb16.interactable = true;
            text15.text = "" + PlayerPrefs.GetInt("15");
        }
        if (level > 15)
        {
            gumb17.image.overrideSprite = orange;
            gumb17.interactable = true;
            text16.text = "" + PlayerPrefs.GetInt("16");
        }
        if (level > 16)
        {
            gumb18.image.overrideSprite = orange;
            gumb18.interactable = true;
            text17.text = "" + PlayerPrefs.GetInt("17");
        }
        // With no nineteenth button, the last check only fills text18.
        if (level > 17)
        {
            text18.text = "" + PlayerPrefs.GetInt("18");
        }
    }

    /// <summary>
    /// Unity calls this after a scene load; the null check stops it throwing when no AdManagerMenu
    /// instance is stored.
    /// </summary>
    void OnLevelWasLoaded()
    {
        if (AdManagerMenu._instance2 != null)
        {
            AdManagerMenu._instance2.UnistiObjekt();
        }
    }

}
