using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The hangman scene: the word row, 26 letter keys (key_a .. key_z), the clue button,
/// ten hanging spots, the timer, the bonus chest, the score texts and panels 20, 23 and 24.
/// Buttons: StartButton, NextButton, ClueButton, SubmitButton.</summary>
public class HangmanScene : Scene
{
    protected override void Build()
    {
        // The timer and the Next button come before CS_StartHM, so they see state -4 of a new word.
        GameObject timer = Obj("TimeBar", -6, 4.5f);
        Add<CS_TimeCounterScript>(timer);
        bars.Add(Add<Image>(timer));
        Add<CS_UiTimeScript>(timer, ("content", timer.GetComponent<Image>()));
        GameObject next = Obj("NextButton", 6, -4.5f);
        Add<Animator>(next);
        Add<CS_HMnextButton>(next);

        // blanks: 0..25 the hidden letter tiles a..z, 26 the slot, 28 the space.
        GameObject[] blanks = new GameObject[29];
        for (int i = 0; i < 26; i++)
        {
            char c = (char)('a' + i);
            blanks[i] = Prefab("tile_" + c);
            Add<SpriteRenderer>(blanks[i], ("color", new Color(1, 1, 1, 0)));
            Add<CS_LetScript>(blanks[i], ("LetterID", i));
            GameObject key = Obj("key_" + c, -5.4f + 0.9f * (i % 13), -3.3f - 0.9f * (i / 13));
            Add<SpriteRenderer>(key);
            Sounds(key, 1);
            Add<CS_CheckLetter>(key, ("cCheckID", c), ("LetterID", i));
        }
        blanks[26] = Prefab("slot");
        Add<CS_LetBlank>(blanks[26]);
        blanks[28] = Prefab("space");
        Add<CS_LetSpace>(blanks[28]);
        Add<CS_StartHM>(Obj("StartHM", 0, 0), ("blanks", blanks));

        GameObject manager = Obj("GameManager", 0, 0);
        Sounds(manager, 4);
        GameObject[] points = new[] { 3, 4, 5, 6, 7, 8, 9, 10, 20 }.Select(n => Prefab("points" + n)).ToArray();
        Add<CS_HMGameManager>(manager, ("wordEFX", Prefab("wordEFX")), ("weSP", Obj("wordSpot", 0, 1).transform), ("Points", points));

        GameObject heart = Obj("Heart", -7, 4.5f);
        Add<Animator>(heart);
        Sounds(heart, 1);
        Add<CS_UIHeartHM>(heart);

        GameObject clue = Obj("ClueText", 0, 2.5f);
        Add<Text>(clue);
        Add<Animator>(clue);
        Add<CS_ClueTextScript>(clue);
        GameObject clueButton = Obj("ClueButton", 7, 2.5f);
        Add<Image>(clueButton);
        Add<CS_ClueActvationScript>(clueButton);
        for (int i = 0; i < 5; i++)
        {
            GameObject marker = Obj("clueMarker" + i, 6 + 0.4f * i, 2);
            Add<Image>(marker, ("color", new Color(1, 1, 1, 0.25f)));
            Add<CS_MiniClueScript>(marker, ("miniClueId", i));
        }
        Add<CS_SpawnMinus10>(Obj("Minus10Spot", 7, 3), ("minus10", Prefab("minus10")));

        for (int i = 1; i <= 10; i++)
        {
            GameObject piece = Prefab("piece" + i);
            Add<CS_ResetDeadMan>(piece);
            Add<CS_hangSP1>(Obj("hangSpot" + i, 4, 1), ("deadMan", piece), ("deadManID", i));
        }

        GameObject chest = Obj("BonusChest", -7, -1);
        Add<Animator>(chest);
        Sounds(chest, 1);
        Add<CS_BonusChest>(chest, ("effect", Prefab("chestEffect")), ("bonus200", Prefab("bonus200")));
        GameObject words = Obj("WordCountBar", -6, 4);
        bars.Add(Add<Image>(words));
        Add<CS_UIWordCountScript>(words, ("content", words.GetComponent<Image>()));
        Label<CS_DisplayPlayerScoreHM>("PlayerScore");
        Label<CS_DisplayHighScoreHM>("HiScore");

        Panel<CS_PanelScript>("StartPanel", 2, ("Panelid", 20));
        GameObject namePanel = Panel<CS_PanelScript>("NamePanel", 2, ("Panelid", 24));
        Label<CS_ShowInputScoreHM>("InputScore", namePanel);
        GameObject field = Obj("NameField", 0, 0, namePanel);
        nameField = Add<Text>(field);
        Add<CS_GetUserName>(field, ("Username_field", nameField));
        Add<CS_HighScoreCheckerHM>(Obj("SubmitButton", 0, -1, namePanel));

        GameObject overPanel = Panel<CS_GameOverPanel>("GameOverPanel", 3, ("panelID", 23));
        Label<CS_TopScoreValueHM>("TopScore", overPanel);
        Label<CS_YourScoreValueHM>("YourScore", overPanel);
        Label<CS_TotalWordGuessValue>("WordsGuessed", overPanel);
        Label<CS_ShowBestScore1HM>("Best1", overPanel);
        Label<CS_ShowBestName1HM>("Name1", overPanel);
        Label<CS_ShowBestScore2HM>("Best2", overPanel);
        Label<CS_ShowBestName2HM>("Name2", overPanel);
        Label<CS_ShowBestScore3HM>("Best3", overPanel);
        Label<CS_ShowBestName3HM>("Name3", overPanel);
    }

    /// <summary>The word as the player sees it (lit letters, _ for hidden ones), the clue while
    /// shown, the keys used, misses, state, score and the hanging pieces.</summary>
    protected override IEnumerable<string> View()
    {
        List<GameObject> all = Engine.SceneObjects().ToList();
        string word = "";
        foreach (GameObject slot in all.Where(go => go.GetComponent<CS_LetBlank>() != null || go.GetComponent<CS_LetSpace>() != null)
                     .GroupBy(go => go.transform.position.x).Select(g => g.First()))
        {
            GameObject tile = all.FirstOrDefault(go => go.GetComponent<CS_LetScript>() != null && go.transform.position.x == slot.transform.position.x);
            if (slot.GetComponent<CS_LetSpace>() != null) word += ' ';
            else word += tile == null ? '?' : tile.GetComponent<SpriteRenderer>().color.a == 1f ? tile.name[5] : '_';
        }
        yield return "word: " + word;
        yield return $"clue: {(CS_StartHM.isClueActive ? CS_StartHM.gClue1 : "-")} (used {CS_StartHM.gClueUsed})";
        yield return "keys used: " + string.Concat(all.Where(go => go.GetComponent<CS_CheckLetter>() != null && go.GetComponent<SpriteRenderer>().color.a < 1f)
            .Select(go => go.name[4]));
        yield return $"misses {CS_StartHM.gMiss}, state {CS_StartHM.gHangmanState}, score {CS_StartHM.gPlayerScoreHM}";
        yield return "hanging: " + string.Join(", ", all.Where(go => go.GetComponent<CS_ResetDeadMan>() != null).Select(go => go.name.Replace("(Clone)", "")));
    }
}
