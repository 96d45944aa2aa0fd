// Stand-in for the Unity host: the console player starts the game as its first scene would, turns
// typed commands into taps, drags and time, and prints the engine's log of visible changes.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;

public static class Player
{
    public static void Start()
    {
        EngineLoop.Reset();
        new GameObject("GameController").AddComponent<GameController>();
        EngineLoop.Tick(EngineLoop.FrameTime);
    }

    // click NAME, drag GOODS ZONE, wait SECONDS. An exception is printed and play goes on.
    public static void Command(string line)
    {
        string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        try
        {
            if (words.Length == 2 && words[0] == "click")
            {
                GameObject go = Hit(words[1]);
                if (go == null) return;
                foreach (IPointerClickHandler handler in go.GetComponents<IPointerClickHandler>()) handler.OnPointerClick(new PointerEventData());
            }
            else if (words.Length == 3 && words[0] == "drag")
            {
                MenuGoodsItem item = MenuFrame.Instance.FindGoods(words[1]);
                if (item == null) Debug.Log("no goods " + words[1]);
                else item.OnEndDrag(new PointerEventData { pointerEnter = Hit(words[2]) });
            }
            else if (words.Length == 2 && words[0] == "wait") EngineLoop.Tick(float.Parse(words[1], CultureInfo.InvariantCulture));
            else if (words.Length > 0) Debug.Log("commands: click NAME, drag GOODS ZONE, wait SECONDS");
        }
        catch (Exception e)
        {
            Debug.Log(e);
        }
    }

    // The shown object of that name, unless its collider is disabled.
    static GameObject Hit(string name)
    {
        GameObject go = GameObject.Find(name);
        Collider2D collider = go == null ? null : go.GetComponent<Collider2D>();
        if (go != null && (collider == null || collider.enabled)) return go;
        Debug.Log("no shown object " + name);
        return null;
    }

    static void Main()
    {
        Start();
        int printed = 0;
        for (string line = ""; line != null; line = Console.ReadLine())
        {
            Command(line);
            for (; printed < EngineLoop.Log.Count; printed++) Console.WriteLine(EngineLoop.Log[printed]);
        }
    }
}
