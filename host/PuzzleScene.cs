using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The puzzle scene: 40 pieces whose places form an 8 x 5 board, the mode and time
/// texts, the result panels and the best-times table.</summary>
public class PuzzleScene : Scene
{
    readonly List<GameObject> pieces = new List<GameObject>();
    readonly List<GameObject> places = new List<GameObject>();

    protected override void Build()
    {
        // First, so its Start (state -1, the clocks, the best times) runs before the others'.
        Add<CS_StartPuzzleScript>(Obj("PuzzleStart", 0, 0), ("timeAllowed", 60f));

        GameObject magic = Effect(Prefab("MagicEffect"));
        GameObject effectPoint = Obj("EffectPoint", 0, 3.5f);
        GameObject manager = Obj("PuzzleManager", 0, 0);
        Sounds(manager, 3);
        Add<CS_PuzzleManager>(manager, ("magicEFX", magic), ("magicSP", effectPoint.transform),
            ("clockEFX", Prefab("ClockEffect")), ("clockSP", effectPoint.transform));
        Add<CS_PuzzleTimeCounterScript>(Obj("TimeCounter", 0, 0));

        // Fallen pieces land on the floor; a piece dropped outside its place goes to a return point.
        Add<BoxCollider2D>(Obj("Floor", 0, -4.5f), ("size", new Vector2(18, 1)));
        GameObject returnLeft = Obj("ReturnLeft", -6, -2), returnRight = Obj("ReturnRight", 6, -2);
        for (int i = 0; i < 40; i++)
        {
            // Unparented, so a place's local position is its world position, as the mover reads it.
            GameObject place = Obj("place" + (i + 1), -3.5f + i % 8, 2.5f - i / 8);
            GameObject piece = Obj("piece" + (i + 1), place.transform.position.x, place.transform.position.y);
            Add<SpriteRenderer>(piece);
            // Kinematic from the start, as the mover's Start leaves it before Unity's first physics step.
            Add<Rigidbody2D>(piece, ("isKinematic", true));
            Add<BoxCollider2D>(piece);
            Sounds(piece, 3);
            Add<CS_NewPuzzleMover>(piece, ("returnPoint1", returnLeft.transform), ("returnPoint2", returnRight.transform),
                ("finalPoint", place.transform), ("detector", place));
            places.Add(place);
            pieces.Add(piece);
        }

        GameObject circle = Obj("Circle", -7, 3.5f);
        Add<CS_CircleShifter>(circle, ("leftValue", -0.5f), ("rightValue", 0.5f));
        Transform circleRight = Obj("CircleRight", 7, 3.5f).transform;
        Add<CS_MovingCircle>(circle, ("pos1", Obj("CircleLeft", -7, 3.5f).transform), ("pos2", circleRight),
            ("startPos", circleRight), ("speed", 0.05f));

        GameObject puff = Effect(Prefab("Puff"));
        GameObject hint = Prefab("HintCard");
        Sounds(hint, 2);
        Add<CS_HintHolder>(hint, ("puffEFX", puff));
        Add<CS_PuzzleHint>(Obj("Hint", 0, 3.5f), ("hint", hint));

        Label<CS_DisplayModeType>("ModeType");
        Label<CS_M1YourTimeScript>("YourTime");
        Label<CS_Mode2TimeAllow>("TimeAllowed");
        Label<CS_MeasureMid>("HalfTime");
        Label<CS_Mode2Result>("Result");
        Label<CS_DisplayFastestTime>("FastestTime");
        Label<CS_FastestTimeScript>("BestTime");
        Label<CS_ShowFastestTime1>("Best1Time");
        Label<CS_ShowBestName1P>("Best1Name");
        Label<CS_ShowBestName2P>("Best2Name");
        Label<CS_ShowBestName3P>("Best3Name");
        GameObject bar = Obj("TimeBar", 0, 0);
        bars.Add(Add<Image>(bar));
        Add<CS_Mode2TimeScript>(bar, ("content", bars[0]));

        Panel<CS_PanelMode1>("QuickDrawPanel", 0);
        Panel<CS_PanelMode2>("TimeBlitzPanel", 0);
        string[] panels = { "FreePlayPanel", "ResultPanel", "NamePanel", "BestTimesPanel" };
        for (int i = 0; i < panels.Length; i++) Panel<CS_PanelScript>(panels[i], 2, ("Panelid", 33 + i));

        GameObject name = Obj("NameField", 0, 0);
        nameField = Add<Text>(name);
        Add<CS_GetUserName>(name, ("Username_field", nameField));
        Add<CS_BestTimeChecker>(name);

        GameObject pause = Obj("PauseButton", 0, 0);
        Add<Image>(pause);
        Add<CS_ToggleUISprite>(pause, ("Pause", new Sprite { name = "Pause" }), ("Resume", new Sprite { name = "Resume" }));
    }

    protected override IEnumerable<string> View()
    {
        yield return Line($"state {CS_StartPuzzleScript.gPuzzleState}, mode {CS_StartPuzzleScript.gPuzzleMode}; your time {CS_StartPuzzleScript.pYourTime}, left {CS_StartPuzzleScript.pCurrentSec} of {CS_StartPuzzleScript.pTimeAllow}; hint {(CS_StartPuzzleScript.isPuzzleHintActive ? "on" : "off")}");
        // A locked piece sits on its place; the first piece elsewhere is the next to drag.
        int next = Enumerable.Range(0, 40).FirstOrDefault(i => pieces[i].transform.position != places[i].transform.position, -1);
        string drag = next < 0 ? "" : Line($"; next: drag piece{next + 1} {places[next].transform.position.x} {places[next].transform.position.y}");
        yield return $"pieces locked {CS_StartPuzzleScript.gCompletedPieceCount} of 40{drag}";
    }

    static string Line(System.FormattableString s) => s.ToString(CultureInfo.InvariantCulture);
}
