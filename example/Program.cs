// The host's part, which Unity plays for a real build: registers the scenes, loads the menu, then
// reads commands from standard input, runs frames and prints the screen after each command.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Runs the game from a console: registers the scenes, loads build index 0 (the menu), then reads
// one command per line. Menu commands go to the ButtonManager, and key or wait commands hold an
// arrow key (or none) for N frames. The screen is printed after each valid command. Print lists
// the scene name, the sounds playing and every non-empty label, and in a level it draws each
// visible object as a character at its rounded position.
var keys = new Dictionary<string, KeyCode>
{
    ["up"] = KeyCode.UpArrow, ["down"] = KeyCode.DownArrow, ["left"] = KeyCode.LeftArrow, ["right"] = KeyCode.RightArrow,
};
var glyphs = new Dictionary<string, char>
{
    ["wall"] = '#', ["pellet"] = '.', ["power pellet"] = 'o', ["pacman"] = 'C', ["life"] = 'C',
    ["red"] = 'R', ["blue"] = 'B', ["yellow"] = 'Y', ["purple"] = 'P', ["frightened"] = 'f', ["eyes"] = 'e',
};

Scenes.Register();
// Application.Quit raises this event, so any call to it ends the process here.
Application.quitting += () => Environment.Exit(0);
SceneManager.LoadScene(0);
// LoadScene only marks the scene as pending, and Frame loads it at its end, so this frame is what
// builds the menu before the first print.
Engine.Frame();
Print();
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // Null while a level is shown, so "new" and "exit" there fall through to the usage line.
    var menu = GameObject.all.Select(o => o.GetComponent<ButtonManager>()).FirstOrDefault(b => b != null);
    if (words is ["new"] && menu != null)
    {
        menu.NewGame("Level1");
        Engine.Frame();
    }
    else if (words is ["exit"] && menu != null)
        menu.ExitGame();
    else if (words.Length == 2 && (words[0] == "wait" || keys.ContainsKey(words[0])) && int.TryParse(words[1], out int frames))
    {
        // The key stays held for all N frames and is released afterwards, so "left 50" holds the
        // left arrow for 50 frames of 0.02 s, one second.
        if (keys.TryGetValue(words[0], out var key)) Input.held.Add(key);
        for (int i = 0; i < frames; i++) Engine.Frame();
        Input.held.Clear();
    }
    else
    {
        Console.WriteLine("usage: new | exit (in the menu); up N | down N | left N | right N | wait N (N frames)");
        // Bad input prints only the usage line and skips printing the screen.
        continue;
    }
    Print();
}

void Print()
{
    var live = GameObject.all.Where(o => o.activeSelf).ToList();
    var playing = live.Select(o => o.GetComponent<AudioSource>()).Where(s => s != null && s.isPlaying).Select(s => s.name);
    Console.WriteLine($"== {SceneManager.activeSceneName} == playing: {string.Join(", ", playing)}");
    foreach (var text in live.Select(o => o.GetComponent<Text>()).Where(t => t != null && !string.IsNullOrEmpty(t.text)))
        Console.WriteLine(text.text);
    if (!SceneManager.activeSceneName.StartsWith("Level")) return;
    // One row more than the maze's 21, so the life markers on row 21 (y = -21) fit. Rows are 25
    // characters, the width of the first maze row.
    var screen = Enumerable.Range(0, Scenes.maze.Length + 1).Select(_ => new string(' ', Scenes.maze[0].Length).ToCharArray()).ToArray();
    // Objects made later overwrite earlier ones in the same cell, so a ghost hides the pellet
    // under it. Y is negated because row r sits at y = -r.
    foreach (var o in live)
        if (glyphs.TryGetValue(o.name, out char glyph) && o.GetComponent<SpriteRenderer>().enabled)
            screen[(int)Math.Round(-o.transform.position.y)][(int)Math.Round(o.transform.position.x)] = glyph;
    // TrimEnd drops the blanks right of the last drawn object.
    foreach (var row in screen) Console.WriteLine(new string(row).TrimEnd());
}
