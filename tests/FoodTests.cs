using UnityEngine;
using Xunit;

// The scripts keep static state (the score, the level counters), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FoodTests
{
    [Fact]
    public void PacmanMeetingAPelletScoresTenAndDestroysIt()
    {
        var pellet = new GameObject("pellet");
        pellet.AddComponent<BoxCollider2D>().isTrigger = true;
        var food = pellet.AddComponent<Food>();
        food.audios = pellet.AddComponent<AudioSource>();
        var pacman = new GameObject("pacman");
        pacman.AddComponent<Rigidbody2D>();
        pacman.AddComponent<CircleCollider2D>();
        int before = Score.score;

        Engine.Frame();

        Assert.Equal(before + 10, Score.score);
        Assert.DoesNotContain(pellet, GameObject.all);
    }
}
