/*
 * Drives the "level" scene through text commands passed to Scene.Do (move, wait, press, jump,
 * attack, type) and checks the game's statics, the hero's transform and sounds, counts of live
 * components and the screen text each command returns. Every test starts from Load, which resets
 * the statics the game never clears before loading with a fixed seed, so random rolls repeat
 * between runs. Place teleports the hero onto a pickup or hazard, and Count tallies objects by
 * component to compare spawners against their counters. Die is shared by L7 to run a
 * death-and-name-entry sequence more than once, so the high-score table fills in order.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSceneTests
{
    /// <summary>The level as a new run of the program loads it: the game sets these shared
    /// statics and never clears them.</summary>
    internal static Scene Load(int seed = 1)
    {
        // PanelState and the counters are not set here; tests read gGameState as 1 once
        // StartButton is pressed, 100 after death and 101 after the mission is complete.
        globalCS.gGameState = 0;
        globalCS.gPause = 0;
        globalCS.ResetBar = 0;
        CS_PlayerScript.PlayerFacing = 1;
        // The seed fixes the scene's random rolls; L4 loads seed 57 to reach one particular spawn
        // timing.
        return Scene.Load("level", seed);
    }

    static GameObject Hero => Engine.Find("hero");

    /// <summary>
    /// Sets the position directly, with no walking; the default y of 0.5 is the ground height the
    /// jump in L2 lands back on.
    /// </summary>
    static void Place(float x, float y = 0.5f) => Hero.transform.position = new Vector3(x, y, 0);

    /// <summary>
    /// Counts every object in the scene carrying T, placed and spawned alike.
    /// </summary>
    static int Count<T>() where T : class => Engine.SceneObjects().Count(go => go.GetComponent<T>() != null);

    static int Health => CS_StartLevel1.gPlayerCurrentHealth;

    [Fact]
    public void L1_StartResetsTheLevelAndOnlyTheStartButtonBeginsPlay()
    {
        // Non-zero values set before Load show that starting the level zeroes them, as the status
        // line checked below expects.
        CS_StartLevel1.gSheep = 7;
        CS_StartLevel1.gPlayerScore = 99;
        Scene s = Load();
        Vector3 mummy = Engine.Find("mummy").transform.position;
        // Input given before StartButton must leave the hero at x 0 and the mummy where it was.
        s.Do("move 1");
        string screen = s.Do("wait 2");

        Assert.Contains("PanelState 10; shown: start panel", screen);
        Assert.Contains("health 100, tomatoes 0, score 0, sheep 0, keys 0", screen);
        Assert.Equal(50, CS_StartLevel1.gTomatoMax);
        Assert.Equal(0f, Hero.transform.position.x);
        Assert.Equal(mummy, Engine.Find("mummy").transform.position);
        Assert.Equal(1, Count<CS_MummyScript>());

        screen = s.Do("press StartButton");
        Assert.DoesNotContain("start panel", screen);
        Assert.Equal(0, globalCS.PanelState);
        Assert.Equal(1, globalCS.gGameState);
        s.Do("wait 0.5");
        // The "move 1" given before the start still holds, so after 0.5 s of play the hero is past
        // x 2.
        Assert.True(Hero.transform.position.x > 2);
        Assert.NotEqual(mummy, Engine.Find("mummy").transform.position);
    }

    [Fact]
    public void L2_HeroRidesTheLiftWalksJumpsAndClimbs()
    {
        Scene s = Load();
        // Dropped at x -9 onto the lift, the hero is parented to it and raised to about y 2.1
        // within a second.
        Place(-9, 0.6f);
        s.Do("press StartButton");
        s.Do("wait 1");
        Assert.Equal("moving platform", Hero.transform.parent?.name);
        Assert.InRange(Hero.transform.position.y, 2f, 2.2f);

        Place(0);
        s.Do("wait 0.5");
        // Walking left for 0.2 s covers about one unit, and the sprite flips by setting
        // localScale.x to -1.
        s.Do("move -1");
        s.Do("wait 0.2");
        Assert.InRange(Hero.transform.position.x, -1.2f, -0.9f);
        Assert.Equal(-1f, Hero.transform.localScale.x);

        // Read by index: the first source sounds on the jump, the second on landing.
        AudioSource[] sounds = Hero.GetComponents<AudioSource>();
        s.Do("move 0");
        s.Do("jump");
        s.Do("wait 0.6");
        Assert.InRange(Hero.transform.position.y, 2.3f, 2.6f);
        Assert.Equal(1, sounds[0].playCount);
        Assert.Equal(0, sounds[1].playCount);
        s.Do("wait 1");
        // Compared to two decimal places: after 1.6 s the hero is back on the ground.
        Assert.Equal(0.5f, Hero.transform.position.y, 2);
        Assert.Equal(1, sounds[1].playCount);

        Place(-6);
        // Vertical input at x -6 climbs; gravity is off while climbing.
        s.Do("move 0 1");
        s.Do("wait 1");
        Assert.InRange(Hero.transform.position.y, 1.4f, 1.6f);
        Assert.Equal(0f, Hero.GetComponent<Rigidbody2D>().gravityScale);
    }

    [Fact]
    public void L3_PoppedTomatoesAddFiveUpToTheMaxAndAThrowFliesTheWayTheHeroFaces()
    {
        Scene s = Load();
        s.Do("press StartButton");
        // With no tomatoes an attack throws nothing.
        s.Do("attack");
        s.Do("wait 0.6");
        Assert.Equal(0, Count<CS_TomatoLeft>());

        // 45 plus five per popped tomato stops at the max of 50, so the tomato bar reads 1.00.
        CS_StartLevel1.gTomatoCount = 45;
        string screen = s.Do("wait 4");
        Assert.Equal(50, CS_StartLevel1.gTomatoCount);
        Assert.Contains("tomato bar fill 1.00", screen);

        // Tapping left then releasing leaves the hero facing left, so the throw's x velocity is
        // negative and one tomato is spent.
        s.Do("move -1");
        s.Do("move 0");
        s.Do("attack");
        s.Do("wait 0.6");
        Assert.Equal(49, CS_StartLevel1.gTomatoCount);
        GameObject thrown = Engine.SceneObjects().Single(go => go.GetComponent<CS_TomatoLeft>() != null);
        Assert.True(thrown.GetComponent<Rigidbody2D>().velocity.x < 0);
    }

    [Fact]
    public void L4_FiveTomatoesKillTheMummyTheCrawlerIsCrushedAndSpawnersKeepTheirCaps()
    {
        Scene s = Load();
        s.Do("press StartButton");
        // Ten tomatoes cover five throws; four hits leave the mummy alive and the fifth kills it.
        CS_StartLevel1.gTomatoCount = 10;
        for (int i = 0; i < 4; i++)
        {
            s.Do("attack");
            s.Do("wait 0.6");
            Assert.NotNull(Engine.Find("mummy"));
        }
        s.Do("attack");
        s.Do("wait 3.5");
        Assert.Null(Engine.Find("mummy"));
        Assert.Equal(5, CS_StartLevel1.gPlayerScore);
        // After the kill the counter is one below the number of live mummies; the crawler check
        // below holds its counter the same way.
        Assert.Equal(Count<CS_MummyScript>() - 1, CS_StartLevel1.globalEnemyCount);
        Assert.Contains(Engine.SceneObjects(), go => go.name == "flash flower(Clone)");

        // Walking left from x -12.4 crushes the crawler for one more point, 5 + 1 = 6.
        Place(-12.4f);
        s.Do("move -1");
        s.Do("wait 0.6");
        Assert.Null(Engine.Find("crawler"));
        Assert.Equal(6, CS_StartLevel1.gPlayerScore);
        Assert.Equal(Count<CS_MouseScript>() - 1, CS_StartLevel1.globalMouseCount);

        // Setting each max to the current counter stops both spawners, so 20 s adds nothing, while
        // the Spawn button still adds one.
        CS_StartLevel1.globalMaxEnemy = CS_StartLevel1.globalEnemyCount;
        CS_StartLevel1.globalMaxMouse = CS_StartLevel1.globalMouseCount;
        s.Do("wait 2");
        int enemies = Count<CS_MummyScript>() + Count<CS_MouseScript>();
        s.Do("wait 20");
        Assert.Equal(enemies, Count<CS_MummyScript>() + Count<CS_MouseScript>());
        s.Do("press Spawn");
        Assert.Equal(enemies + 1, Count<CS_MummyScript>() + Count<CS_MouseScript>());

        // With seed 57 a second tombstone roll comes while the first spawn waits its 1.5 s; the batch
        // still stops at MaxEnemy, 2.
        s = Load(57);
        s.Do("press StartButton");
        s.Do("wait 6");
        Assert.InRange(CS_StartLevel1.globalEnemyCount, 0, 2);
    }

    [Fact]
    public void L5_EachHazardHurtsAndTheSpikesEndInTheDeathPanel()
    {
        // Clearing the saved scores makes this death go to the name panel.
        PlayerPrefs.DeleteAll();
        Scene s = Load();
        s.Do("press StartButton");
        Place(Engine.Find("mummy").transform.position.x);
        s.Do("wait 0.5");
        // Touching the mummy costs 3 health, 100 to 97.
        Assert.Equal(97, Health);

        int h = Health;
        Place(-12.4f);
        s.Do("move -1");
        s.Do("wait 0.5");
        // Against the crawler health falls by 1 at 0.5 s, then by 5 at 1.1 s, 1.5 s and 3.1 s, 16
        // in all.
        Assert.Equal(h - 1, Health);
        s.Do("wait 0.6");
        Assert.Equal(h - 6, Health);
        s.Do("wait 0.4");
        Assert.Equal(h - 11, Health);
        string screen = s.Do("wait 1.6");
        Assert.Equal(h - 16, Health);
        // The bar fill is health / 100, so 81 health shows 0.81.
        Assert.Contains($"health bar fill {Health / 100f:0.00}", screen);

        // Still walking left, the hero dies: state 100 comes first, and the name panel shows a
        // second later with the hero removed.
        s.Do("wait 0.5");
        Assert.Equal(100, globalCS.gGameState);
        screen = s.Do("wait 1");
        Assert.Contains("PanelState 14; shown: name panel", screen);
        Assert.Contains("hero gone", screen);

        Rigidbody2D pendulum = Engine.Find("pendulum").GetComponent<Rigidbody2D>();
        // Unity reads angularVelocity in degrees per second, so the pendulum swings at 60 degrees
        // a second and has turned from identity.
        Assert.Equal(60f, pendulum.angularVelocity);
        Assert.NotEqual(Quaternion.identity.z, pendulum.transform.rotation.z);
    }

    [Fact]
    public void L6_SheepKeyAndFlowerArePickedUpAndTenSheepCompleteTheMission()
    {
        Scene s = Load();
        s.Do("press StartButton");
        // The sheep at x 14 counts 1 of 10 and is worth 100 points.
        Place(14);
        string screen = s.Do("wait 0.1");
        Assert.Contains("sheep count: SHEEP : 1 / 10", screen);
        Assert.Equal(100, CS_StartLevel1.gPlayerScore);

        Place(-2);
        s.Do("wait 0.1");
        Assert.Equal(1, CS_StartLevel1.gKey);
        // Taking a key makes its icon opaque; icons for keys not yet held stay at alpha 0.2.
        Assert.Equal(1f, Engine.Find("key1").GetComponent<Image>().color.a);
        Assert.Equal(0.2f, Engine.Find("key2").GetComponent<Image>().color.a);

        Place(-4);
        s.Do("wait 0.5");
        // The flower plays one sound on touch and is gone about a second later.
        GameObject flower = Engine.Find("flash flower");
        Assert.Equal(1, flower.GetComponents<AudioSource>().Sum(a => a.playCount));
        s.Do("wait 0.6");
        Assert.Null(Engine.Find("flash flower"));

        // Walking right from x 15 gathers the rest of the sheep, ten in all, and the mission
        // complete panel follows a second later.
        Place(15);
        s.Do("move 1");
        s.Do("wait 2");
        Assert.Equal(10, CS_StartLevel1.gSheep);
        screen = s.Do("wait 1");
        Assert.Contains("PanelState 15; shown: mission complete panel", screen);
        Assert.Equal(101, globalCS.gGameState);
    }

    [Fact]
    public void L7_AScoreBeatingTheThirdBestAsksForANameAndIsSavedInOrder()
    {
        PlayerPrefs.DeleteAll();
        // The 100-point run with name "Ann" goes into the first slot of the empty table.
        Die(14, "type Ann");
        Assert.Equal("Ann", PlayerPrefs.GetString("HFP_Name1"));
        Assert.Equal(100, PlayerPrefs.GetInt("HFP_BestScore1"));

        // A 200-point run with an empty name is saved as Bubbaloo in first place and moves Ann to
        // second.
        string screen = Die(14.5f, "type");
        Assert.Contains("best name 1: Bubbaloo", screen);
        Assert.Contains("best score 1: 200", screen);
        Assert.Contains("best name 2: Ann", screen);
        Assert.Equal(100, PlayerPrefs.GetInt("HFP_BestScore2"));

        Scene s = Load();
        s.Do("press StartButton");
        // A run that scores nothing goes to the end panel without asking for a name.
        Place(-29);
        Assert.Contains("PanelState 13; shown: end panel", s.Do("wait 1.5"));
    }

    /// <summary>Takes the sheep next to x, dies on the spikes, types a name and submits.</summary>
    static string Die(float x, string type)
    {
        Scene s = Load();
        s.Do("press StartButton");
        Place(x);
        // A short wait takes the sheep at x before the move to the spikes at x -29.
        s.Do("wait 0.1");
        Place(-29);
        Assert.Contains("PanelState 14; shown: name panel", s.Do("wait 1.5"));
        s.Do(type);
        string screen = s.Do("press SubmitButton");
        Assert.Contains("PanelState 13; shown: end panel", screen);
        return screen;
    }

    [Fact]
    public void L8_PanelsShowOnceTheResetBarFillsAndPauseStopsTheSpawners()
    {
        Scene s = Load();
        s.Do("press StartButton");
        GameObject panel = Engine.Find("mission panel");
        AudioSource[] sounds = panel.GetComponents<AudioSource>();
        // ShowPanel 11 fires the show trigger and sound; ShowPanel 0 fires the hide trigger and
        // the second sound, one each.
        Assert.Contains("shown: mission panel", s.Do("press ShowPanel 11"));
        s.Do("wait 0.5");
        s.Do("press ShowPanel 0");
        s.Do("wait 0.5");
        Assert.Equal(new[] { "trigger_show", "trigger_hide" }, panel.GetComponent<Animator>().triggers);
        Assert.Equal(1, sounds[0].playCount);
        Assert.Equal(1, sounds[1].playCount);

        // The reset bar is about half full after 1 s and full by 2.5 s; it then closes the panel
        // and plays its sound once.
        Assert.Contains("shown: reset panel", s.Do("press ShowPanel 3"));
        s.Do("wait 1");
        Assert.InRange(Engine.Find("reset bar").GetComponent<Image>().fillAmount, 0.4f, 0.6f);
        s.Do("wait 1.5");
        Assert.True(globalCS.ResetBar >= 100);
        Assert.Equal(0, globalCS.PanelState);
        Assert.Equal(1, Engine.Find("reset bar").GetComponent<AudioSource>().playCount);

        Image button = Engine.Find("pause button").GetComponent<Image>();
        // Pausing swaps the button sprite to "resume" and stops both spawners for 20 s; resuming
        // swaps it back and spawning carries on.
        s.Do("press PauseButton");
        Assert.Equal("resume", button.sprite.name);
        s.Do("wait 2");
        int mummies = Count<CS_MummyScript>(), crawlers = Count<CS_MouseScript>();
        s.Do("wait 20");
        Assert.Equal(mummies, Count<CS_MummyScript>());
        Assert.Equal(crawlers, Count<CS_MouseScript>());

        s.Do("press PauseButton");
        Assert.Equal("pause", button.sprite.name);
        s.Do("wait 20");
        Assert.True(Count<CS_MummyScript>() + Count<CS_MouseScript>() > mummies + crawlers);
    }
}
