/*
 * Builds the game's scenes in code and registers them in build order: Menu is 0, Level1 is 1 and
 * Level2 is 2. Level scans the maze grid to place walls, pellets, power pellets, the ghost home
 * and Pac-Man's start. It then makes three Pac-Man objects, two life markers and four ghosts of
 * three objects each, and hands these objects to the scripts on pellets, home and manager. The
 * scan must come first, because home and start are set there. All ghosts must exist before the
 * pellets and home are given their references.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The game's three scenes, built in code as the scene files would be: every public field that the
/// scripts read is set, as Unity's inspector does.
/// </summary>
public static class Scenes
{
    /// <summary>The cell at (column, row) stands at x = column, y = -row.</summary>
    public static readonly string[] maze =
    {
        "#########################",
        "#o.....................o#",
        "#.#.#.#.#.#.#.#.#.#.#.#.#",
        "#.......................#",
        "#.#.#.#.#.#.#.#.#.#.#.#.#",
        "#...........#...........#",
        "#.#.#.#.#.#.#.#.#.#.#.#.#",
        "#.......................#",
        "#.#.#.#.#.#.#.#.#.#.#.#.#",
        "#...........#...........#",
        "#.#.#.#.#.##H##.#.#.#.#.#",
        "#...........#...........#",
        "#.#.#.#.#.#.#.#.#.#.#.#.#",
        "#.......................#",
        "#.#.#.#.#.#.#.#.#.#.#.#.#",
        "#...........#...........#",
        "#.#.#.#.#.#.#.#.#.#.#.#.#",
        "#.......................#",
        "#.#.#.#.#.#.#.#.#.#.#.#.#",
        "#o..........C..........o#",
        "#########################",
    };

    /// <summary>Each ghost's colour and the corners of its loop, as (column, row).</summary>
    static readonly (string colour, int[] corners)[] ghosts =
    {
        ("red", new[] { 1, 1, 11, 1, 11, 9, 1, 9 }),
        ("blue", new[] { 13, 1, 23, 1, 23, 9, 13, 9 }),
        ("yellow", new[] { 1, 11, 11, 11, 11, 19, 1, 19 }),
        ("purple", new[] { 13, 11, 23, 11, 23, 19, 13, 19 }),
    };

    public static void Register()
    {
        // Order fixes the build index, and Program loads index 0, so Menu must stay first.
        SceneManager.AddScene("Menu", Menu);
        SceneManager.AddScene("Level1", () => Level(false));
        SceneManager.AddScene("Level2", () => Level(true));
    }

    static void Menu()
    {
        var menu = new GameObject("menu").AddComponent<ButtonManager>();
        // The last-score label starts inactive, and ButtonManager receives both the object and its
        // Text.
        menu.textas = new GameObject("last score");
        menu.text = menu.textas.AddComponent<Text>();
        menu.textas.SetActive(false);
    }

    static void Level(bool second)
    {
        // Lengths are the clips' seconds. Music loops, and each other sound is playing only for
        // its clip's length after Play.
        var music = Sound("music", 60, true);
        var chomp = Sound("chomp", 0.3f);
        var chase = Sound("chase", 7);
        var death = Sound("death", 1.5f);
        var ghostDeath = Sound("ghost death", 0.5f);
        var ready = Label("READY!", true);
        var gameOver = Label("GAME OVER", false);
        var youWon = Label("YOU WON!", false);
        // Its text is empty, so Print shows nothing for this label until Score writes to it.
        Label("", true).AddComponent<Score>();

        var powerPellets = new List<foodTrigger>();
        ghostBirth home = null;
        Vector3 start = default;
        // The maze needs one 'H' cell, since every ghost's Respawn reads home. With several, the
        // last one found wins.
        for (int row = 0; row < maze.Length; row++)
            for (int column = 0; column < maze[row].Length; column++)
            {
                switch (maze[row][column])
                {
                    case '#':
                        // Walls are solid boxes a whole cell in size. Pellets, power pellets and
                        // home are triggers instead.
                        Make("wall", column, -row).AddComponent<BoxCollider2D>();
                        break;
                    case '.':
                        var pellet = Make("pellet", column, -row);
                        // A 0.2 box against Pac-Man's 0.4 circle overlaps only when their centres
                        // are closer than 0.5 along an axis, about half a cell.
                        Trigger<BoxCollider2D>(pellet).size = new Vector2(0.2f, 0.2f);
                        var food = pellet.AddComponent<Food>();
                        food.audios = chomp;
                        food.otherclip = chomp.clip;
                        break;
                    case 'o':
                        var powerPellet = Make("power pellet", column, -row);
                        Trigger<BoxCollider2D>(powerPellet).size = new Vector2(0.2f, 0.2f);
                        var power = powerPellet.AddComponent<foodTrigger>();
                        power.mainSound = music;
                        power.blueGhostChase = chase;
                        power.otherclips = chase.clip;
                        // Kept until after the ghosts exist, since each power pellet needs all
                        // twelve ghost objects.
                        powerPellets.Add(power);
                        break;
                    case 'H':
                        var o = new GameObject("home");
                        o.transform.position = new Vector3(column, -row, 0);
                        // The home trigger keeps the default 1 × 1 box, so it covers its whole
                        // cell.
                        Trigger<BoxCollider2D>(o);
                        home = o.AddComponent<ghostBirth>();
                        break;
                    case 'C':
                        start = new Vector3(column, -row, 0);
                        break;
                }
            }

        // All three stand on the start cell, but only the first is active. The inactive ones are
        // passed to the ghosts' contact scripts and, in level 2, to the manager.
        var pacman = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            pacman[i] = Make("pacman", start.x, start.y);
            pacman[i].AddComponent<PackmanMove>();
            pacman[i].AddComponent<Rigidbody2D>();
            // The Rigidbody2D is what lets this circle raise trigger events with pellets, home and
            // ghosts.
            pacman[i].AddComponent<CircleCollider2D>().radius = 0.4f;
            pacman[i].AddComponent<Animator>();
            pacman[i].SetActive(i == 0);
        }
        // Row 21 is just below the maze, which is why Print adds a row.
        var life1 = Make("life", 1, -21);
        var life2 = Make("life", 2, -21);

        // Each ghost is three objects moving together: normal, blue (frightened) and dead (its eyes).
        var trio = new GameObject[4][];
        for (int g = 0; g < 4; g++)
        {
            var (colour, corners) = ghosts[g];
            // Corners hold (column, row) pairs, so eight numbers give four waypoints. For example,
            // red's second waypoint is (11, -1).
            var waypoints = new Transform[corners.Length / 2];
            for (int i = 0; i < waypoints.Length; i++)
            {
                waypoints[i] = new GameObject("waypoint").transform;
                waypoints[i].position = new Vector3(corners[2 * i], -corners[2 * i + 1], 0);
            }
            // The three objects of a ghost start on its first corner, in this index order: 0
            // normal, 1 frightened, 2 eyes. The pellets and home use the same order.
            trio[g] = new[] { Make(colour, corners[0], -corners[1]), Make("frightened", corners[0], -corners[1]), Make("eyes", corners[0], -corners[1]) };
            for (int k = 0; k < 3; k++)
            {
                var o = trio[g][k];
                // The normal object is tagged "enemy", the eyes carry the colour as their tag, and
                // the frightened object is Untagged.
                o.tag = k == 0 ? "enemy" : k == 2 ? colour : "Untagged";
                o.GetComponent<SpriteRenderer>().enabled = k == 0;
                var collider = Trigger<CircleCollider2D>(o);
                collider.radius = 0.4f;
                // The frightened object can't be touched until something enables its collider.
                collider.enabled = k != 1;
                o.AddComponent<Rigidbody2D>();
                o.AddComponent<Animator>();
                o.AddComponent<ghostAnim>();
                o.AddComponent<ghostMove>().waypoints = waypoints;
                // All five movers get the same waypoints. Only ghostMove runs at first, and
                // ghostMove1 to ghostMove4 wait disabled. Dynamic lets this one loop set the field
                // on four different types.
                foreach (var move in new MonoBehaviour[] { o.AddComponent<ghostMove1>(), o.AddComponent<ghostMove2>(), o.AddComponent<ghostMove3>(), o.AddComponent<ghostMove4>() })
                {
                    ((dynamic)move).waypoints = waypoints;
                    move.enabled = false;
                }
                // Every object gets a disabled Respawn aimed at the home cell.
                var respawn = o.AddComponent<Respawn>();
                respawn.waypoint = home.transform;
                respawn.enabled = false;
            }

            // Only the normal object gets the contact script: OnTrigger in level 1, OnTrigger2 in
            // level 2. Both receive the same fields.
            dynamic touch = second ? trio[g][0].AddComponent<OnTrigger2>() : trio[g][0].AddComponent<OnTrigger>();
            touch.pacDeath = death;
            touch.stuff1 = life1;
            touch.stuff2 = life2;
            touch.stuff3 = gameOver;
            touch.pacman0 = pacman[0];
            touch.pacman1 = pacman[1];
            touch.pacman2 = pacman[2];
            touch.Ghostred = trio[g][0];

            // The frightened object's GhostDestroy points at its normal and eyes siblings.
            var eat = trio[g][1].AddComponent<GhostDestroy>();
            eat.ghost1 = trio[g][0];
            eat.DeadGhost = trio[g][2];
            eat.ghostdeath = ghostDeath;
        }

        foreach (var power in powerPellets)
        {
            // Colours go red, blue, yellow, purple. A field without a number suffix belongs to
            // red.
            power.fghostmain = trio[0][0]; power.fghostmain2 = trio[1][0]; power.fghostmain3 = trio[2][0]; power.fghostmain4 = trio[3][0];
            power.fghostblue = trio[0][1]; power.fghostblue2 = trio[1][1]; power.fghostblue3 = trio[2][1]; power.fghostblue4 = trio[3][1];
            power.ghostdead1 = trio[0][2]; power.ghostdead2 = trio[1][2]; power.ghostdead3 = trio[2][2]; power.ghostdead4 = trio[3][2];
        }
        // Here the plain names are normal objects, suffix 2 frightened and suffix 3 eyes.
        home.red = trio[0][0]; home.blue = trio[1][0]; home.yellow = trio[2][0]; home.purple = trio[3][0];
        home.red2 = trio[0][1]; home.blue2 = trio[1][1]; home.yellow2 = trio[2][1]; home.purple2 = trio[3][1];
        home.red3 = trio[0][2]; home.blue3 = trio[1][2]; home.yellow3 = trio[2][2]; home.purple3 = trio[3][2];

        var manager = new GameObject("manager");
        // Manager gets only the label and the music, while Managerlvl2 also gets the lives, the
        // Pac-Man objects and the win label.
        dynamic level = second ? manager.AddComponent<Managerlvl2>() : manager.AddComponent<Manager>();
        level.text = ready;
        level.mainAudio = music;
        if (second)
        {
            level.life1 = life1;
            level.life2 = life2;
            level.pacman0 = pacman[0];
            level.pacman1 = pacman[1];
            level.pacman2 = pacman[2];
            level.youWon = youWon;
        }
    }

    /// <summary>An object that is drawn: it has a SpriteRenderer.</summary>
    static GameObject Make(string name, float x, float y)
    {
        var o = new GameObject(name);
        o.transform.position = new Vector3(x, y, 0);
        // Print draws an object only while this renderer is enabled.
        o.AddComponent<SpriteRenderer>();
        return o;
    }

    /// <summary>
    /// Adds a collider of type T as a trigger and returns it so the caller can size it.
    /// </summary>
    static T Trigger<T>(GameObject o) where T : Collider2D, new()
    {
        var collider = o.AddComponent<T>();
        collider.isTrigger = true;
        return collider;
    }

    static AudioSource Sound(string name, float length, bool loop = false)
    {
        // Each sound is its own object named after it, which is the name Print lists while it
        // plays.
        var source = new GameObject(name).AddComponent<AudioSource>();
        source.clip = new AudioClip { length = length };
        source.loop = loop;
        return source;
    }

    static GameObject Label(string text, bool active)
    {
        // The object is named after its text, and active decides whether the label shows from the
        // start.
        var o = new GameObject(text);
        o.AddComponent<Text>().text = text;
        o.SetActive(active);
        return o;
    }
}
