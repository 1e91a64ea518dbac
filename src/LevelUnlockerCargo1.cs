/*
 * Unlocks the first page of cargo level buttons from saved progress and shows each finished
 * level's stored number under its button. Awake reads the cargo and medium progress counters from
 * PlayerPrefs once, then runs independent threshold checks. The first button depends on the medium
 * counter and each later button on the cargo counter. Each unlocked step also copies a numbered
 * PlayerPrefs value into a Text. OnLevelWasLoaded separately passes a scene-load notice to the
 * AdManagerMenu instance when one is stored.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelUnlockerCargo1 : MonoBehaviour
{
    /// <summary>
    /// Cargo progress from PlayerPrefs; GetInt gives 0 for a key that was never saved, which leaves
    /// every cargo check below false.
    /// </summary>
    int level;
    /// <summary>
    /// Medium progress, read only to decide whether gumb1 opens.
    /// </summary>
    int finishedLevelMedium;

    /// <summary>
    /// Put on each unlocked button through overrideSprite, so the button's own sprite stays
    /// assigned underneath.
    /// </summary>
    public Sprite orange;

    /// <summary>
    /// The code only ever sets interactable to true, so buttons below the counter keep whatever
    /// state and sprite the scene gives them.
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
    /// Runs once when the object is created, so values saved while this screen stays open appear
    /// only after it loads again. The ifs are not chained, so every threshold below the counter
    /// fires: with level 503, gumb2 to gumb4 open and text1 to text3 show keys "501" to "503".
    /// </summary>
    void Awake()
    {
        level = PlayerPrefs.GetInt("finishedLevelCargo");
        finishedLevelMedium = PlayerPrefs.GetInt("finishedLevelMedium");
        // gumb1 opens when the medium counter is 208 or more, whatever the cargo counter holds.
        if (finishedLevelMedium > 207)
        {
            gumb1.image.overrideSprite = orange;
            gumb1.interactable = true;
        }
        if (level > 500)
        {
            gumb2.image.overrideSprite = orange;
            gumb2.interactable = true;
            // Text n shows the int stored under key 500+n, turned into a string by the
            // empty-string concatenation; an unsaved key shows 0.
            text1.text = "" + PlayerPrefs.GetInt("501");
        }
        if (level > 501)
        {
            gumb3.image.overrideSprite = orange;
            gumb3.interactable = true;
            text2.text = "" + PlayerPrefs.GetInt("502");
        }
        if (level > 502)
        {
            gumb4.image.overrideSprite = orange;
            gumb4.interactable = true;
            text3.text = "" + PlayerPrefs.GetInt("503");
        }
        if (level > 503)
        {
            gumb5.image.overrideSprite = orange;
            gumb5.interactable = true;
            text4.text = "" + PlayerPrefs.GetInt("504");
        }
        if (level > 504)
        {
            gumb6.image.overrideSprite = orange;
            gumb6.interactable = true;
            text5.text = "" + PlayerPrefs.GetInt("505");
        }
        if (level > 505)
        {
            gumb7.image.overrideSprite = orange;
            gumb7.interactable = true;
            text6.text = "" + PlayerPrefs.GetInt("506");
        }
        if (level > 506)
        {
            gumb8.image.overrideSprite = orange;
            gumb8.interactable = true;
            text7.text = "" + PlayerPrefs.GetInt("507");
        }
        if (level > 507)
        {
            gumb9.image.overrideSprite = orange;
            gumb9.interactable = true;
            text8.text = "" + PlayerPrefs.GetInt("508");
        }
        if (level > 508)
        {
            gumb10.image.overrideSprite = orange;
            gumb10.interactable = true;
            text9.text = "" + PlayerPrefs.GetInt("509");
        }
        if (level > 509)
        {
            gumb11.image.overrideSprite = orange;
            gumb11.interactable = true;
            text10.text = "" + PlayerPrefs.GetInt("510");
        }
        if (level > 510)
        {
            gumb12.image.overrideSprite = orange;
            gumb12.interactable = true;
            text11.text = "" + PlayerPrefs.GetInt("511");
        }
        if (level > 511)
        {
            gumb13.image.overrideSprite = orange;
            gumb13.interactable = true;
            text12.text = "" + PlayerPrefs.GetInt("512");
        }
        if (level > 512)
        {
            gumb14.image.overrideSprite = orange;
            gumb14.interactable = true;
            text13.text = "" + PlayerPrefs.GetInt("513");
        }
        if (level > 513)
        {
            gumb15.image.overrideSprite = orange;
            gumb15.interactable = true;
            text14.text = "" + PlayerPrefs.GetInt("514");
        }
        if (level > 514)
        {
            gumb16.image.overrideSprite = orange;
            gumb16.interactable = true;
            text15.text = "" + PlayerPrefs.GetInt("515");
        }
        if (level > 515)
        {
            gumb17.image.overrideSprite = orange;
            gumb17.interactable = true;
            text16.text = "" + PlayerPrefs.GetInt("516");
        }
        if (level > 516)
        {
            gumb18.image.overrideSprite = orange;
            gumb18.interactable = true;
            text17.text = "" + PlayerPrefs.GetInt("517");
        }
        // No button follows gumb18, so the last check only fills text18.
        if (level > 517)
        {
            text18.text = "" + PlayerPrefs.GetInt("518");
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
