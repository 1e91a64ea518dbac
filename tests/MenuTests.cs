using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh install with sound on and time running.
/// </summary>
public abstract class FreshInstall
{
    protected FreshInstall()
    {
        PlayerPrefs.DeleteAll();
        AudioListener.volume = 1;
        Time.timeScale = 1;
    }
}

public class MenuTests : FreshInstall
{
    [Fact]
    public void Sound_button_switches_off_and_on_and_stores_the_choice()
    {
        soundControl sound = Engine.Spawn<soundControl>("SoundButton");
        Engine.Load(null, sound);

        sound.Sound();
        Assert.Equal(("OFF", 0f, 1), (sound.SoundButtonText.text, AudioListener.volume, PlayerPrefs.GetInt("SoundCheck")));
        sound.Sound();
        Assert.Equal(("ON", 1f, 2), (sound.SoundButtonText.text, AudioListener.volume, PlayerPrefs.GetInt("SoundCheck")));
    }

    [Fact]
    public void Sound_button_shows_a_stored_off_mutes_and_lets_time_run_again()
    {
        PlayerPrefs.SetInt("SoundCheck", 1);
        Time.timeScale = 0;
        soundControl sound = Engine.Spawn<soundControl>("SoundButton");
        Engine.Load(null, sound);

        Assert.Equal(("OFF", 0f, 1f), (sound.SoundButtonText.text, AudioListener.volume, Time.timeScale));
    }

    [Fact]
    public void Sound_keeper_applies_the_setting_and_only_the_first_copy_lives_on()
    {
        PlayerPrefs.SetInt("SoundCheck", 1);
        dontDestroy first = Engine.Spawn<dontDestroy>("SoundKeeper");
        Engine.Load(null, first);
        Assert.Equal(0f, AudioListener.volume);

        PlayerPrefs.SetInt("SoundCheck", 2);
        dontDestroy second = Engine.Spawn<dontDestroy>("SoundKeeper");
        Engine.Load(null, second);
        Assert.Equal(1f, AudioListener.volume);
        Assert.True(first);
        Assert.False(second);
    }

    [Theory]
    [InlineData(0, 1f)]
    [InlineData(2, 1f)]
    [InlineData(1, 0f)]
    public void Level_menus_turn_sound_back_on_unless_it_was_switched_off(int stored, float volume)
    {
        PlayerPrefs.SetInt("SoundCheck", stored);
        AudioListener.volume = 0;
        Engine.Load("LevelMenu", Engine.Spawn<SoundActivatorForLevelMenus>("LevelMenuSound"));

        Assert.Equal(volume, AudioListener.volume);
    }

    [Fact]
    public void Controls_button_cycles_the_steering_modes_and_stores_them()
    {
        steeringControl steering = Engine.Spawn<steeringControl>("ControlsButton");
        Engine.Load(null, steering);

        foreach ((string text, int mode) in new[] { ("STEERING WHEEL", 1), ("ACCELEROMETER", 2), ("L/R ARROWS", 3), ("STEERING WHEEL", 1) })
        {
            steering.Controls();
            Assert.Equal((text, mode), (steering.ControlsButtonText.text, PlayerPrefs.GetInt("upravljanje")));
        }
    }

    [Theory]
    [InlineData(1, "STEERING WHEEL", "ACCELEROMETER")]
    [InlineData(2, "ACCELEROMETER", "L/R ARROWS")]
    [InlineData(3, "L/R ARROWS", "STEERING WHEEL")]
    public void Controls_button_resumes_from_the_stored_mode(int stored, string shown, string next)
    {
        PlayerPrefs.SetInt("upravljanje", stored);
        steeringControl steering = Engine.Spawn<steeringControl>("ControlsButton");
        Engine.Load(null, steering);
        Assert.Equal(shown, steering.ControlsButtonText.text);

        steering.Controls();
        Assert.Equal(next, steering.ControlsButtonText.text);
    }

    static RateDialog OpenMenu()
    {
        RateDialog rate = Engine.Spawn<RateDialog>("RateDialog");
        Engine.Load(null, rate);
        return rate;
    }

    [Fact]
    public void Rate_prompt_opens_once_only_after_a_play_and_never_once_hidden()
    {
        Assert.False(OpenMenu().rateDialog.activeSelf);

        PlayerPrefs.SetInt("PlayCounter", 1);
        RateDialog rate = OpenMenu();
        Assert.Equal((true, true, false), (rate.rateDialog.activeSelf, rate.yesNoDialog.activeSelf, rate.mainDialog.activeSelf));
        Assert.False(OpenMenu().rateDialog.activeSelf);

        PlayerPrefs.SetInt("RateDialog", 0);
        PlayerPrefs.SetInt("RateDialogHide", 1);
        Assert.False(OpenMenu().rateDialog.activeSelf);
    }

    [Fact]
    public void Rate_prompt_skips_the_yes_no_step_after_a_stored_yes()
    {
        PlayerPrefs.SetInt("PlayCounter", 1);
        OpenMenu().YesButton();
        Assert.Equal(1, PlayerPrefs.GetInt("odabranYes"));

        PlayerPrefs.SetInt("RateDialog", 0);
        RateDialog rate = OpenMenu();
        Assert.Equal((true, false, true), (rate.rateDialog.activeSelf, rate.yesNoDialog.activeSelf, rate.mainDialog.activeSelf));
    }

    [Fact]
    public void Rate_never_and_no_hide_the_prompt_for_good_while_later_only_closes_it()
    {
        TextWriter console = System.Console.Out;
        StringWriter screen = new StringWriter();
        System.Console.SetOut(screen);
        foreach (string button in new[] { "RateButton", "NeverButton", "NoButton", "LaterButton" })
        {
            PlayerPrefs.DeleteAll();
            PlayerPrefs.SetInt("PlayCounter", 1);
            RateDialog rate = OpenMenu();
            rate.gameObject.SendMessage(button);

            Assert.False(rate.rateDialog.activeSelf);
            Assert.Equal(button == "LaterButton" ? 0 : 1, PlayerPrefs.GetInt("RateDialogHide"));
        }
        System.Console.SetOut(console);
        Assert.Single(screen.ToString().Trim().Split('\n'));
        Assert.StartsWith("OpenURL: market://details?id=", screen.ToString());
    }

    [Fact]
    public void Generiraj_gives_one_code_once_and_keeps_it()
    {
        keyGenerator keys = Engine.Spawn<keyGenerator>("KeyScreen");
        Engine.Load(null, keys);
        keys.Generiraj();
        string code = keys.textGumba.text;
        Assert.Matches("^[A-Z]{6}$", code);
        Assert.Equal(code, PlayerPrefs.GetString("generiraniKey"));

        keyGenerator again = Engine.Spawn<keyGenerator>("KeyScreen");
        Engine.Load(null, again);
        Assert.Equal(code, again.textGumba.text);
        again.Generiraj();
        Assert.Equal(code, PlayerPrefs.GetString("generiraniKey"));
    }

    static keyGenerator Enter(string key1, string key2, string key3)
    {
        PlayerPrefs.SetString("generiraniKey", "JBJFFR");
        keyGenerator keys = Engine.Spawn<keyGenerator>("KeyScreen");
        Engine.Load(null, keys);
        keys.input1.text = key1;
        keys.input2.text = key2;
        keys.input3.text = key3;
        keys.Unos();
        return keys;
    }

    [Theory]
    [InlineData("QQKVVF", "", "BHPMBP", "YOU NEED TO ENTER ALL THREE KEYS!")]
    [InlineData("QQKVVF", "KTIAEH", "JBJFFR", "YOU CAN'T USE YOUR GENERATED KEY!")]
    [InlineData("QQKVVF", "KTIAEH", "QQKVVF", "YOU CAN'T USE SAME KEY FOR TWO OR MORE INPUT FIELDS!")]
    [InlineData("QQKVVF", "ktiaeh", "BHPMBP", "ONE OR MORE KEYS ARE INVALID!")]
    public void Unos_answers_a_wrong_entry_and_unlocks_nothing(string key1, string key2, string key3, string message)
    {
        Application.LoadLevel("Menu");
        Assert.Equal(message, Enter(key1, key2, key3).textTest.text);
        Assert.Equal((0, "Menu"), (PlayerPrefs.GetInt("BonusUnlocked"), Application.loadedLevelName));
    }

    [Fact]
    public void Unos_with_three_other_valid_codes_unlocks_the_bonus_truck()
    {
        Enter("QQKVVF", "SLPLXA", "BHPMBP");

        Assert.Equal((1, "Car1"), (PlayerPrefs.GetInt("BonusUnlocked"), Application.loadedLevelName));
    }

    [Fact]
    public void Menu_ad_manager_keeps_its_first_copy_and_is_gone_once_the_key_screen_loads()
    {
        AdManagerMenu first = Engine.Spawn<AdManagerMenu>("AdManagerMenu");
        Engine.Load(null, first);
        AdManagerMenu second = Engine.Spawn<AdManagerMenu>("AdManagerMenu");
        Engine.Load(null, second);
        Assert.Same(first, AdManagerMenu._instance2);
        Assert.False(second);

        Engine.Load("KeyScreen", Engine.Spawn<keyGenerator>("KeyScreen"));
        Assert.False(AdManagerMenu._instance2);
    }
}
