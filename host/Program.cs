using System;
using UnityEngine;
using UnityEngine.SceneManagement;

// Starts the game as Unity's player would, at build index 0, and plays one route through every
// scene; the scripts' own log lines and each scene load are printed on the way.
SceneManager.sceneLoaded += Scenes.Build;
SceneManager.LoadScene(0);
Engine.Frame();

MENU menu = Play.Find<MENU>("Menu");
menu.ShowInstructions();
Console.WriteLine("Instructions shown: " + menu.instructionsCanvas.activeSelf);
menu.HideInstructions();
menu.PlayGame();
Engine.Frame();

// Entry 1 of the main scene: the intro and the counter show.
Engine.Frame();
Console.WriteLine(Play.Find<score>("Score").counterText.text);
Console.WriteLine("Intro shown: " + Play.Find<SceneCountManager>("Intro").textObject.activeSelf);
Play.Enter("PictureBoard");
Console.WriteLine("Picture 0 shown: " + Play.Find<ImageManager>("PictureBoard").images[0].activeSelf);
Play.Leave("PictureBoard");
Play.Walk("Horizontal", 1f, 0.5f);
Play.Enter("FlowerPainting");
Play.Press(KeyCode.Space);
Play.Press(KeyCode.Space);
Engine.Frame();
GameObject flowerQuestion = Play.Find<CollidingObject>("FlowerPainting").questionCanvas;
flowerQuestion.GetComponent<QuestionPanelHandler>().OnNoButtonClick();
Play.Press(KeyCode.Space);
Play.Press(KeyCode.Space);
Engine.Frame();
flowerQuestion.GetComponent<QuestionPanelHandler>().OnYesButtonClick();
Engine.Frame();

// FLOWERS: down-left into the rose, No, then on into the reward.
Engine.Frame();
Input.SetKey(KeyCode.LeftArrow, true);
Engine.Run(1f);
Play.Enter("Rose");
Console.WriteLine(Play.Find<QuestionTrigger>("Rose").questionText.text);
Play.Find<QuestionTrigger>("Rose").OnNoButtonClicked();
Engine.Run(0.5f);
Play.Leave("Rose");
Engine.Run(1f);
Play.Enter("Reward");
Console.WriteLine(Play.Find<win>("Reward").textToDisplay.text);
Input.SetKey(KeyCode.LeftArrow, false);
Engine.Run(5.1f);

// Entry 2: the light painting, closed by walking away.
Engine.Frame();
Play.Enter("LightPainting");
Play.Press(KeyCode.Space);
Play.Leave("LightPainting");
Engine.Frame();
Play.Find<LightColliding>("LightPainting").questionCanvasObject.GetComponent<LightQuestion>().OnYesButtonClick();
Engine.Frame();

// LIGHTS: each of the five switches in turn.
Engine.Frame();
for (int i = 1; i <= 5; i++)
{
    Play.Walk("Horizontal", 1f, 0.3f);
    Play.Enter("Switch" + i);
    Play.Press(KeyCode.Space);
    Play.Leave("Switch" + i);
}
Engine.Run(5.1f);

// Entry 3: the vase painting.
Engine.Frame();
Play.Enter("VasePainting");
Play.Press(KeyCode.Space);
Play.Press(KeyCode.Space);
Engine.Frame();
Play.Find<VaseColliding>("VasePainting").questionCanvasObject.GetComponent<VaseQuestion>().OnYesButtonClick();
Engine.Frame();

// VASE: the shards, mother's message and door, and the ending.
Engine.Frame();
Play.Walk("Horizontal", 1f, 0.5f);
Play.Enter("Shards");
Play.Press(KeyCode.Space);
Console.WriteLine("Shards text shown: " + Play.Find<crepinje>("Shards").textPanel.activeSelf);
Play.Press(KeyCode.Space);
Play.Leave("Shards");
Play.Find<mama>("Mother").OnYesButtonClicked();
Play.Walk("Horizontal", 1f, 0.5f);
Play.Enter("MotherDoor");
Console.WriteLine("Door panel shown: " + Play.Find<mami>("MotherDoor").canvasPanel.activeSelf);
Play.Leave("MotherDoor");
Console.WriteLine("Door panel shown: " + Play.Find<mami>("MotherDoor").canvasPanel.activeSelf);
Play.Walk("Horizontal", 1f, 0.5f);
Play.Enter("Ending");
Engine.Run(5.1f);
