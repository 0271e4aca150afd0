using System.Collections.Generic;
using UnityEngine;

/// <summary>The level scene.</summary>
public class LevelScene : Scene
{
    protected override void Build()
    {
    }

    protected override IEnumerable<string> View()
    {
        yield break;
    }
}
