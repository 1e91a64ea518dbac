using UnityEngine;
using Xunit;

public class LevelRunTests : FreshInstall
{
    // Truck, cargo and level as the menus outside these scripts store them, then the level scene.
    static ScoreAndCanvasManager Drive(string scene, int truck, int cargo)
    {
        PlayerPrefs.SetInt("OdabranoVozilo", truck);
        PlayerPrefs.SetInt("Cargo", cargo);
        PlayerPrefs.SetInt("Level", 501);
        ScoreAndCanvasManager run = Program.LevelRun();
        Engine.Load(scene, run);
        return run;
    }

    // The 31st frame shows the skill and checks for a crash; no time passes.
    static string Skill(ScoreAndCanvasManager run)
    {
        Engine.Frames(31, 0, run);
        return run.scoreText.text;
    }

    static void PassCheckpoints(ScoreAndCanvasManager run, int count)
    {
        for (int checkpoint = 1; checkpoint <= count; checkpoint++)
        {
            Engine.Enter(run, "Checkpoint" + checkpoint);
        }
    }

    [Fact]
    public void Setup_applies_the_options_and_switches_on_the_picked_truck_and_cargo()
    {
        PlayerPrefs.SetInt("SideObjects", 1);
        PlayerPrefs.SetInt("FpsLock", 1);
        PlayerPrefs.SetInt("TerrainOptimization", 1);
        ScoreAndCanvasManager run = Drive("Level3", 2, 5);

        Assert.Equal((false, 30, 200f), (run.SideObjects.activeSelf, Application.targetFrameRate, run.terrain.heightmapPixelError));
        Assert.Equal((false, true, false, true), (run.car1.activeSelf, run.car2.activeSelf, run.car3.activeSelf, run.Cargo5.activeSelf));
        Assert.Equal("SKILL: 12470", Skill(run));
    }

    [Fact]
    public void Setup_without_options_on_an_unlisted_scene_starts_at_the_500_floor()
    {
        ScoreAndCanvasManager run = Drive("Garage", 1, 1);

        Assert.Equal((true, 60, 55f), (run.SideObjects.activeSelf, Application.targetFrameRate, run.terrain.heightmapPixelError));
        Assert.Equal("SKILL: 500", Skill(run));
    }

    [Theory]
    [InlineData(6, "palletCollider", "floorPallet", "Cargo6")]
    [InlineData(11, "frontCollider", "frontBox", "vanCargo1")]
    [InlineData(14, "floorCollider", "floorBox", "vanCargo4")]
    public void Setup_switches_on_the_extra_collider_that_a_cargo_needs(int cargo, string collider, string box, string piece)
    {
        ScoreAndCanvasManager run = Drive("Level3", 1, cargo);

        Assert.True(((Collider)typeof(ScoreAndCanvasManager).GetField(collider).GetValue(run)).enabled);
        Assert.True(((GameObject)typeof(ScoreAndCanvasManager).GetField(box).GetValue(run)).activeSelf);
        Assert.True(((GameObject)typeof(ScoreAndCanvasManager).GetField(piece).GetValue(run)).activeSelf);
    }

    [Fact]
    public void Skill_drops_10_points_each_half_second_shown_every_31st_frame_and_stops_at_500()
    {
        ScoreAndCanvasManager run = Drive("Level1_1", 1, 1);

        Engine.Frames(30, 0.6f, run);
        Assert.Equal("", run.scoreText.text);
        Engine.Frames(1, 0.6f, run);
        Assert.Equal("SKILL: 3000", run.scoreText.text);
        Engine.Frames(279, 0.6f, run);
        Assert.Equal("SKILL: 500", run.scoreText.text);
    }

    [Theory]
    [InlineData(1, "finishedLevelMedium", 10295)]
    [InlineData(2, "finishedLevelCargo", 12470)]
    [InlineData(3, "finishedLevelGarbage", 14645)]
    public void Finish_after_the_checkpoints_stores_a_better_score_and_the_driven_trucks_progress(int truck, string progressKey, int skill)
    {
        PlayerPrefs.SetInt("501", 8000);
        PlayerPrefs.SetInt("totalPoints", 20000);
        ScoreAndCanvasManager run = Drive("Level3", truck, 5);
        PassCheckpoints(run, 3);
        Engine.Enter(run, "Finish");

        Assert.Equal((skill, 20000 - 8000 + skill), (PlayerPrefs.GetInt("501"), PlayerPrefs.GetInt("totalPoints")));
        Assert.Equal(501, PlayerPrefs.GetInt(progressKey));
        Assert.Equal(501, PlayerPrefs.GetInt("finishedLevelMedium") + PlayerPrefs.GetInt("finishedLevelCargo") + PlayerPrefs.GetInt("finishedLevelGarbage"));
        Assert.Equal(("LEVEL COMPLETED", false, true, true), (run.finishText.text, run.normalcanvas.gameObject.activeSelf, run.finishcanvas.gameObject.activeSelf, run.nextLvlBtn.gameObject.activeSelf));
        Assert.Equal((0f, 0f), (Time.timeScale, AudioListener.volume));
    }

    [Fact]
    public void Finish_keeps_a_higher_stored_score_and_progress()
    {
        PlayerPrefs.SetInt("501", 20000);
        PlayerPrefs.SetInt("totalPoints", 30000);
        PlayerPrefs.SetInt("finishedLevelCargo", 510);
        ScoreAndCanvasManager run = Drive("Level3", 2, 5);
        PassCheckpoints(run, 3);
        Engine.Enter(run, "Finish");

        Assert.Equal("LEVEL COMPLETED", run.finishText.text);
        Assert.Equal((20000, 30000, 510), (PlayerPrefs.GetInt("501"), PlayerPrefs.GetInt("totalPoints"), PlayerPrefs.GetInt("finishedLevelCargo")));
    }

    [Fact]
    public void Finish_without_checkpoint_3_is_a_shortcut_and_only_the_first_finish_counts()
    {
        ScoreAndCanvasManager run = Drive("Level3", 2, 5);
        Engine.Enter(run, "Checkpoint1");
        Engine.Enter(run, "Checkpoint2");
        Engine.Enter(run, "Checkpoint4");
        Engine.Enter(run, "Finish");
        Assert.Equal(("SHORTCUTS AREN'T ALLOWED", false, true), (run.finishText.text, run.nextLvlBtn.gameObject.activeSelf, run.finishcanvas.gameObject.activeSelf));

        Engine.Enter(run, "Checkpoint3");
        Engine.Enter(run, "Finish");
        Assert.Equal("SHORTCUTS AREN'T ALLOWED", run.finishText.text);
        Assert.Equal((0, 0, 0), (PlayerPrefs.GetInt("501"), PlayerPrefs.GetInt("totalPoints"), PlayerPrefs.GetInt("finishedLevelCargo")));
    }

    [Theory]
    [InlineData("Crash")]
    [InlineData("rollover")]
    [InlineData("Packet")]
    public void Crash_rollover_or_cargo_on_the_ground_ends_the_run_without_saving(string cause)
    {
        ScoreAndCanvasManager run = Drive("Level3", 2, 5);
        PassCheckpoints(run, 3);
        if (cause == "rollover")
        {
            run.prev.prevrnuti = true;
        }
        else
        {
            Engine.Enter(cause == "Packet" ? run.contact : run, cause);
        }
        Skill(run);
        Engine.Enter(run, "Finish");

        Assert.Equal(("GAME OVER", false, true), (run.finishText.text, run.normalcanvas.gameObject.activeSelf, run.finishcanvas.gameObject.activeSelf));
        Assert.Equal((0f, 0f, 0), (Time.timeScale, AudioListener.volume, PlayerPrefs.GetInt("501")));
    }

    [Fact]
    public void The_trucks_own_collider_on_the_ground_trigger_does_not_end_the_run()
    {
        ScoreAndCanvasManager run = Drive("Level3", 2, 5);
        Engine.Enter(run.contact, "Player");

        Assert.Equal("SKILL: 12470", Skill(run));
        Assert.Equal(("", false), (run.finishText.text, run.finishcanvas.gameObject.activeSelf));
    }

    [Fact]
    public void Checkpoints_1_to_4_switch_on_ai_cars_1_to_4()
    {
        ScoreAndCanvasManager run = Drive("Level3", 2, 5);
        AICarActivator traffic = Engine.Spawn<AICarActivator>("Traffic");
        Engine.Load(null, traffic);
        GameObject[] cars = { traffic.auto1, traffic.auto2, traffic.auto3, traffic.auto4 };

        for (int checkpoint = 1; checkpoint <= 4; checkpoint++)
        {
            Engine.Enter(run, "Checkpoint" + checkpoint);
            for (int car = 0; car < 4; car++)
            {
                Assert.Equal(car < checkpoint, cars[car].activeSelf);
            }
        }
    }

    [Fact]
    public void Checkpoints_count_with_no_traffic_in_the_level()
    {
        if (AICarActivator.instance1)
        {
            Object.Destroy(AICarActivator.instance1.gameObject);
        }
        ScoreAndCanvasManager run = Drive("Level3", 2, 5);
        PassCheckpoints(run, 4);
        Engine.Enter(run, "Finish");

        Assert.Equal("LEVEL COMPLETED", run.finishText.text);
    }

    [Fact]
    public void Rotator_turns_about_y_by_1_15_times_the_smoothed_frame_time()
    {
        Rotator sign = Engine.Spawn<Rotator>("Sign");
        Engine.Frames(10, 0.02f, sign);

        Assert.Equal((0f, 0f), (sign.transform.eulerAngles.x, sign.transform.eulerAngles.z));
        Assert.Equal(10 * 1.15f * 0.02f, sign.transform.eulerAngles.y, 4);
    }
}
