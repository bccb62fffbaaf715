/*
 * Fills each scene as it loads with plain objects and wires the game's scripts together through
 * their public fields. Build is attached to SceneManager.sceneLoaded, which fires at the end of a
 * frame after Engine.Clear. Every object made here therefore joins the new scene, and its scripts
 * get Start on the next Frame with their fields already set. One builder exists per scene name,
 * and the small helpers at the end make the shapes that recur.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Does the part of the game's Unity scenes: fills each loaded scene with its objects, plain and
/// with no art, and the scripts from src/ on them wired as their public fields ask.
/// </summary>
public static class Scenes
{
    public static void Build(Scene scene)
    {
        Debug.Log("Scene loaded: " + scene.name + " (build index " + scene.buildIndex + ")");
        // A name with no case, such as OVER, gets only the log line and an empty scene.
        switch (scene.name)
        {
            case "MENU":
                Menu();
                break;
            case "SampleScene":
                MainScene();
                break;
            case "FLOWERS":
                Flowers();
                break;
            case "LIGHTS":
                Lights();
                break;
            case "VASE":
                Vase();
                break;
        }
    }

    static void Menu()
    {
        GameObject menuObject = new GameObject("Menu");
        MENU menu = menuObject.AddComponent<MENU>();
        menu.mainMenuCanvas = new GameObject("MainMenuCanvas");
        // The instructions canvas starts inactive, so the host's printed activeSelf shows what
        // ShowInstructions changed.
        menu.instructionsCanvas = Hidden("InstructionsCanvas");
        // Both menu scripts are given the same two canvas objects, not copies.
        InstructionsMenu instructions = menuObject.AddComponent<InstructionsMenu>();
        instructions.mainMenuCanvas = menu.mainMenuCanvas;
        instructions.instructionsCanvas = menu.instructionsCanvas;
    }

    static void MainScene()
    {
        // Play.Enter and Play.Leave look up the collider on the object named "Player", so this
        // name must stay exact.
        GameObject player = Player();
        WALK walk = player.AddComponent<WALK>();
        walk.anim = player.GetComponent<Animator>();
        walk.moveSpeed = 250f;

        CameraFollow follow = new GameObject("Camera").AddComponent<CameraFollow>();
        follow.target = player.transform;
        follow.transform.position = new Vector3(0f, 0f, -10f);

        // Text gives a TextMeshProUGUI whose text starts as "", so anything printed later was set
        // by the score script.
        new GameObject("Score").AddComponent<score>().counterText = Text("CounterText");
        SceneCountManager intro = new GameObject("Intro").AddComponent<SceneCountManager>();
        intro.textObject = Text("IntroText").gameObject;
        intro.audioSource = intro.gameObject.AddComponent<AudioSource>();

        ImageManager board = new GameObject("PictureBoard").AddComponent<ImageManager>();
        board.imageContainer = new GameObject("PictureContainer");
        // All four pictures are created active; Hidden is not used here.
        board.images = new[] { new GameObject("Picture0"), new GameObject("Picture1"), new GameObject("Picture2"), new GameObject("Picture3") };

        GameObject barrier = new GameObject("Barrier");
        barrier.AddComponent<BoxCollider2D>();
        barrier.AddComponent<ColliderController>();

        CollidingObject flower = new GameObject("FlowerPainting").AddComponent<CollidingObject>();
        // Hidden objects are skipped by GameObject.Find, SendMessage and the frame's Start and
        // Update. The host therefore reaches them through these fields, and the handler on the
        // question canvas gets no Update until the canvas is activated.
        flower.higherQualityImageCanvas = Hidden("FlowerImage");
        flower.questionCanvas = Hidden("FlowerQuestion");
        flower.questionPanel = Hidden("FlowerQuestionPanel");
        // The handler gets the painting script back, so either side can reach the other.
        flower.questionCanvas.AddComponent<QuestionPanelHandler>().collidingObjectScript = flower;

        LightColliding light = new GameObject("LightPainting").AddComponent<LightColliding>();
        light.higherQualityImageCanvasObject = Hidden("LightImage");
        light.questionCanvasObject = Hidden("LightQuestion");
        light.questionPanelObject = Hidden("LightQuestionPanel");
        // The light painting follows the same pattern as the flower painting: its question script
        // sits on the hidden canvas and points back to the painting.
        light.questionCanvasObject.AddComponent<LightQuestion>().lightCollidingScript = light;

        VaseColliding vase = new GameObject("VasePainting").AddComponent<VaseColliding>();
        vase.higherQualityImageCanvasObject = Hidden("VaseImage");
        vase.questionCanvasObject = Hidden("VaseQuestion");
        vase.questionPanelObject = Hidden("VaseQuestionPanel");
        vase.questionCanvasObject.AddComponent<VaseQuestion>().vaseCollidingScript = vase;
    }

    static void Flowers()
    {
        // The same flowerwalk instance goes into QuestionTrigger.playerMovement, so the test sees
        // canMove on the walk that moves.
        flowerwalk walk = Player().AddComponent<flowerwalk>();

        GameObject rose = new GameObject("Rose");
        // Play.Enter sends OnTriggerEnter2D with the player's collider, and this box only marks
        // the rose as a trigger object.
        rose.AddComponent<BoxCollider2D>();
        QuestionTrigger question = rose.AddComponent<QuestionTrigger>();
        question.questionText = Text("QuestionText");
        question.messageText = Text("MessageText");
        // The button panel is created active, not through Hidden.
        question.buttonPanel = new GameObject("ButtonPanel");
        question.playerMovement = walk;

        win reward = new GameObject("Reward").AddComponent<win>();
        reward.textToDisplay = Text("RewardText");
        reward.canvasObject = new GameObject("RewardCanvas");
    }

    static void Lights()
    {
        GameObject player = Player();
        Hoja hoja = player.AddComponent<Hoja>();
        hoja.anim = player.GetComponent<Animator>();
        hoja.moveSpeed = 250f;

        new GameObject("LightCounter").AddComponent<LightCounterManager>();

        Lightswitch first = new GameObject("Switch1").AddComponent<Lightswitch>();
        first.lightObject = Light("Light1");
        // Each switch is given the Animator of its own light object, made by the Light helper.
        first.luc1Animator = first.lightObject.GetComponent<Animator>();
        // Only the first switch gets an AudioSource.
        first.audioSource = first.gameObject.AddComponent<AudioSource>();

        Lightswitch2 second = new GameObject("Switch2").AddComponent<Lightswitch2>();
        second.lightObject2 = Light("Light2");
        second.lightAnimator2 = second.lightObject2.GetComponent<Animator>();

        Lightswitch3 third = new GameObject("Switch3").AddComponent<Lightswitch3>();
        third.lightObject3 = Light("Light3");
        third.lightAnimator3 = third.lightObject3.GetComponent<Animator>();

        Lightswitch4 fourth = new GameObject("Switch4").AddComponent<Lightswitch4>();
        fourth.lightObject4 = Light("Light4");
        fourth.lightAnimator4 = fourth.lightObject4.GetComponent<Animator>();

        Lightswitch5 fifth = new GameObject("Switch5").AddComponent<Lightswitch5>();
        fifth.lightObject5 = Light("Light5");
        fifth.lightAnimator5 = fifth.lightObject5.GetComponent<Animator>();
    }

    static void Vase()
    {
        Player().AddComponent<walker>();

        GameObject shardsPanel = new GameObject("ShardsPanel");
        // Parenting the text under the panel lets the panel's activity decide whether the text is
        // active in the hierarchy.
        Text("ShardsText").transform.parent = shardsPanel.transform;
        new GameObject("Shards").AddComponent<crepinje>().textPanel = shardsPanel;

        mama mother = new GameObject("Mother").AddComponent<mama>();
        mother.panel = Hidden("MotherPanel");
        mother.panelText = Text("MotherText");
        // The text keeps activeSelf true but is inactive in the hierarchy until the hidden mother
        // panel is activated.
        mother.panelText.transform.parent = mother.panel.transform;

        new GameObject("MotherDoor").AddComponent<mami>().canvasPanel = Hidden("DoorPanel");
        // The ending object has no collider or fields; Play.Enter only sends it the trigger
        // message.
        new GameObject("Ending").AddComponent<SceneChangerTrigger>();
    }

    /// <summary>
    /// The player as every scene has it; each scene adds its own walking script.
    /// </summary>
    static GameObject Player()
    {
        // The tag is set so CompareTag("Player") succeeds, since a new object's tag defaults to
        // "Untagged".
        GameObject player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<BoxCollider2D>();
        player.AddComponent<Rigidbody2D>();
        // This is the only Animator on the player, so the walking scripts'
        // GetComponent<Animator>() returns it.
        player.AddComponent<Animator>();
        player.AddComponent<AudioSource>();
        return player;
    }

    static GameObject Hidden(string name)
    {
        GameObject gameObject = new GameObject(name);
        // Deactivating at creation happens before any coroutine exists, so no timer is removed.
        gameObject.SetActive(false);
        return gameObject;
    }

    static TextMeshProUGUI Text(string name)
    {
        return new GameObject(name).AddComponent<TextMeshProUGUI>();
    }

    static GameObject Light(string name)
    {
        GameObject light = new GameObject(name);
        // Each light carries its own Animator, which its switch script drives.
        light.AddComponent<Animator>();
        return light;
    }
}
