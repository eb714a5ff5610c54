/*
 * Checks the menu's three paths: starting level one, quitting, and showing the last score once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Play;

public class MenuTests
{
    [Fact]
    public void NewGameLoadsLevelOneWithReadyShown()
    {
        Load(0);
        Find<ButtonManager>().NewGame("Level1");
        Run(1);

        Assert.Equal("Level1", SceneManager.activeSceneName);
        Assert.True(Find<Manager>().text.activeSelf);
    }

    [Fact]
    public void ExitQuits()
    {
        Load(0);
        bool quit = false;
        void OnQuit() => quit = true;
        Application.quitting += OnQuit;
        Find<ButtonManager>().ExitGame();
        // Unsubscribed right after the call, so the handler does not outlive this test.
        Application.quitting -= OnQuit;

        Assert.True(quit);
    }

    [Fact]
    public void TheLastScoreIsShownOnceThenCleared()
    {
        Score.score = 70;
        Load(0);
        var menu = Find<ButtonManager>();
        Assert.True(menu.textas.activeSelf);
        Assert.Equal("Score: 70", menu.text.text);
        Assert.Equal(0, Score.score);

        // The first load reset Score.score to 0, so a second load has no score to show.
        Load(0);
        Assert.False(Find<ButtonManager>().textas.activeSelf);
    }
}
