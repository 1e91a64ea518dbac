/*
 * Unlocks the third page of cargo level buttons from the saved cargo counter and fills the Text
 * under each unlocked button with that level's stored number. Awake reads "finishedLevelCargo"
 * once and walks independent thresholds from 535 to 553, one per button, so that single counter
 * decides how far the page opens. No other progress value is read here.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelUnlockerCargo3 : MonoBehaviour
{
    /// <summary>
    /// Cargo progress; 0 when the key was never saved, so no check on this page passes.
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
    /// Each check only sets values and is not chained to the others, so every threshold below the
    /// counter fires. With level 540, gumb1 to gumb5 open and text1 to text4 show keys "537" to
    /// "540". An unassigned Button or Text whose threshold is met throws and stops the later
    /// checks.
    /// </summary>
    void Awake()
    {
        level = PlayerPrefs.GetInt("finishedLevelCargo");
        // Threshold 535 is the same one that fills text18 in LevelUnlockerCargo2, so this page
        // starts where that one stops.
        if (level > 535)
        {
            gumb1.image.overrideSprite = orange;
            gumb1.interactable = true;
        }
        if (level > 536)
        {
            gumb2.image.overrideSprite = orange;
            gumb2.interactable = true;
            // Text n shows the int under key 536+n, converted by the empty-string concatenation;
            // an unsaved key shows 0.
            text1.text = "" + PlayerPrefs.GetInt("537");
        }
        if (level > 537)
        {
            gumb3.image.overrideSprite = orange;
            gumb3.interactable = true;
            text2.text = "" + PlayerPrefs.GetInt("538");
        }
        if (level > 538)
        {
            gumb4.image.overrideSprite = orange;
            gumb4.interactable = true;
            text3.text = "" + PlayerPrefs.GetInt("539");
        }
        if (level > 539)
        {
            gumb5.image.overrideSprite = orange;
            gumb5.interactable = true;
            text4.text = "" + PlayerPrefs.GetInt("540");
        }
        if (level > 540)
        {
            gumb6.image.overrideSprite = orange;
            gumb6.interactable = true;
            text5.text = "" + PlayerPrefs.GetInt("541");
        }
        if (level > 541)
        {
            gumb7.image.overrideSprite = orange;
            gumb7.interactable = true;
            text6.text = "" + PlayerPrefs.GetInt("542");
        }
        if (level > 542)
        {
            gumb8.image.overrideSprite = orange;
            gumb8.interactable = true;
            text7.text = "" + PlayerPrefs.GetInt("543");
        }
        if (level > 543)
        {
            gumb9.image.overrideSprite = orange;
            gumb9.interactable = true;
            text8.text = "" + PlayerPrefs.GetInt("544");
        }
        if (level > 544)
        {
            gumb10.image.overrideSprite = orange;
            gumb10.interactable = true;
            text9.text = "" + PlayerPrefs.GetInt("545");
        }
        if (level > 545)
        {
            gumb11.image.overrideSprite = orange;
            gumb11.interactable = true;
            text10.text = "" + PlayerPrefs.GetInt("546");
        }
        if (level > 546)
        {
            gumb12.image.overrideSprite = orange;
            gumb12.interactable = true;
            text11.text = "" + PlayerPrefs.GetInt("547");
        }
        if (level > 547)
        {
            gumb13.image.overrideSprite = orange;
            gumb13.interactable = true;
            text12.text = "" + PlayerPrefs.GetInt("548");
        }
        if (level > 548)
        {
            gumb14.image.overrideSprite = orange;
            gumb14.interactable = true;
            text13.text = "" + PlayerPrefs.GetInt("549");
        }
        if (level > 549)
        {
            gumb15.image.overrideSprite = orange;
            gumb15.interactable = true;
            text14.text = "" + PlayerPrefs.GetInt("550");
        }
        if (level > 550)
        {
            gumb16.image.overrideSprite = orange;
            gumb16.interactable = true;
            text15.text = "" + PlayerPrefs.GetInt("551");
        }
        if (level > 551)
        {
            gumb17.image.overrideSprite = orange;
            gumb17.interactable = true;
            text16.text = "" + PlayerPrefs.GetInt("552");
        }
        if (level > 552)
        {
            gumb18.image.overrideSprite = orange;
            gumb18.interactable = true;
            text17.text = "" + PlayerPrefs.GetInt("553");
        }
        // With no nineteenth button, the last check only fills text18, from key "554".
        if (level > 553)
        {
            text18.text = "" + PlayerPrefs.GetInt("554");
        }
    }

}
