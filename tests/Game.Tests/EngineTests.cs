/*
 * Checks that the hangman countdown drops one second per second while the state is 0 and holds
 * once the state turns negative.
 */
using UnityEngine;
using Xunit;

public class EngineTests
{
    [Fact]
    public void HangmanTimerCountsDownWhilePlayingAndHoldsBelowZero()
    {
        Engine.Reset();
        new GameObject("timer").AddComponent<CS_TimeCounterScript>();
        CS_StartHM.gHangmanState = 0;
        CS_StartHM.hmMaxSec = 120;

        Engine.Run(3.1f);
        Assert.Equal(117, CS_StartHM.hmCurrentSec);

        CS_StartHM.gHangmanState = -1;
        Engine.Run(2f);
        Assert.Equal(117, CS_StartHM.hmCurrentSec);
        Assert.Equal(0, CS_TimeCounterScript.Outputsec);
    }
}
