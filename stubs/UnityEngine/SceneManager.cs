// Stand-in for the Unity engine: scenes, each built in code by a method that the host registers.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static int? pending;

        /// <summary>The name of the scene loaded last.</summary>
        public static string activeSceneName { get; private set; }

        /// <summary>Adds a scene at the end of the build order.</summary>
        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        /// <summary>The scene is loaded at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex) => pending = sceneBuildIndex;

        public static void LoadScene(string sceneName) => pending = scenes.FindIndex(s => s.name == sceneName);

        /// <summary>Removes every object of the scene before, builds the new one, then wakes it.</summary>
        internal static void LoadPending()
        {
            if (pending is not int index) return;
            pending = null;
            Engine.Clear();
            activeSceneName = scenes[index].name;
            Engine.building = true;
            scenes[index].build();
            Engine.building = false;
            Engine.Wake();
        }
    }
}
