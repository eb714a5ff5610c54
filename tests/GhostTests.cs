/*
 * xUnit tests that play Level 1 through the Play helpers. Power pellets turn the ghosts blue and
 * later back, eating a blue ghost scores and sends its eyes home, and a revived ghost changes its
 * movement pattern. A patrolling ghost shows its heading on the Animator. Ghost objects are
 * reached through ghostBirth's and foodTrigger's fields, which Scenes fills in the order normal,
 * frightened, eyes.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class GhostTests
{
    static GameObject Player => Find<PackmanMove>().gameObject;

    /// <summary>Eats a power pellet that has not been eaten yet.</summary>
    static foodTrigger EatPowerPellet()
    {
        // A power pellet whose box is still enabled counts as uneaten. First throws once all four
        // are gone.
        var power = All<foodTrigger>().First(f => f.GetComponent<BoxCollider2D>().enabled);
        Touch(power.gameObject, Player);
        return power;
    }

    [Fact]
    public void APowerPelletTurnsTheGhostsBlueForSevenSecondsAndASecondLengthensIt()
    {
        Level(1);
        var power = EatPowerPellet();
        var normal = new[] { power.fghostmain, power.fghostmain2, power.fghostmain3, power.fghostmain4 };
        var blue = new[] { power.fghostblue, power.fghostblue2, power.fghostblue3, power.fghostblue4 };
        Assert.All(normal, g => Assert.False(Shown(g) || g.GetComponent<CircleCollider2D>().enabled));
        Assert.All(blue, g => Assert.True(Shown(g) && g.GetComponent<CircleCollider2D>().enabled));
        Assert.False(power.mainSound.isPlaying);
        Assert.True(power.blueGhostChase.isPlaying);

        // The red ghost, eaten meanwhile, stays dead through the second power pellet.
        Touch(power.fghostblue, Player);
        // Ten frames of 0.02 s, 0.2 s, come before the second pellet.
        Run(10);
        EatPowerPellet();
        Assert.False(Shown(power.fghostblue));
        Assert.True(Shown(power.ghostdead1));

        // 400 frames is 8 s, past the first pellet's seven, so blue here shows the second pellet
        // lengthened it. The next 300 frames bring it to 14 s after the second.
        Run(400);
        Assert.True(Shown(power.fghostblue2));
        Run(300);
        Assert.True(Shown(power.fghostmain2) && power.fghostmain2.GetComponent<CircleCollider2D>().enabled);
        Assert.False(Shown(power.fghostblue2));
        Assert.True(power.mainSound.isPlaying);
    }

    [Fact]
    public void EatingABlueGhostScoresAndSendsItsEyesHome()
    {
        Level(1);
        var home = Find<ghostBirth>();
        var trio = new[] { home.red, home.red2, home.red3 };
        EatPowerPellet();
        int score = Score.score;

        // Touching the frightened object (index 1) is what eats a ghost.
        Touch(home.red2, Player);
        Assert.Equal(score + 200, Score.score);
        Assert.True(Shown(home.red3));
        Assert.False(Shown(home.red) || Shown(home.red2));
        Assert.All(trio, g => Assert.False(g.GetComponent<ghostMove>().enabled));
        Assert.All(trio, g => Assert.True(g.GetComponent<Respawn>().enabled));

        var before = trio.Select(g => Distance(g, home.gameObject)).ToArray();
        Run(20);
        // All three objects come 2 units nearer home in 20 frames, 0.1 a frame or 5 a second,
        // checked to 3 decimal places.
        for (int i = 0; i < 3; i++) Assert.Equal(before[i] - 2, Distance(trio[i], home.gameObject), 3);
    }

    [Theory]
    [InlineData("red")]
    [InlineData("purple")]
    public void AtHomeADeadGhostRevivesWithTheNextPatternAndPatrols(string colour)
    {
        Level(1);
        var home = Find<ghostBirth>();
        var trio = colour == "red" ? new[] { home.red, home.red2, home.red3 } : new[] { home.purple, home.purple2, home.purple3 };

        EatAndWaitForRevival(trio);
        Assert.True(trio[0].GetComponent<CircleCollider2D>().enabled);
        Assert.False(Shown(trio[2]));
        Assert.All(trio, g => Assert.True(g.GetComponent<ghostMove1>().enabled));
        Assert.All(trio, g => Assert.False(g.GetComponent<Respawn>().enabled));
        Run(20);
        // 20 frames after revival the ghost is more than 5 units from home, so it has left to
        // patrol.
        Assert.True(Distance(trio[0], home.gameObject) > 5);

        // The second revival moves on to ghostMove2: the pattern follows the colour's revival
        // count.
        EatAndWaitForRevival(trio);
        Assert.All(trio, g => Assert.True(g.GetComponent<ghostMove2>().enabled));
        Assert.All(trio, g => Assert.False(g.GetComponent<Respawn>().enabled));
        Vector2 next = trio[0].GetComponent<ghostMove2>().waypoints[1].position;
        // Samples 120 frames, 2.4 s, and expects the ghost on its pattern's second waypoint at one
        // of them.
        Assert.Contains(Enumerable.Range(0, 120).Select(_ => { Run(1); return At(trio[0]); }).ToList(), p => p == next);
    }

    /// <summary>Eats the ghost blue, then runs until its eyes reach home and it shows again.</summary>
    static void EatAndWaitForRevival(GameObject[] trio)
    {
        EatPowerPellet();
        Touch(trio[1], Player);
        // Waits up to 300 frames, 6 s, for the normal object to show again.
        for (int frame = 0; frame < 300 && !Shown(trio[0]); frame++) Run(1);
        Assert.True(Shown(trio[0]));
    }

    [Fact]
    public void EachColourCountsItsOwnRevivals()
    {
        Level(1);
        var home = Find<ghostBirth>();
        var dead = new[] { home.red3, home.blue3, home.yellow3, home.purple3 };
        var normal = new[] { home.red, home.blue, home.yellow, home.purple };
        for (int g = 0; g < 4; g++)
        {
            // The g-th colour touches home g + 1 times; its eyes are held still between touches.
            for (int touch = 1; touch <= g + 1; touch++)
            {
                // The eyes' movers are stopped so each touch is only the move onto home and off
                // again. Leaving for (0, 0) makes the next touch a new entry.
                foreach (var move in Movers(dead[g])) move.enabled = false;
                dead[g].transform.position = home.transform.position;
                Run(1);
                dead[g].transform.position = new Vector3(0, 0, 0);
                Run(1);
            }
            // After g + 1 touches, colour g must run Movers index g + 1: red ghostMove1, purple
            // ghostMove4.
            Assert.True(Movers(normal[g])[g + 1].enabled, $"ghost {g}");
        }
    }

    [Fact]
    public void AGhostPatrolsItsLoopAndShowsItsHeading()
    {
        Level(1);
        var red = Find<ghostBirth>().red;
        var corners = red.GetComponent<ghostMove>().waypoints.Select(w => (Vector2)w.position).ToArray();
        var animator = red.GetComponent<Animator>();
        var visited = new System.Collections.Generic.List<Vector2>();

        Run(1);
        // From its first corner (1, 1) red heads for (11, 1), so it moves right only.
        Assert.True(animator.GetFloat("DirX") > 0 && animator.GetFloat("DirY") == 0);
        for (int frame = 0; frame < 170; frame++)
        {
            Run(1);
            // A corner is recorded once on arrival, not again while the ghost stays on it.
            if (corners.Contains(At(red)) && (visited.Count == 0 || visited[^1] != At(red))) visited.Add(At(red));
            // The cell just below the second corner lies on the way down to the third, so the
            // heading there points down.
            if (At(red) == corners[1] + new Vector2(0, -1))
                Assert.True(animator.GetFloat("DirY") < 0 && animator.GetFloat("DirX") == 0);
        }
        Assert.Equal(new[] { corners[1], corners[2], corners[3], corners[0], corners[1] }, visited);

        // Revived, red heads another way than the others; each ghost shows its own heading.
        var home = Find<ghostBirth>();
        EatAndWaitForRevival(new[] { red, home.red2, home.red3 });
        var ghosts = new[] { red, home.blue, home.yellow, home.purple };
        Run(1);
        var from = ghosts.Select(At).ToArray();
        Run(1);
        for (int g = 0; g < 4; g++)
        {
            var heading = ghosts[g].GetComponent<Animator>();
            // The sign of each axis of the last frame's move must match the sign of that axis of
            // the Animator's heading.
            Assert.Equal(System.Math.Sign(At(ghosts[g]).x - from[g].x), System.Math.Sign(heading.GetFloat("DirX")));
            Assert.Equal(System.Math.Sign(At(ghosts[g]).y - from[g].y), System.Math.Sign(heading.GetFloat("DirY")));
        }
    }

    /// <summary>
    /// Index 0 is ghostMove and indexes 1 to 4 are ghostMove1 to ghostMove4, matching a revival
    /// count.
    /// </summary>
    static MonoBehaviour[] Movers(GameObject o) => new MonoBehaviour[]
    {
        o.GetComponent<ghostMove>(), o.GetComponent<ghostMove1>(), o.GetComponent<ghostMove2>(), o.GetComponent<ghostMove3>(), o.GetComponent<ghostMove4>(),
    };

    static float Distance(GameObject a, GameObject b)
    {
        // Distance uses only x and y.
        Vector2 d = At(a) - At(b);
        return (float)System.Math.Sqrt(d.x * d.x + d.y * d.y);
    }
}
