/*
 * Plays level one with held arrow keys and staged ghost touches to check movement, pellet scoring
 * and the loss of lives. Level(1) clears power pellet time and runs past the intro, so each test
 * starts with the player free to move from its starting cell. The player moves one cell at a time
 * over several frames, which is why checks come after runs of three or four frames.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Play;

public class PlayerTests
{
    [Fact]
    public void AHeldArrowMovesOneCellAtATimeAndAWallRefuses()
    {
        Level(1);
        var player = Find<PackmanMove>().gameObject;
        var animator = player.GetComponent<Animator>();

        Run(4, KeyCode.UpArrow);
        Assert.Equal(new Vector2(12, -19), At(player));

        // One frame of the key is enough to set the facing, and the move finishes over the next
        // three frames without it.
        Run(1, KeyCode.LeftArrow);
        Assert.Equal(-1f, animator.GetFloat("DirX"));
        Run(3);
        Assert.Equal(new Vector2(11, -19), At(player));
        Assert.Equal(0f, animator.GetFloat("DirX"));

        Run(1, KeyCode.UpArrow);
        Assert.Equal(1f, animator.GetFloat("DirY"));
        Run(3);
        Assert.Equal(new Vector2(11, -18), At(player));
    }

    [Fact]
    public void EatingAPelletScoresAndCountsAndChomps()
    {
        Level(1);
        Score.score = 0;
        // Both level counters go up on every pellet, whichever level is loaded.
        Manager.nextLevel = Managerlvl2.nextLevel2 = 0;
        var pellet = All<Food>().Find(f => At(f.gameObject) == new Vector2(11, -19)).gameObject;
        var chomp = pellet.GetComponent<Food>().audios;

        Run(3, KeyCode.LeftArrow);
        Assert.Equal(10, Score.score);
        Assert.False(Live(pellet));
        Assert.Equal(1, Manager.nextLevel);
        Assert.Equal(1, Managerlvl2.nextLevel2);
        Assert.Equal("Score: 10", Find<Score>().GetComponent<Text>().text);
        Assert.True(chomp.isPlaying);

        // The next pellet, three frames on, does not restart the 0.3 s chomp.
        Run(3, KeyCode.LeftArrow);
        Assert.Equal(20, Score.score);
        Run(14);
        Assert.False(chomp.isPlaying);

        // Scoring depends on the eater's object name, so after the rename the next pellet adds
        // nothing.
        Find<PackmanMove>().gameObject.name = "player";
        Run(3, KeyCode.LeftArrow);
        Assert.Equal(20, Score.score);
    }

    [Fact]
    public void TouchingAGhostCostsALifeAndTheThirdEndsTheGame()
    {
        Level(1);
        var ghosts = All<OnTrigger>();
        var touch = ghosts[0];

        Touch(touch.gameObject, touch.pacman0);
        Assert.Equal(3, Manager.lives);
        Assert.True(touch.pacDeath.isPlaying);
        Assert.Contains("Death", touch.pacman0.GetComponent<Animator>().triggers);
        Assert.False(Live(touch.stuff1));
        // The old body is removed between 49 and 51 frames after the touch.
        Run(49);
        Assert.True(Live(touch.pacman0));
        Run(2);
        Assert.False(Live(touch.pacman0));
        Run(50);
        Assert.True(touch.pacman1.activeSelf);
        Assert.Equal(new Vector2(12, -19), At(touch.pacman1));

        // A ghost without its tag does not cost a life.
        ghosts[1].gameObject.tag = "Untagged";
        Touch(ghosts[1].gameObject, touch.pacman1);
        Assert.Equal(3, Manager.lives);

        Touch(ghosts[2].gameObject, touch.pacman1);
        Run(100);
        Score.score = 70;
        Touch(ghosts[3].gameObject, touch.pacman2);
        Assert.Equal(1, Manager.lives);
        Assert.True(touch.stuff3.activeSelf);
        Run(150);
        Assert.Equal("Menu", SceneManager.activeSceneName);
        Assert.Equal("Score: 70", Find<ButtonManager>().text.text);
    }
}
