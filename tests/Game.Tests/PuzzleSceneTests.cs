/*
 * Drives the "puzzle" scene: a mode button starts a round whose gPuzzleState runs from -1 (before
 * any round) to -5, -4 and then 0 for play, ending at 10 when all 40 pieces are placed or at 11
 * when Time Blitz runs out. Play presses a mode button and waits the 3 s intro, and Finish drags
 * pieces onto the slots Place computes. Tests cover the three modes (1 counts time up, 2 gives 60
 * s, 3 ends on the free play panel), the best-time table kept in PlayerPrefs, and the hint card.
 */
using System;
using UnityEngine;
using Xunit;

public class PuzzleSceneTests
{
    // A pause left by another scene's test would hold every drag.
    public PuzzleSceneTests() => globalCS.gPause = 0;

    /// <summary>
    /// Slots lie in 8 columns and 5 rows: column (n-1) % 8, row (n-1) / 8 by integer division.
    /// Piece 1 goes to "-3.5 2.5" and piece 40 to "3.5 -1.5"; Invariant keeps the decimal point a
    /// dot in any culture.
    /// </summary>
    static string Place(int n) => FormattableString.Invariant($"{-3.5f + (n - 1) % 8} {2.5f - (n - 1) / 8}");

    /// <summary>The puzzle scene with a round of that mode started and in play.</summary>
    static Scene Play(int mode)
    {
        Scene s = Scene.Load("puzzle", 1);
        s.Do("press ModeButton " + mode);
        // Three seconds cover the -5 stage (about 1.3 s) and the -4 stage (about 1.5 s).
        s.Do("wait 3");
        Assert.Equal(0, CS_StartPuzzleScript.gPuzzleState);
        return s;
    }

    /// <summary>Drags pieces from..40 onto their places; about 3 s of play.</summary>
    static string Finish(Scene s, int from = 1)
    {
        string screen = "";
        // Only the screen after the last drag is returned.
        for (int n = from; n <= 40; n++) screen = s.Do($"drag piece{n} {Place(n)}");
        return screen;
    }

    [Fact]
    public void ModeButtonRunsTheRoundThroughMinus5AndMinus4ToPlay()
    {
        Scene s = Scene.Load("puzzle", 1);
        Rigidbody2D piece = Engine.Find("piece1").GetComponent<Rigidbody2D>();
        Assert.Equal(-1, CS_StartPuzzleScript.gPuzzleState);
        Assert.True(piece.isKinematic);

        string screen = s.Do("press ModeButton 2");
        Assert.Equal(-5, CS_StartPuzzleScript.gPuzzleState);
        Assert.Equal(2, CS_StartPuzzleScript.gPuzzleMode);
        Assert.NotNull(Engine.Find("MagicEffect(Clone)"));
        Assert.Contains("shown: TimeBlitzPanel", screen);
        Assert.Contains("ModeType: Time Blitz", screen);

        // The circle moves (speed + 1..5) units a second, here at most 5.05 * 0.02 a frame.
        Transform circle = Engine.Find("Circle").transform;
        for (int i = 0; i < 10; i++)
        {
            float x = circle.position.x;
            s.Do("wait 0.02");
            Assert.InRange(circle.position.x - x, 0.02f, 0.102f);
        }

        s.Do("wait 1.3");
        Assert.Equal(-4, CS_StartPuzzleScript.gPuzzleState);
        // In the -4 stage the pieces, kinematic before the round, are thrown upward; in play they
        // are halved in scale and fall under gravity 1.
        Assert.True(piece.velocity.y > 0);

        s.Do("wait 1.5");
        Assert.Equal(0, CS_StartPuzzleScript.gPuzzleState);
        Assert.Equal(0.5f, piece.transform.localScale.x);
        Assert.Equal(1f, piece.gravityScale);
    }

    [Fact]
    public void PieceLocksInItsZoneGoesBackElsewhereAndTheFortiethEndsTheRound()
    {
        Scene s = Play(3);
        s.Do("drag piece1 " + Place(1));
        Assert.Equal(1, CS_StartPuzzleScript.gCompletedPieceCount);
        Assert.Equal(Engine.Find("place1").transform.position, Engine.Find("piece1").transform.position);

        GameObject piece2 = Engine.Find("piece2");
        // A drop outside its zone sends the piece back to a side at x ±6, plays its third sound
        // and adds nothing to the count.
        s.Do("drag piece2 0 0");
        Assert.Equal(1, CS_StartPuzzleScript.gCompletedPieceCount);
        Assert.Equal(6f, Math.Abs(piece2.transform.position.x));
        Assert.Equal(1, piece2.GetComponents<AudioSource>()[2].playCount);

        string screen = Finish(s, 2);
        Assert.Equal(40, CS_StartPuzzleScript.gCompletedPieceCount);
        Assert.Equal(10, CS_StartPuzzleScript.gPuzzleState);
        // Mode 3 ends on panel 33, the free play panel.
        Assert.Equal(33, globalCS.PanelState);
        Assert.Contains("FreePlayPanel", screen);
    }

    [Fact]
    public void QuickDrawCountsUpAndTimeBlitzEndsOnPanel34()
    {
        Scene s = Play(1);
        // Quick Draw counts elapsed whole seconds: 5.5 s shows 5.
        Assert.Contains("YourTime: 5 Sec.", s.Do("wait 5.5"));

        s.Do("press ModeButton 2");
        s.Do("wait 3");
        string screen = s.Do("wait 30.5");
        // After 30 of 60 seconds the time bar reads 30 / 60 = 0.50.
        Assert.Equal(30f, CS_StartPuzzleScript.pCurrentSec);
        Assert.Contains("TimeBar fill 0.50", screen);
        Assert.Contains("TimeAllowed: Time Alowed / 60 Seconds", screen);

        s.Do("wait 30");
        // At 60 s the state becomes 11 but the result panel 34 only shows about 5 s later.
        Assert.Equal(11, CS_StartPuzzleScript.gPuzzleState);
        Assert.Equal(0, globalCS.PanelState);
        screen = s.Do("wait 5");
        Assert.Equal(34, globalCS.PanelState);
        Assert.Contains("Result: Run out of Time!", screen);

        s.Do("press ModeButton 2");
        s.Do("wait 3");
        // A finished Time Blitz also ends on panel 34, reporting the 3 seconds used.
        screen = Finish(s);
        Assert.Equal(34, globalCS.PanelState);
        Assert.Contains("Result: Puzzle Completed / 3 Seconds used", screen);
    }

    [Fact]
    public void QuickDrawFinishBeatingTheThirdBestSavesTheNameAndASlowerOneDoesNot()
    {
        PlayerPrefs.DeleteAll();
        Scene s = Play(1);
        // With an empty table the third best is 999, so any finish places and goes to name panel
        // 35; submitting moves to 36 and saves the time, shown as three digits.
        Assert.Equal(999, globalCS.gBestTime3);
        Finish(s);
        Assert.Equal(35, globalCS.PanelState);
        s.Do("type Ann");
        string screen = s.Do("press SubmitButton");
        Assert.Equal(36, globalCS.PanelState);
        Assert.Equal(3, PlayerPrefs.GetInt("HFP_BestTime1"));
        Assert.Equal("Ann", PlayerPrefs.GetString("HFP_Name1P"));
        Assert.Contains("Best1Time: 003 Sec.", screen);

        // A tie with the third best does not place.
        PlayerPrefs.SetInt("HFP_BestTime2", 3);
        PlayerPrefs.SetInt("HFP_BestTime3", 3);
        s = Play(1);
        Finish(s);
        // Without a placing run the round goes straight to panel 36 and no name is saved.
        Assert.Equal(36, globalCS.PanelState);
        Assert.Equal("", PlayerPrefs.GetString("HFP_Name2P"));
    }

    [Fact]
    public void AnEmptyNameIsSavedAsBubbaloo()
    {
        PlayerPrefs.DeleteAll();
        Scene s = Play(1);
        Finish(s);
        s.Do("type");
        s.Do("press SubmitButton");
        Assert.Equal("Bubbaloo", PlayerPrefs.GetString("HFP_Name1P"));
    }

    [Fact]
    public void HintShowsOnlyInPlayAndAClickOnAPieceClearsIt()
    {
        Scene s = Scene.Load("puzzle", 1);
        // Before a round is in play the hint button does nothing.
        s.Do("press HintButton");
        Assert.False(CS_StartPuzzleScript.isPuzzleHintActive);

        s.Do("press ModeButton 3");
        s.Do("wait 3");
        s.Do("press HintButton");
        Assert.True(CS_StartPuzzleScript.isPuzzleHintActive);
        Assert.NotNull(Engine.Find("HintCard(Clone)"));

        // A click on any piece clears the hint and spawns a puff; the hint card is gone within 0.3
        // s.
        s.Do("click piece5");
        Assert.False(CS_StartPuzzleScript.isPuzzleHintActive);
        Assert.NotNull(Engine.Find("Puff(Clone)"));
        s.Do("wait 0.3");
        Assert.Null(Engine.Find("HintCard(Clone)"));
    }
}
