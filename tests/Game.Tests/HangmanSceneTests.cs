/*
 * Drives the hangman scene through Scene.Do commands (press, click, wait, type) and checks the
 * screen text each returns, along with the static game state in CS_StartHM and globalCS. Helpers
 * start a round, build the hidden-word line a screen should show, solve a word and lay the next,
 * and count scene objects that hold a given component. The tests cover starting a round and its
 * clock, hits and misses, scoring and the next-word delay, paid clues, and the game-over name
 * entry saved in PlayerPrefs.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HangmanSceneTests
{
    /// <summary>
    /// Loads the hangman scene with the given seed and presses StartButton, so the test begins
    /// inside a round.
    /// </summary>
    static Scene Start(int seed)
    {
        Scene s = Scene.Load("hangman", seed);
        s.Do("press StartButton");
        return s;
    }

    /// <summary>
    /// Each lowercase letter becomes an underscore and spaces stay, so "to be" gives "word: __ __".
    /// </summary>
    static string Hidden(string word) => "word: " + Regex.Replace(word, "[a-z]", "_");

    /// <summary>Clicks every letter of the word, then waits for the reset and lays the next word.</summary>
    static void SolveAndNext(Scene s)
    {
        // Spaces are dropped and repeated letters clicked once, so no key is clicked twice and no
        // key_ is clicked for a space.
        foreach (char c in CS_StartHM.StringVariables.Replace(" ", "").Distinct()) s.Do("click key_" + c);
        // Three seconds outlast the 2.5 s delay after a finished word, so NextButton is pressed
        // once the board is cleared.
        s.Do("wait 3");
        s.Do("press NextButton");
    }

    /// <summary>
    /// Counts objects, not components: an object holding two T's counts once.
    /// </summary>
    static int Count<T>() where T : class => Engine.SceneObjects().Count(go => go.GetComponent<T>() != null);

    [Fact]
    public void StartButtonLaysAWordAndTheClockCountsDown()
    {
        Scene s = Scene.Load("hangman", 1);
        Assert.StartsWith("PanelState 20; shown: StartPanel", s.Do("wait 1"));
        Assert.Equal(-6, CS_StartHM.gHangmanState);

        string screen = s.Do("press StartButton");
        Assert.Equal(0, CS_StartHM.gHangmanState);
        Assert.StartsWith("PanelState 0; shown: \n", screen);
        Assert.Contains(Hidden(CS_StartHM.StringVariables), screen);
        // One blank object per character of the word, spaces included, since the count is matched
        // against the full length.
        Assert.Equal(CS_StartHM.StringVariables.Length, Count<CS_LetBlank>());
        Assert.Contains("ClueText: " + CS_StartHM.gClue1, screen);

        screen = s.Do("wait 61.5");
        // With a 120-second clock, 61.5 s of waiting leaves 59 whole seconds, and 59 / 120 ≈ 0.49
        // is the fill shown.
        Assert.Equal(59, CS_StartHM.hmCurrentSec);
        Assert.Contains("TimeBar fill 0.49", screen);
        Assert.Equal("HealthRacing", Object("Heart").GetComponent<Animator>().state);

        // Only the idle start state begins a round.
        s.Do("press StartButton");
        s.Do("wait 0.1");
        Assert.Equal(59, CS_StartHM.hmCurrentSec);
    }

    [Fact]
    public void KeyHitLightsItsTilesAndMissHangsAPiece()
    {
        Scene s = Start(1);
        string word = CS_StartHM.StringVariables;
        char hit = word[0];
        string screen = s.Do("click key_" + hit);
        Assert.Contains("word: " + Regex.Replace(word, $"[^{hit} ]", "_"), screen);
        // A clicked key is dimmed to alpha 0.25.
        Assert.Equal(0.25f, Object("key_" + hit).GetComponent<SpriteRenderer>().color.a);

        // The first letter of the alphabet missing from the word, which guarantees a miss.
        char miss = "abcdefghijklmnopqrstuvwxyz".First(c => !word.Contains(c));
        screen = s.Do("click key_" + miss);
        Assert.Equal(1, CS_StartHM.gMiss);
        // The appended newline lets the match succeed when the line ends the screen, while still
        // refusing a longer piece name such as piece10.
        Assert.Contains("hanging: piece1\n", screen + "\n");

        // A locked key counts nothing more.
        s.Do("click key_" + miss);
        Assert.Equal(1, CS_StartHM.gMiss);
    }

    [Fact]
    public void FinishedWordScoresByLengthAndNextLaysANewWord()
    {
        Scene s = Start(1);
        string word = CS_StartHM.StringVariables;
        char miss = "abcdefghijklmnopqrstuvwxyz".First(c => !word.Contains(c));
        s.Do("click key_" + miss);
        foreach (char c in word.Replace(" ", "").Distinct()) s.Do("click key_" + c);

        // A word scores its length, spaces included, capped at 20 above ten characters: 7
        // characters give 7, 12 give 20.
        int points = word.Length > 10 ? 20 : word.Length;
        Assert.Equal(points, CS_StartHM.gPlayerScoreHM);
        Assert.NotNull(Engine.Find($"points{points}(Clone)"));
        Assert.Equal(1, CS_StartHM.gTotalWordGuess);
        // One word of a 20-word bar gives 1 / 20 = 0.05.
        Assert.Contains("WordCountBar fill 0.05", s.Show());

        // The word and its hanging piece stay until the 2.5 s delay; Next waits for it.
        s.Do("press NextButton");
        // State 1 while the delay runs; the hanging piece from the miss is still in the scene.
        Assert.Equal(1, CS_StartHM.gHangmanState);
        Assert.Equal(1, Count<CS_ResetDeadMan>());

        s.Do("wait 3");
        // After the delay the letters, blanks and piece are gone and the missed key is back to
        // full alpha.
        Assert.Equal(50, CS_StartHM.gHangmanState);
        Assert.Equal(0, Count<CS_LetScript>() + Count<CS_LetBlank>() + Count<CS_ResetDeadMan>());
        Assert.Equal(1f, Object("key_" + miss).GetComponent<SpriteRenderer>().color.a);

        string screen = s.Do("press NextButton");
        Assert.Equal(0, CS_StartHM.gHangmanState);
        Assert.Contains(Hidden(CS_StartHM.StringVariables), screen);

        // Next does nothing while a word is played.
        int slots = Count<CS_LetBlank>();
        s.Do("press NextButton");
        Assert.Equal(slots, Count<CS_LetBlank>());
    }

    [Fact]
    public void ClueCostsTenAndIsRefusedUnderTenPointsOrAfterFive()
    {
        Scene s = Start(1);
        s.Do("press ClueButton");
        // Refused at the start, as the score is still below ten.
        Assert.Equal(0, CS_StartHM.gClueUsed);
        Assert.Equal(0.25f, Object("ClueButton").GetComponent<Image>().color.a);

        SolveAndNext(s);
        int score = CS_StartHM.gPlayerScoreHM;
        string screen = s.Do("press ClueButton");
        Assert.Equal(score - 10, CS_StartHM.gPlayerScoreHM);
        Assert.Equal(1, CS_StartHM.gClueUsed);
        Assert.Contains("shown: ClueText", screen);
        Assert.Contains("clue: " + CS_StartHM.gClue1, screen);
        Assert.NotNull(Engine.Find("minus10(Clone)"));
        Assert.Equal(1f, Object("clueMarker0").GetComponent<Image>().color.a);

        // Keeps solving words until five clues are used and the score is at least ten, so the last
        // press can be refused only for the five-clue limit.
        while (CS_StartHM.gClueUsed < 5 || CS_StartHM.gPlayerScoreHM < 10)
        {
            SolveAndNext(s);
            Assert.False(CS_StartHM.isClueActive);
            // One clue at a time: the second press while it is shown is refused.
            int used = CS_StartHM.gClueUsed;
            s.Do("press ClueButton");
            s.Do("press ClueButton");
            // At most one clue per word; none when the score has dropped below ten.
            Assert.InRange(CS_StartHM.gClueUsed - used, 0, 1);
        }
        score = CS_StartHM.gPlayerScoreHM;
        s.Do("press ClueButton");
        Assert.Equal(5, CS_StartHM.gClueUsed);
        Assert.Equal(score, CS_StartHM.gPlayerScoreHM);
        Assert.Equal(0.25f, Object("ClueButton").GetComponent<Image>().color.a);
    }

    [Fact]
    public void GameOverAsksANameSavesTheTableAndTheBestShowsAtTheNextStart()
    {
        // An empty table, so the first finished game takes slot 1.
        PlayerPrefs.DeleteAll();
        Scene s = Start(1);
        SolveAndNext(s);
        int score = CS_StartHM.gPlayerScoreHM;
        // Ten letters outside the word, ten misses, end the round.
        foreach (char c in "abcdefghijklmnopqrstuvwxyz".Where(c => !CS_StartHM.StringVariables.Contains(c)).Take(10))
            s.Do("click key_" + c);
        Assert.Equal(24, globalCS.PanelState);
        Assert.Contains("shown: NamePanel", s.Show());

        s.Do("type Ann");
        string screen = s.Do("press SubmitButton");
        Assert.StartsWith("PanelState 23; shown: GameOverPanel", screen);
        Assert.Equal("Ann", PlayerPrefs.GetString("DORVITEC_Name1HM"));
        Assert.Equal(score, PlayerPrefs.GetInt("DORVITEC_BestScore1HM"));

        // Next start: the saved best is the hi-score; time out with an empty name.
        s = Scene.Load("hangman", 2);
        // The best score is padded to three digits, so 7 shows as 007.
        Assert.Contains($"HI-SCORE : {score:000}", s.Show());
        s.Do("press StartButton");
        SolveAndNext(s);
        // Waiting past the 120-second clock ends the game by time.
        s.Do("wait 121");
        Assert.Equal(24, globalCS.PanelState);
        s.Do("type");
        s.Do("press SubmitButton");
        // Either slot is accepted, as the new score may rank above or below the saved one.
        Assert.Contains("Bubbaloo", new[] { PlayerPrefs.GetString("DORVITEC_Name1HM"), PlayerPrefs.GetString("DORVITEC_Name2HM") });

        // Without a place in the table the game is simply over.
        s = Start(3);
        s.Do("wait 121");
        Assert.Equal(23, globalCS.PanelState);
    }

    /// <summary>
    /// Inside this class the name Object calls this method, not UnityEngine.Object.
    /// </summary>
    static GameObject Object(string name) => Engine.Find(name);
}
