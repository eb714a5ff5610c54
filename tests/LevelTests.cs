/*
 * Drives both levels through Play and checks their timing and what they carry over. Each test sets
 * Manager.lives or a pellet counter before loading, because the scene reads them while it runs.
 * Setting a counter to 326 makes the next pellet the 327th. Frame counts are chosen to stop just
 * short of a timed event and then cross it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Play;

public class LevelTests
{
    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    public void TheIntroFreezesPlayForFourSecondsThenStartsTheMusic(int scene)
    {
        Manager.lives = 4;
        Load(scene);
        var player = Find<PackmanMove>().gameObject;
        var ghost = Find<ghostMove>().gameObject;
        Vector2 playerStart = At(player), ghostStart = At(ghost);
        var music = Find<foodTrigger>().mainSound;

        // 195 frames stays inside the intro, so even with an arrow held both sprites must stay
        // where they started.
        Run(195, KeyCode.LeftArrow);
        Assert.Equal(playerStart, At(player));
        Assert.Equal(ghostStart, At(ghost));
        Assert.True(GameObject.all.Find(o => o.name == "READY!").activeSelf);
        Assert.False(music.isPlaying);

        // Ten more frames cross the end of the intro.
        Run(10, KeyCode.LeftArrow);
        Assert.False(GameObject.all.Find(o => o.name == "READY!").activeSelf);
        Assert.True(music.isPlaying);
        Assert.Equal(1f, Time.timeScale);
        Assert.NotEqual(playerStart, At(player));
    }

    [Fact]
    public void The327thPelletOfLevelOneLoadsLevelTwo()
    {
        Level(1);
        Manager.nextLevel = 326;
        Run(3, KeyCode.LeftArrow);

        Assert.Equal("Level2", SceneManager.activeSceneName);
    }

    [Fact]
    public void LevelTwoGoesOnFromTheLivesCarriedOver()
    {
        Manager.lives = 2;
        Level(2);
        var level = Find<Managerlvl2>();
        Assert.True(level.pacman2.activeSelf);
        Assert.All(new[] { level.pacman0, level.pacman1, level.life1, level.life2 }, o => Assert.False(Live(o)));

        // With three lives carried over, only the first icon and body are removed.
        Manager.lives = 3;
        Level(2);
        level = Find<Managerlvl2>();
        Assert.False(Live(level.pacman0) || Live(level.life1));
        Assert.True(level.pacman1.activeSelf && Live(level.life2));

        // The touch takes the count from the carried 3 down to 2.
        Touch(Find<OnTrigger2>().gameObject, level.pacman1);
        Assert.Equal(2, Managerlvl2.lives2);
        Assert.Contains("Death", level.pacman1.GetComponent<Animator>().triggers);
        Run(100);
        Assert.False(Live(level.pacman1) || Live(level.life2));
        Assert.True(level.pacman2.activeSelf);
    }

    [Fact]
    public void The327thPelletOfLevelTwoWinsAndGoesBackToTheMenu()
    {
        Manager.lives = 4;
        Level(2);
        var level = Find<Managerlvl2>();
        Managerlvl2.nextLevel2 = 326;
        Run(3, KeyCode.LeftArrow);

        Assert.True(level.youWon.activeSelf);
        Assert.False(level.mainAudio.isPlaying);
        // The return to the menu falls between 145 and 150 frames after the win.
        Run(145);
        Assert.Equal("Level2", SceneManager.activeSceneName);
        Run(5);
        Assert.Equal("Menu", SceneManager.activeSceneName);
    }
}
