using System.Collections.Generic;
using UnityEngine;

/// <summary>The puzzle scene.</summary>
public class PuzzleScene : Scene
{
    protected override void Build()
    {
    }

    protected override IEnumerable<string> View()
    {
        yield break;
    }
}
