using System.Collections.Generic;

/// <summary>
/// Calls made once after a delay in seconds. GameController runs them each frame and clears them
/// when a level closes.
/// </summary>
public class SetTimeout
{
    class Entry
    {
        public float time;
        public CallBack callBack;
    }

    static List<Entry> entries = new List<Entry>();

    /// <summary>
    /// With isReplace, a pending entry with an equal callback is dropped first.
    /// </summary>
    public static void add(float seconds, CallBack callBack, bool isReplace = false)
    {
        if (isReplace)
        {
            remove(callBack);
        }
        entries.Add(new Entry { time = seconds, callBack = callBack });
    }

    public static void remove(CallBack callBack)
    {
        entries.RemoveAll(e => e.callBack == callBack);
    }

    public static void Update(float deltaTime)
    {
        foreach (Entry entry in entries.ToArray())
        {
            entry.time -= deltaTime;
            // A callback may have removed or cleared the entries after it.
            if (entry.time <= 0 && entries.Remove(entry))
            {
                entry.callBack();
            }
        }
    }

    public static void Clear()
    {
        entries.Clear();
    }
}
