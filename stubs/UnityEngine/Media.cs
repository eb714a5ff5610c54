// Stand-in for the Unity engine: sprites, animators and sound, with no picture or sound made.
using System.Collections.Generic;

namespace UnityEngine
{
    public class SpriteRenderer : Component
    {
        public bool enabled = true;
    }

    public class Animator : Component
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        /// <summary>Every trigger set, in order, for the host to read.</summary>
        public readonly List<string> triggers = new List<string>();

        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.TryGetValue(name, out var v) ? v : 0;
        public void SetTrigger(string name) => triggers.Add(name);
    }

    public class AudioClip : Object
    {
        /// <summary>Seconds.</summary>
        public float length;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;
        double? playedAt;

        /// <summary>From Play until Stop, or until the clip's length of real time has passed unless it loops.</summary>
        public bool isPlaying => playedAt is double t && (loop || Engine.realTime - t < clip.length);

        public void Play()
        {
            if (clip != null) playedAt = Engine.realTime;
        }

        public void Stop() => playedAt = null;
    }
}
