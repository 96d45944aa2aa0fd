using System.Collections.Generic;

/// <summary>
/// Texts by key from a tab separated table with a header row of language codes: the game's language
/// first, then English, then the key itself.
/// </summary>
public class LTLocalization
{
    static List<string> languages;
    static Dictionary<string, string[]> texts;

    public static string GetText(string key)
    {
        if (texts == null)
        {
            Load();
        }
        string[] row;
        if (!texts.TryGetValue(key, out row))
        {
            return key;
        }
        string text = Cell(row, GameController.Instance.gameLanguage);
        if (string.IsNullOrEmpty(text))
        {
            text = Cell(row, "en");
        }
        return string.IsNullOrEmpty(text) ? key : text;
    }

    static string Cell(string[] row, string language)
    {
        int index = languages.IndexOf(language);
        return index > 0 && index < row.Length ? row[index] : null;
    }

    static void Load()
    {
        string[] lines = GameTool.ReadLines(UtilPath.language);
        languages = new List<string>(lines[0].Split('\t'));
        texts = new Dictionary<string, string[]>();
        for (int i = 1; i < lines.Length; i++)
        {
            string[] row = lines[i].Split('\t');
            texts[row[0]] = row;
        }
    }
}
