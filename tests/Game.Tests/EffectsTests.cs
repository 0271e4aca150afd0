using UnityEngine;
using Xunit;

public class EffectsTests
{
    static GameObject Find(string name) => Engine.Find(name);

    [Fact]
    public void F1_EffectsGoOnceDoneAndTheHelpersRestartSpinAndUnlock()
    {
        Scene s = LevelSceneTests.Load();
        s.Do("press StartButton");
        GameObject hero = Find("hero");

        // The fish's hit: a holder with one particle child; the child goes once its particles are
        // done, then the empty holder.
        hero.transform.position = new Vector3(-17.5f, 0.5f, 0);
        s.Do("wait 0.1");
        GameObject holder = Find("hurt stars(Clone)");
        Assert.Equal(1, holder.transform.childCount);
        s.Do("wait 0.8");
        Assert.Equal(1, holder.transform.childCount);
        for (int i = 0; i < 50 && holder.transform.childCount > 0; i++) Engine.Step();
        Assert.Equal(0, holder.transform.childCount);
        Assert.NotNull(Find("hurt stars(Clone)"));
        Engine.Step();
        Assert.Null(Find("hurt stars(Clone)"));

        // A sheep's sparkle: its systems stay off the frame it appears, then restart together.
        hero.transform.position = new Vector3(14, 0.5f, 0);
        Engine.Step();
        ParticleSystem[] systems = Find("sparkle(Clone)").GetComponentsInChildren<ParticleSystem>();
        Assert.Equal(3, systems.Length);
        Assert.All(systems, ps => Assert.False(ps.enableEmission));
        int plays = systems[1].playCount;
        Engine.Step();
        Assert.All(systems, ps => Assert.True(ps.enableEmission));
        Assert.True(systems[1].playCount > plays);

        // The key's message spins 40 degrees a second about y.
        hero.transform.position = new Vector3(-2, 0.5f, 0);
        Engine.Step();
        Transform message = Find("key message(Clone)").transform;
        float angle = message.eulerAngles.y;
        s.Do("wait 0.5");
        Assert.Equal(angle + 20f, message.eulerAngles.y, 1);

        // A jump's landing dust only switches off once done, and stays.
        hero.transform.position = new Vector3(0, 0.5f, 0);
        s.Do("jump");
        s.Do("wait 1.5");
        GameObject dust = Find("landing dust(Clone)");
        Assert.True(dust.activeSelf);
        string screen = s.Do("wait 1.5");
        Assert.False(dust.activeSelf);
        Assert.Contains("landing dust(Clone) (off)", screen);

        CFX_InspectorHelp help = Find("water").GetComponent<CFX_InspectorHelp>();
        Assert.True(help.Locked);
        s.Do("press Unlock");
        Assert.False(help.Locked);
    }

    [Fact]
    public void F2_SplashBulletAndKeyIndicator()
    {
        Scene s = LevelSceneTests.Load();
        AudioSource splashSound = Find("water").GetComponent<AudioSource>();
        string screen = s.Do("press createSplash");
        Assert.Equal(1, splashSound.playCount);
        Assert.Equal(new Vector3(-17.5f, -0.5f, 0), Find("splash(Clone)").transform.position);
        Assert.Contains("splash(Clone)", screen);

        Assert.Equal(25f, Find("bullet").GetComponent<Rigidbody2D>().velocity.x);
        float x = Find("bullet").transform.position.x;
        s.Do("wait 1");
        Assert.Equal(x + 25f, Find("bullet").transform.position.x, 2);

        // The indicator above the hero turns towards the key at (-2, 0.5) as the hero moves.
        Transform indicator = Find("key indicator").transform;
        Assert.Equal(206.57f, indicator.eulerAngles.z, 1);
        s.Do("press StartButton");
        Find("hero").transform.position = new Vector3(-4, 0.5f, 0);
        s.Do("wait 0.1");
        Assert.Equal(Mathf.Atan2(-1, 2) * Mathf.Rad2Deg + 360f, indicator.eulerAngles.z, 1);
    }
}
