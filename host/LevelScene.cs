using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level scene. The ground's top is y 0 from x -30 to 30 and the hero stands at x 0 under
/// the tomato plant. To the right: the mummy between walls at 4 and 12, ten sheep at 14..23.
/// To the left: the key at -2, the flower at -4, the ladder at -6, the lift at -9, the crawler
/// between walls at -12 and -16, the fish at -17.5, the saw at -19.5, the dragon above -21.5, the
/// pendulum above -24, the spikes at -29. The spawners stand on an island at x 35..45, y 10.
/// </summary>
public class LevelScene : Scene
{
    protected override void Build()
    {
        Add<CS_StartLevel1>(Obj("level start", 0, 0));
        // The effects: particles that go (or only switch off) once done, a holder that goes once
        // empty, one whose child systems restart a frame after it appears, a spinning message.
        GameObject fx = Effect(Prefab("effect"));
        GameObject dust = Effect(Prefab("landing dust"), true);
        GameObject stars = Prefab("hurt stars");
        Add<CFX_AutodestructWhenNoChildren>(stars);
        Effect(Obj("stars", 0, 0, stars));
        GameObject sparkle = Effect(Prefab("sparkle"));
        Add<ParticleSystem>(Obj("sparks", 0, 0.2f, sparkle));
        Add<ParticleSystem>(Obj("glow", 0, -0.2f, sparkle));
        Add<CFX_ShurikenThreadFix>(sparkle);
        GameObject message = Prefab("key message");
        Add<CFX2_AutoRotate>(message);

        Ground("ground", 0, -0.5f, 60, 1);
        Ground("wall", 4, 1, 0.5f, 2);
        Ground("wall", 12, 1, 0.5f, 2);
        Ground("wall", -12, 0.5f, 0.5f, 1);
        Ground("wall", -16, 0.5f, 0.5f, 1);
        Ground("island", 40, 9.5f, 12, 1);

        // The hero, its thrown tomato and its three foot triggers.
        GameObject tomato = Prefab("tomato");
        tomato.tag = "Missle";
        Add<Rigidbody2D>(tomato);
        Box(tomato, 0.4f, 0.4f);
        Sounds(tomato, 3);
        Add<CS_TomatoLeft>(tomato);

        hero = Obj("hero", 0, 0.5f);
        hero.tag = "Player";
        hero.layer = LayerMask.NameToLayer("Player");
        Add<Rigidbody2D>(hero, ("constraints", RigidbodyConstraints2D.FreezeRotation));
        Box(hero, 1, 1);
        Add<Animator>(hero);
        Sounds(hero, 3);
        for (int i = 1; i <= 3; i++)
        {
            GameObject foot = Obj("foot" + i, 0.2f * i - 0.4f, 0.05f, hero);
            foot.tag = "onTop" + i;
            Box(foot, 0.1f, 0.1f, true);
        }
        // jumpForce 320 acts over one 0.02 s step: 6.4 units/s up, a jump about 2 units high.
        Add<CS_PlayerScript>(hero, ("walkSpeed", 5f), ("jumpForce", 320f),
            ("tomato", tomato), ("tomatoSP", Obj("tomatoSP", 0.8f, 0.7f, hero).transform),
            ("landedEffect", dust), ("landedSP", Obj("landedSP", 0, 0, hero).transform), ("DeadDudeFX", fx),
            ("castPos", Obj("castPos", 0, 0.05f, hero).transform), ("baseCastDist", 0.1f),
            ("castPos2", Obj("castPos2", 0, 0.2f, hero).transform),
            ("laddercastPos", Obj("laddercastPos", 0, 0.05f, hero).transform), ("LadderbaseCastDist", 0.5f));

        // The plant pops its tomatoes onto the hero's head.
        GameObject ripe = Prefab("ripe tomato");
        Add<Rigidbody2D>(ripe);
        Box(ripe, 0.4f, 0.4f);
        Sounds(ripe, 2);
        Add<CS_TomatoPoppin>(ripe, ("pickupEFX", fx), ("throwAngleLeftRange", -50f), ("throwAngleRightRange", 50f));
        GameObject plant = Prefab("plant");
        Add<Animator>(plant);
        Sounds(plant, 1);
        Add<CS_GrowScript>(plant, ("tomato", ripe),
            ("spot1", Obj("spot1", -0.1f, 1, plant).transform), ("spot2", Obj("spot2", 0.1f, 1, plant).transform));
        Add<CS_SpawnPlant>(Obj("plant spawner", 0, 0), ("plant", plant), ("yoffset", 0.5f));

        // The flower: one in the scene, and the one a dead mummy leaves.
        GameObject flower = Prefab("flash flower");
        Box(flower, 0.6f, 0.6f, true);
        Sounds(flower, 3);
        Add<CS_FlashFlower>(flower, ("effect", fx), ("heart", fx), ("hSP", flower.transform));
        Place(flower, "flash flower", -4, 0.5f);

        GameObject mummy = Prefab("mummy");
        mummy.tag = "Zombie";
        Add<Rigidbody2D>(mummy, ("constraints", RigidbodyConstraints2D.FreezeRotation));
        Box(mummy, 1, 1);
        Box(mummy, 1, 1, true);
        Add<Animator>(mummy);
        Sounds(mummy, 6);
        Add<CS_MummyScript>(mummy, ("castPos", Obj("castPos", 0.6f, 0, mummy).transform), ("baseCastDist", 0.7f),
            ("hurtEffect", fx), ("efxSp", mummy.transform), ("puffEffect", fx), ("pefxSp", mummy.transform),
            ("flower", flower), ("fightingEfx", fx), ("fightSP", mummy.transform));
        Place(mummy, "mummy", 8, 0.5f);

        GameObject crawler = Prefab("crawler");
        Add<Rigidbody2D>(crawler, ("constraints", RigidbodyConstraints2D.FreezeRotation));
        Box(crawler, 1, 0.4f);
        Sounds(crawler, 1);
        Add<CS_MouseScript>(crawler, ("destructableRef", fx), ("effect", fx), ("attackEffect", fx),
            ("castPos", Obj("castPos", 0.6f, 0, crawler).transform), ("baseCastDist", 0.5f));
        Place(crawler, "crawler", -14, 0.2f);

        GameObject sheep = Prefab("sheep");
        Box(sheep, 0.6f, 0.6f, true);
        Add<Animator>(sheep);
        Sounds(sheep, 5);
        Add<CS_SheepScript>(sheep, ("effect", sparkle), ("bonus", fx),
            ("castPos", Obj("castPos", 0.5f, 0, sheep).transform), ("baseCastDist", 1f),
            ("castPos2", Obj("castPos2", -0.5f, 0, sheep).transform), ("baseCastDist2", 1f));
        for (int i = 0; i < 10; i++) Place(sheep, "sheep", 14 + i, 0.5f);

        GameObject key = Obj("golden key", -2, 0.5f);
        Box(key, 0.6f, 0.6f, true);
        Add<Animator>(key);
        Sounds(key, 1);
        Add<CS_GoldenKeyScript>(key, ("gotKeyEFX", fx), ("gotKeyMSG", message));
        Add<CS_TagetIndicator>(Obj("key indicator", 0, 1.5f, hero), ("Target", key.transform));

        GameObject ladder = Obj("ladder", -6, 1.75f);
        ladder.layer = LayerMask.NameToLayer("Ladder");
        Box(ladder, 0.6f, 3.5f, true);

        // A lift: its top is 0.1 above the ground at pos1, so the hero steps on it there.
        GameObject lift = Obj("moving platform", -9, 0.05f);
        lift.layer = LayerMask.NameToLayer("MovingPlatform");
        Box(lift, 2, 0.1f);
        Add<CS_MovingPlatform>(lift, ("pos1", Obj("pos1", -9, 0.05f).transform), ("pos2", Obj("pos2", -9, 3.05f).transform),
            ("startPos", Obj("startPos", -9, 3.05f).transform), ("speed", 1.5f));

        GameObject fish = Obj("fish", -17.5f, 0.5f);
        Box(fish, 0.8f, 0.8f, true);
        Sounds(fish, 2);
        Add<CS_JumpingFish>(fish, ("effect", stars), ("sp", fish.transform));
        // The fish's water makes the splash of its jump (`press createSplash`).
        GameObject water = Obj("water", -17.5f, -0.5f);
        water.tag = "Water";
        Sounds(water, 1);
        Add<CS_SplashMaker>(water, ("splashEFX", Effect(Prefab("splash"))), ("sp", water.transform));
        Add<CFX_InspectorHelp>(water, ("Locked", true), ("Title", "Splash"), ("HelpText", "Made by createSplash."), ("MsgType", 1));

        GameObject saw = Obj("saw", -19.5f, 0.5f);
        Box(saw, 0.8f, 0.8f);
        Sounds(saw, 2);
        Add<CS_SawContact>(saw, ("effect", fx), ("sp", saw.transform));

        // The dragon faces left and drops fireballs ahead of a hero walking left under it.
        GameObject dragon = Obj("dragon", -21.5f, 4);
        dragon.transform.rotation = Quaternion.Euler(0, 180, 0);
        Add<Animator>(dragon);
        Sounds(dragon, 1);
        Add<CS_DragonScript>(dragon, ("castPos", Obj("castPos", -21.5f, 3.4f, dragon).transform), ("baseCastDist", 4f),
            ("fireSp", Obj("fireSp", -24.3f, 3.4f, dragon).transform), ("rightFireBall", Fireball("fireball right", 150, fx)), ("leftFireBall", Fireball("fireball left", -150, fx)));

        GameObject pendulum = Obj("pendulum", -24, 4);
        Add<Rigidbody2D>(pendulum, ("gravityScale", 0f), ("isKinematic", true));
        Add<CS_Pendulum>(pendulum, ("leftPushRange", -0.5f), ("rightPushRange", 0.5f), ("velocityThreshold", 60f));

        GameObject bullet = Obj("bullet", -30, 20);
        Add<CS_MoveBullet>(bullet, ("rb", Add<Rigidbody2D>(bullet, ("gravityScale", 0f))));

        GameObject spikes = Obj("spikes", -29, 0.25f);
        Box(spikes, 1, 0.5f, true);
        Sounds(spikes, 1);
        Add<CS_SpikeScript>(spikes, ("bloodEFX", fx));

        // The spawners.
        GameObject tombstone = Obj("tombstone", 37, 10.5f);
        Sounds(tombstone, 1);
        Add<CS_TombstoneSpawner>(tombstone, ("zombies", mummy), ("mummy", mummy), ("zombiesAxe", mummy), ("mummyT", mummy), ("effect", fx));
        Add<CS_SpawnCrawlies>(Obj("crawler hole", 40, 10), ("spawnObject", crawler), ("effect", fx), ("Snd", new[] { new AudioClip() }));
        Add<CS_TimeSpawnerScript>(Obj("time spawner", 43, 10.5f), ("EnemyPrefab1", mummy), ("EnemyPrefab2", crawler),
            ("EnemyPrefab3", mummy), ("EnemyPrefab4", crawler), ("SpawnEffect", fx));

        // The UI: bars, sheep count, key icons, panels, pause button, name entry and tables.
        Image bar = Bar("health bar");
        Add<CS_HealthBarScript>(bar.gameObject, ("content", bar));
        bar = Bar("tomato bar");
        Add<CS_TomatoBarScript>(bar.gameObject, ("content", bar));
        Label<CS_SheepValue>("sheep count");
        for (int i = 1; i <= 5; i++)
        {
            GameObject icon = Obj("key" + i, 0, 0);
            Add<Image>(icon);
            Add<CS_KeyScript>(icon, ("lowerValue", i - 1), ("upperValue", i));
        }

        Panel<CS_StartPanel>("start panel", 2);
        Panel<CS_MissionPanel>("mission panel", 2);
        Panel<CS_PanelScript>("reset panel", 2, ("Panelid", 3));
        bar = Bar("reset bar");
        bar.fillAmount = 0;
        Sounds(bar.gameObject, 1);
        Add<CS_ResettingBar>(bar.gameObject, ("content", bar));
        Panel<CS_GameOverPanel>("end panel", 3, ("panelID", 13));
        Panel<CS_GameOverPanel>("name panel", 3, ("panelID", 14));
        Panel<CS_PanelScript>("mission complete panel", 2, ("Panelid", 15));

        GameObject pause = Obj("pause button", 0, 0);
        Add<Image>(pause);
        Add<CS_ToggleUISprite>(pause, ("Pause", new Sprite { name = "pause" }), ("Resume", new Sprite { name = "resume" }));

        nameField = Add<Text>(Obj("name field", 0, 0));
        Add<CS_GetUserName>(nameField.gameObject, ("Username_field", nameField));
        Add<CS_HighScoreChecker>(Obj("submit button", 0, 0));
        Label<CS_ShowBestScore1>("best score 1");
        Label<CS_ShowBestName1>("best name 1");
        Label<CS_ShowBestScore2>("best score 2");
        Label<CS_ShowBestName2>("best name 2");
        Label<CS_ShowBestScore3>("best score 3");
        Label<CS_ShowBestName3>("best name 3");
        Label<CS_ShowInputScore>("your score");
        Label<CS_MCyourscore>("mission score");
        Label<CS_MCnewTotalPoint>("new total");
    }

    protected override IEnumerable<string> View()
    {
        List<GameObject> all = Engine.SceneObjects().ToList();
        int Count<T>() where T : class => all.Count(go => go.GetComponent<T>() != null);
        if (hero != null) yield return $"hero at {hero.transform.position.x:0.00}, {hero.transform.position.y:0.00}";
        else yield return "hero gone";
        yield return $"health {CS_StartLevel1.gPlayerCurrentHealth}, tomatoes {CS_StartLevel1.gTomatoCount}, " +
            $"score {CS_StartLevel1.gPlayerScore}, sheep {CS_StartLevel1.gSheep}, keys {CS_StartLevel1.gKey}";
        yield return $"gGameState {globalCS.gGameState}, gPause {globalCS.gPause}";
        yield return "effects: " + string.Join(", ", all.Where(go => go.GetComponent<ParticleSystem>() != null && go.transform.parent == null)
            .Select(go => go.activeSelf ? go.name : go.name + " (off)"));
        yield return $"bullet at {Engine.Find("bullet").transform.position.x:0.00}, key indicator at {Engine.Find("key indicator")?.transform.eulerAngles.z:0} degrees";
        yield return $"mummies {Count<CS_MummyScript>()}, crawlers {Count<CS_MouseScript>()}, " +
            $"tomatoes {Count<CS_TomatoLeft>() + Count<CS_TomatoPoppin>()}";
    }

    /// <summary>A copy of the prefab in the scene, as placed in the editor.</summary>
    static void Place(GameObject prefab, string name, float x, float y) =>
        UnityEngine.Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity).name = name;

    static GameObject Fireball(string name, float throwAngle, GameObject fx)
    {
        GameObject go = Prefab(name);
        Add<Rigidbody2D>(go);
        Box(go, 0.3f, 0.3f);
        Sounds(go, 2);
        Add<CS_FireballRight>(go, ("throwAngle", throwAngle), ("groundEffect", fx));
        return go;
    }

    /// <summary>Ground or wall: tag and layer Platform, a static solid box.</summary>
    static void Ground(string name, float x, float y, float w, float h)
    {
        GameObject go = Obj(name, x, y);
        go.tag = "Platform";
        go.layer = LayerMask.NameToLayer("Platform");
        Box(go, w, h);
    }

    static void Box(GameObject go, float w, float h, bool trigger = false) =>
        Add<BoxCollider2D>(go, ("size", new Vector2(w, h)), ("isTrigger", trigger));

    Image Bar(string name)
    {
        Image image = Add<Image>(Obj(name, 0, 0));
        bars.Add(image);
        return image;
    }

}
