using UnityEngine;
using UnityEngine.UI;

public class GameTool
{
    public static void SetImageSprite(Image image, string path)
    {
        image.sprite = Resources.Load<Sprite>(path);
    }

    /// <summary>
    /// A name that is not in the enum gives its default value.
    /// </summary>
    public static T StrToEnum<T>(string str) where T : struct
    {
        T value;
        return System.Enum.TryParse(str, out value) ? value : default(T);
    }

    public static void DestroyChildren(Transform parent)
    {
        for (int i = parent.childCount - 1; i >= 0; i--)
        {
            Object.Destroy(parent.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// The lines of a text asset, empty ones left out.
    /// </summary>
    public static string[] ReadLines(string path)
    {
        return Resources.Load<TextAsset>(path).text.Split(new[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
    }
}
