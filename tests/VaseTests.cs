/*
 * Exercises the VASE scene: walking on the horizontal axis alone, a shards panel toggled by Space,
 * the mother's message and door panels, and an ending trigger that loads OVER after five seconds.
 * Movement is driven through Input axes and Engine time, triggers through Play.Enter and
 * Play.Leave, and buttons by calling their handlers.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class VaseTests
{
    [Fact]
    public void HorizontalAxisWalksAndTurnsThePlayer()
    {
        Game.Load("VASE");
        Rigidbody2D body = Play.Find<Rigidbody2D>("Player");
        Transform player = body.transform;
        // A preset downward velocity shows that walking sets only x, while y keeps its -2.
        body.velocity = new Vector2(0f, -2f);

        Input.SetAxis("Horizontal", -1f);
        Engine.Run(2 * Engine.step);
        // An axis value of -1 gives -3 and 0.5 gives 1.5, so speed is three per unit of axis.
        // Facing left turns the player 180 degrees about y.
        Assert.Equal(-3f, body.velocity.x, 4);
        Assert.Equal(-2f, body.velocity.y);
        Assert.Equal(180f, player.rotation.eulerAngles.y);

        Input.SetAxis("Horizontal", 0.5f);
        Engine.Run(2 * Engine.step);
        Assert.Equal(1.5f, body.velocity.x, 4);
        Assert.Equal(0f, player.rotation.eulerAngles.y);
        Assert.Equal(1.5f, Play.Find<Animator>("Player").GetFloat("speed"), 4);
        Assert.True(Play.Find<AudioSource>("Player").isPlaying);

        Input.SetAxis("Horizontal", 0f);
        Engine.Frame();
        // At zero input the player keeps its last facing, and the footsteps stop.
        Assert.Equal(0f, player.rotation.eulerAngles.y);
        Assert.False(Play.Find<AudioSource>("Player").isPlaying);
    }

    [Fact]
    public void SpaceOpensAndClosesTheShardsTextOncePerEntry()
    {
        Game.Load("VASE");
        Engine.Frame();
        GameObject panel = Play.Find<crepinje>("Shards").textPanel;
        Assert.False(panel.activeSelf);

        Play.Enter("Shards");
        Play.Press(KeyCode.Space);
        Assert.True(panel.activeSelf);
        Play.Press(KeyCode.Space);
        Assert.False(panel.activeSelf);
        // A third press does nothing, because the panel opens once per entry and a new entry
        // allows it again.
        Play.Press(KeyCode.Space);
        Assert.False(panel.activeSelf);

        Play.Leave("Shards");
        Play.Enter("Shards");
        Play.Press(KeyCode.Space);
        Assert.True(panel.activeSelf);
        Play.Leave("Shards");
        // Leaving the trigger also closes the open panel.
        Assert.False(panel.activeSelf);
    }

    [Fact]
    public void MothersMessageShowsOnStartUntilYes()
    {
        Game.Load("VASE");
        mama mother = Play.Find<mama>("Mother");
        // Hidden straight after loading, the panel shows once the first frame has run.
        Assert.False(mother.panel.activeSelf);

        Engine.Frame();
        Assert.True(mother.panel.activeSelf);
        mother.OnYesButtonClicked();
        Assert.False(mother.panel.activeSelf);
    }

    [Fact]
    public void MothersDoorShowsItsPanelAndGoesToTheMenuOnlyWithThePlayerInside()
    {
        Game.Load("VASE");
        mami door = Play.Find<mami>("MotherDoor");

        // Pressed before the player ever enters, and again after leaving, the button loads
        // nothing.
        door.OnButtonPressed();
        Play.Enter("MotherDoor");
        Assert.True(door.canvasPanel.activeSelf);
        Play.Leave("MotherDoor");
        Assert.False(door.canvasPanel.activeSelf);
        door.OnButtonPressed();
        Engine.Frame();
        Assert.Equal("VASE", SceneManager.GetActiveScene().name);

        Play.Enter("MotherDoor");
        door.OnButtonPressed();
        Engine.Frame();
        Assert.Equal("MENU", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void EndingLoadsOverFiveSecondsAfterTheEntry()
    {
        Game.Load("VASE");

        Play.Enter("Ending");
        Game.LoadsFiveSecondsLater("OVER");
    }
}
