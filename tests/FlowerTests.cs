/*
 * Checks the FLOWERS scene's scripts under xUnit. Each fact loads the scene fresh, drives frames
 * and input through Engine, Input and Play, and then reads fields, animator bools and text.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class FlowerTests
{
    [Fact]
    public void LeftWalksDownLeftUntilTheWalkIsFrozen()
    {
        Game.Load("FLOWERS");
        flowerwalk walk = Play.Find<flowerwalk>("Player");
        Animator animator = Play.Find<Animator>("Player");
        // This is one frame's move along each axis on the diagonal. At a speed of 100, the
        // diagonal covers 100 × 0.02 = 2 per frame, which splits into 2/√2 ≈ 1.4142 on x and on y.
        float step = walk.speed * Engine.step / (float)Math.Sqrt(2);

        // The key is held before the frame so that frame's Update sees it.
        Input.SetKey(KeyCode.LeftArrow, true);
        Engine.Frame();
        Assert.Equal(-step, walk.transform.position.x, 4);
        Assert.Equal(-step, walk.transform.position.y, 4);
        Assert.True(animator.GetBool("IsWalking"));
        Assert.True(Play.Find<AudioSource>("Player").isPlaying);

        walk.canMove = false;
        Engine.Frame();
        // The key is released only after the frozen frame, so an unchanged x shows canMove stopped
        // the walk while the key was still down.
        Input.SetKey(KeyCode.LeftArrow, false);
        Assert.Equal(-step, walk.transform.position.x, 4);
        Assert.False(animator.GetBool("IsWalking"));
        Assert.False(Play.Find<AudioSource>("Player").isPlaying);
    }

    [Fact]
    public void RoseAsksOnEachEntryAndYesReloadsTheActiveSceneFiveSecondsLater()
    {
        Game.Load("FLOWERS");
        // One frame runs Start on every script before the first checks.
        Engine.Frame();
        QuestionTrigger rose = Play.Find<QuestionTrigger>("Rose");
        Assert.False(rose.buttonPanel.activeSelf);

        Play.Enter("Rose");
        Assert.Equal("Odtrgaj rožo?", rose.questionText.text);
        Assert.True(rose.buttonPanel.activeSelf);
        Assert.False(rose.playerMovement.canMove);
        rose.OnNoButtonClicked();
        Assert.False(rose.buttonPanel.activeSelf);
        Assert.True(rose.playerMovement.canMove);

        Play.Leave("Rose");
        // Leaving and entering again shows that the question comes back on each entry.
        Play.Enter("Rose");
        Assert.True(rose.buttonPanel.activeSelf);
        rose.OnYesButtonClicked();
        Assert.Equal("Zakaj kradeš? Poberi se!", rose.messageText.text);
        Assert.True(rose.messageText.gameObject.activeSelf);
        // 4.9 seconds of frames falls short of the five-second delay and 0.2 more passes it. The
        // reload clears the scene, so Find then returns a new QuestionTrigger.
        Engine.Run(4.9f);
        Assert.Same(rose, Play.Find<QuestionTrigger>("Rose"));
        Engine.Run(0.2f);
        Assert.NotSame(rose, Play.Find<QuestionTrigger>("Rose"));
        // Build index 1 is FLOWERS in the build order, so the active scene was reloaded.
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void RewardShowsWhileThePlayerIsInsideAndReturnsToTheMainScene()
    {
        Game.Load("FLOWERS");
        Engine.Frame();
        win reward = Play.Find<win>("Reward");
        Assert.False(reward.canvasObject.activeSelf);

        Play.Enter("Reward");
        Assert.Equal("Vidiš, splača se biti vljuden! Podarim ti košček sestavljanke.", reward.textToDisplay.text);
        Assert.True(reward.canvasObject.activeSelf);
        Play.Leave("Reward");
        // Leaving the reward sets its text back to the empty string.
        Assert.Equal("", reward.textToDisplay.text);
        Game.LoadsFiveSecondsLater("SampleScene");
    }
}
