/*
 * Drives the LIGHTS scene by its switches: Switch walks the player into a switch's trigger,
 * presses Space and walks out. The tests check each light's isLightOn flag, the switch sound, and
 * whether SampleScene loads five seconds after all five lights are on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LightTests
{
    [Fact]
    public void FiveLightsOnLoadTheMainSceneFiveSecondsLater()
    {
        Game.Load("LIGHTS");

        for (int i = 1; i <= 5; i++)
        {
            Switch(i);
            Assert.True(Play.Find<Animator>("Light" + i).GetBool("isLightOn"));
        }
        Assert.True(Play.Find<Lightswitch>("Switch1").audioSource.isPlaying);
        Game.LoadsFiveSecondsLater("SampleScene");
    }

    [Fact]
    public void SwitchingALightOffCountsDownSoFourOnNeverLoad()
    {
        Game.Load("LIGHTS");

        for (int i = 1; i <= 4; i++)
        {
            Switch(i);
        }
        // A second press turns light four off, so lighting it again still leaves only four lights
        // on.
        Switch(4);
        Assert.False(Play.Find<Animator>("Light4").GetBool("isLightOn"));
        Switch(4);
        Engine.Run(6f);
        Assert.Equal("LIGHTS", SceneManager.GetActiveScene().name);
    }

    static void Switch(int number)
    {
        Play.Enter("Switch" + number);
        Play.Press(KeyCode.Space);
        Play.Leave("Switch" + number);
    }
}
