/*
 * Checks the main scene and LIGHTS by driving Input axes, Engine time and Play's trigger entries
 * and key presses, then reading the components named in the scene. A shared walking test covers
 * both player scripts, whose moveSpeed sets the expected velocity. Tests built on
 * Game.EnterMainScene check what the entry count controls: the counter text, the one-time intro,
 * the picture board and the barrier. Each painting test runs AskAfterViewing: viewing the image,
 * or walking away from it, brings up a question whose Yes button loads another scene.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MainSceneTests
{
    [Theory]
    [InlineData("SampleScene")]
    [InlineData("LIGHTS")]
    public void ArrowsWalkAlongTheLargerAxisWithFootsteps(string scene)
    {
        Game.Load(scene);
        Rigidbody2D body = Play.Find<Rigidbody2D>("Player");
        Animator animator = Play.Find<Animator>("Player");
        // The expected speed is moveSpeed times one step, so moveSpeed 5 with a step of 0.02 would
        // expect 0.1 on the chosen axis.
        float step = (scene == "LIGHTS" ? Play.Find<Hoja>("Player").moveSpeed : Play.Find<WALK>("Player").moveSpeed) * Engine.step;

        // Update reads the axes; the next frame's FixedUpdate sets the velocity.
        Input.SetAxis("Horizontal", 1f);
        // Vertical at 0.5 is smaller than horizontal at 1, so only x moves, while the animator's Y
        // still records the raw 0.5.
        Input.SetAxis("Vertical", 0.5f);
        Engine.Run(2 * Engine.step);
        Assert.Equal(step, body.velocity.x, 3);
        Assert.Equal(0f, body.velocity.y);
        Assert.True(animator.GetBool("IsMoving"));
        Assert.Equal(0.5f, animator.GetFloat("Y"));
        Assert.True(Play.Find<AudioSource>("Player").isPlaying);

        // With both axes at magnitude 0.5, the walk goes vertical, so a tie goes to the Vertical
        // axis.
        Input.SetAxis("Horizontal", -0.5f);
        Engine.Run(2 * Engine.step);
        Assert.Equal(0f, body.velocity.x);
        Assert.Equal(step, body.velocity.y, 3);

        // With both axes released, velocity, the IsMoving flag and the footsteps all stop.
        Input.SetAxis("Horizontal", 0f);
        Input.SetAxis("Vertical", 0f);
        Engine.Run(2 * Engine.step);
        Assert.Equal(0f, body.velocity.y);
        Assert.False(animator.GetBool("IsMoving"));
        Assert.False(Play.Find<AudioSource>("Player").isPlaying);
    }

    [Fact]
    public void CameraMovesPartOfTheWayToThePlayerAndKeepsItsDepth()
    {
        Game.Load("SampleScene");
        Transform camera = GameObject.Find("Camera").transform;
        // The camera starts with x and y at zero, so after one frame it should have covered the
        // fraction smoothing × step of the way to the player.
        Play.Find<Transform>("Player").position = new Vector3(10f, -20f, 0f);

        Engine.Frame();

        // With part at 0.1, the camera would land at (1, -2) and keep its z of -10.
        float part = Play.Find<CameraFollow>("Camera").smoothing * Engine.step;
        Assert.Equal(10f * part, camera.position.x, 3);
        Assert.Equal(-20f * part, camera.position.y, 3);
        Assert.Equal(-10f, camera.position.z);
    }

    [Fact]
    public void EachEntryOfTheMainSceneIsCounted()
    {
        // Both entries in this fresh run are counted, starting from the zero that EnterMainScene
        // sets.
        Game.EnterMainScene(2);

        Assert.Equal("Main scene entered: 2 times.", Play.Find<score>("Score").counterText.text);
    }

    [Fact]
    public void IntroShowsWithItsSoundForFiveSecondsOnTheFirstEntryOnly()
    {
        Game.EnterMainScene(1);
        SceneCountManager intro = Play.Find<SceneCountManager>("Intro");
        Assert.True(intro.textObject.activeSelf);
        Assert.True(intro.audioSource.isPlaying);
        // The intro lasts just under five seconds before hiding at the next check.
        Engine.Run(4.9f);
        Assert.True(intro.textObject.activeSelf);
        Engine.Run(0.2f);
        Assert.False(intro.textObject.activeSelf);

        // A second entry in the same run hides both the text and the whole Intro object after the
        // first frame.
        Game.Load("SampleScene");
        intro = Play.Find<SceneCountManager>("Intro");
        Engine.Frame();
        Assert.False(intro.textObject.activeSelf);
        Assert.False(intro.gameObject.activeSelf);
    }

    [Theory]
    [InlineData(1, 0)]
    [InlineData(4, 1)]
    [InlineData(6, 2)]
    [InlineData(8, 3)]
    [InlineData(5, -1)]
    [InlineData(7, -1)]
    public void PictureBoardShowsThePictureForTheEntryCount(int entries, int picture)
    {
        // Entries 1, 4, 6 and 8 show pictures 0 to 3, while 5 and 7 show none. A picture of -1
        // makes the expected pattern all false.
        Game.EnterMainScene(entries);
        ImageManager board = Play.Find<ImageManager>("PictureBoard");
        Assert.False(board.imageContainer.activeSelf);

        Play.Enter("PictureBoard");
        Assert.True(board.imageContainer.activeSelf);
        // Compares all four images' active flags in order against a pattern that is true only at
        // index picture.
        Assert.Equal(Enumerable.Range(0, 4).Select(i => i == picture), board.images.Select(image => image.activeSelf));
        Play.Leave("PictureBoard");
        Assert.False(board.imageContainer.activeSelf);
    }

    [Fact]
    public void BarrierStaysOnUntilTheEighthEntry()
    {
        // After seven entries the barrier's collider still blocks, and the eighth entry turns it
        // off one frame after loading.
        Game.EnterMainScene(7);
        Assert.True(Play.Find<BoxCollider2D>("Barrier").enabled);

        Game.Load("SampleScene");
        Engine.Frame();
        Assert.False(Play.Find<BoxCollider2D>("Barrier").enabled);
    }

    [Fact]
    public void FlowerPaintingAsksAfterItsImageAndYesGoesToFlowers()
    {
        Game.Load("SampleScene");
        CollidingObject painting = Play.Find<CollidingObject>("FlowerPainting");
        AskAfterViewing("FlowerPainting", painting.higherQualityImageCanvas, painting.questionCanvas, "FLOWERS");
    }

    [Fact]
    public void LightPaintingAsksAfterItsImageAndYesGoesToLights()
    {
        Game.Load("SampleScene");
        LightColliding painting = Play.Find<LightColliding>("LightPainting");
        AskAfterViewing("LightPainting", painting.higherQualityImageCanvasObject, painting.questionCanvasObject, "LIGHTS");
    }

    [Fact]
    public void VasePaintingAsksAfterItsImageAndYesGoesToVase()
    {
        Game.Load("SampleScene");
        VaseColliding painting = Play.Find<VaseColliding>("VasePainting");
        AskAfterViewing("VasePainting", painting.higherQualityImageCanvasObject, painting.questionCanvasObject, "VASE");
    }

    [Fact]
    public void PaintingOpensNothingOutOfRangeAndAsksNothingUnopened()
    {
        Game.Load("SampleScene");
        CollidingObject painting = Play.Find<CollidingObject>("FlowerPainting");

        // Space pressed outside the painting's trigger opens nothing.
        Play.Press(KeyCode.Space);
        Assert.False(painting.higherQualityImageCanvas.activeSelf);
        Play.Enter("FlowerPainting");
        // Walking through without opening the image does not bring up the question.
        Play.Leave("FlowerPainting");
        Engine.Frame();
        Assert.False(painting.questionCanvas.activeSelf);
    }

    /// <summary>
    /// Space opens and closes the image and No hides the question; the image opened again and
    /// left by walking away asks again, and Yes, clicked on the question's canvas, loads the scene.
    /// </summary>
    static void AskAfterViewing(string painting, GameObject image, GameObject question, string scene)
    {
        Play.Enter(painting);
        Play.Press(KeyCode.Space);
        Assert.True(image.activeSelf);
        Assert.False(question.activeSelf);
        Play.Press(KeyCode.Space);
        Assert.False(image.activeSelf);
        Assert.True(question.activeSelf);
        // SendMessage calls the named handler on the question object's components, as its button
        // would.
        question.SendMessage("OnNoButtonClick", null);
        Assert.False(question.activeSelf);

        Play.Press(KeyCode.Space);
        Play.Leave(painting);
        Assert.False(image.activeSelf);
        // The question appears one frame after the player leaves, not at the exit itself.
        Engine.Frame();
        Assert.True(question.activeSelf);
        question.SendMessage("OnYesButtonClick", null);
        Engine.Frame();
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
    }
}
