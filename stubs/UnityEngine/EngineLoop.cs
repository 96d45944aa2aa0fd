// Stand-in for the Unity engine's player loop, for the host that runs the game (the console player
// and the tests): frames of 0.02 s, messages called by name, and the log of visible changes.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        public const float FrameTime = 0.02f;
        // One line a visible change: "show Lv_3/sw3_qian", "text Lv_8/langText = one hour later", ...
        public static readonly List<string> Log = new List<string>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Transform> roots = new List<Transform>();
        static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

        // Destroys every object, sets time to 0 and reads PlayerPrefs again, as a new start would.
        public static void Reset()
        {
            foreach (Transform root in roots.ToArray()) Object.Destroy(root.gameObject);
            Log.Clear();
            Time.time = 0;
            PlayerPrefs.Reload();
        }

        public static void Tick(float seconds)
        {
            int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
            for (int i = 0; i < frames; i++)
            {
                Time.time += FrameTime;
                foreach (GameObject go in objects.ToArray())
                {
                    foreach (Component c in go.components.ToArray())
                    {
                        Behaviour b = c as Behaviour;
                        if (b == null || b.destroyed || !b.enabled || !go.activeInHierarchy) continue;
                        if (!b.started)
                        {
                            b.started = true;
                            Send(b, "Start");
                        }
                        Send(b, "Update");
                    }
                }
            }
        }

        internal static void Write(GameObject go, string line)
        {
            if (go.InScene) Log.Add(line);
        }

        // Calls a message method by name, as Unity does; an exception is logged and the game goes on.
        internal static void Send(Component target, string methodName)
        {
            KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(target.GetType(), methodName);
            MethodInfo method;
            if (!methods.TryGetValue(key, out method))
            {
                for (Type t = key.Key; t != null && method == null; t = t.BaseType)
                {
                    method = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                methods[key] = method;
            }
            if (method == null) return;
            try
            {
                method.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get { return EngineLoop.FrameTime; } }
        public static float time { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) { EngineLoop.Log.Add(message.ToString()); }
    }

    public enum SystemLanguage { ChineseSimplified, English, Japanese, Korean }

    public static class Application
    {
        // Read from LANG, as the device's language would be.
        public static SystemLanguage systemLanguage
        {
            get
            {
                string lang = Environment.GetEnvironmentVariable("LANG") ?? "";
                if (lang.StartsWith("zh")) return SystemLanguage.ChineseSimplified;
                if (lang.StartsWith("ja")) return SystemLanguage.Japanese;
                if (lang.StartsWith("ko")) return SystemLanguage.Korean;
                return SystemLanguage.English;
            }
        }
    }
}
