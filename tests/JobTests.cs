/*
 * Drives the example scene through Program's helpers with the stick axis set directly. It checks
 * that the level stays still until Start is sent, that the player reaches the right marker and
 * triggers GoForward once, and that a gauge scales only along Y.
 */
using UnityEngine;
using XboxCtrlrInput;
using Xunit;

public class JobTests
{
    [Fact]
    public void StickMovesPlayerInsideBoundsAndSetsScrollSpeedOnceStarted()
    {
        TopDownControler player = Program.BuildScene();
        Transform level = Scrolling.INSTANCE.transform;
        XCI.axes[(int)XboxAxis.LeftStickX] = 1.0f;
        Program.Frame(player);
        Assert.Equal(0.0f, player.transform.position.x);
        Assert.Equal(0.0f, level.position.x);

        Program.Send(Scrolling.INSTANCE, "Start");
        for (int frame = 0; frame < 200; frame++)
            Program.Frame(player);
        Assert.Equal(5.0f, player.transform.position.x, 2);
        Assert.Single(player.m_PlayerDisplayAnimator.triggers, "GoForward");
        float levelX = level.position.x;
        Program.Frame(player);
        // At full speed the level moves m_MaxSpeed × deltaTime, 5 × 0.02 = 0.1, further left in
        // one frame.
        Assert.Equal(levelX - Scrolling.INSTANCE.m_MaxSpeed * Time.deltaTime, level.position.x, 4);

        XCI.axes[(int)XboxAxis.LeftStickX] = 0.05f;
        Program.Frame(player);
        Assert.True(player.m_PlayerDisplayAnimator.bools["IsIdle"]);
    }

    [Fact]
    public void JaugeScalesAlongYOnly()
    {
        UpdateJauge jauge = new GameObject().AddComponent<UpdateJauge>();
        jauge.m_Jauge = new GameObject();
        jauge.SetJaugeScale(0.25f);
        Assert.Equal(new Vector3(1.0f, 0.25f, 1.0f), jauge.m_Jauge.transform.localScale);
    }
}
