// Stand-in for the Unity engine's value types, assets, audio, colliders and the Animator. Art and
// sound are blank placeholders named by their path; the Animator plays one placeholder clip.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
        public static Color grey { get { return new Color(0.5f, 0.5f, 0.5f); } }
        public static Color white { get { return new Color(1, 1, 1); } }

        public override string ToString()
        {
            if (Equals(grey)) return "grey";
            if (Equals(white)) return "white";
            return string.Format("RGBA({0}, {1}, {2}, {3})", r, g, b, a);
        }
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; private set; }
    }

    public class Collider2D : Behaviour { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public void Play() { EngineLoop.Write(gameObject, "music " + clip.name); }
        public void PlayOneShot(AudioClip oneShot) { EngineLoop.Write(gameObject, "sound " + oneShot.name); }
    }

    // One placeholder clip: it restarts whenever the object is enabled or Play is called, and sends
    // Event1 at 1/3, Event2 at 2/3 and EndEvent at its end, after its end effects (prefabs.txt).
    public class Animator : Behaviour
    {
        internal float length = 1;
        internal bool loop;
        internal readonly List<KeyValuePair<GameObject, bool>> endEffects = new List<KeyValuePair<GameObject, bool>>();
        float time;
        bool playing;

        public void Play(string stateName, int layer = -1, float normalizedTime = 0) { Restart(); }

        void OnEnable() { Restart(); }

        void Restart()
        {
            if (playing && time == 0) return;
            playing = true;
            time = 0;
            EngineLoop.Write(gameObject, "play " + gameObject.Path);
        }

        void Update()
        {
            if (!playing) return;
            float from = time, to = time + Time.deltaTime;
            time = to;
            if (Reached(from, to, length / 3, "Event1") || Reached(from, to, length * 2 / 3, "Event2") || to < length) return;
            foreach (KeyValuePair<GameObject, bool> effect in endEffects) effect.Key.SetActive(effect.Value);
            if (loop) time -= length;
            else playing = false;
            gameObject.SendMessage("EndEvent");
        }

        // Sends the event as the clip passes its point; true when a receiver restarted the clip.
        bool Reached(float from, float to, float point, string message)
        {
            if (from >= point || to < point) return false;
            gameObject.SendMessage(message);
            return time != to;
        }
    }
}
