using System.Collections.Generic;
using UnityEngine;

/// <summary>The hangman scene.</summary>
public class HangmanScene : Scene
{
    protected override void Build()
    {
    }

    protected override IEnumerable<string> View()
    {
        yield break;
    }
}
