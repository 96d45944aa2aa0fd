// Stand-in for Unity's Resources and the game's prefabs. Text assets are read from Resources/<path>.txt
// beside the program; sprites and audio clips are blank placeholders named by their path (the art and
// sound are missing); a GameObject is a blank placeholder prefab built for the project type that the
// path's last part names, from its public fields and its line in prefabs.txt (the prefab contents).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            string last = path.Substring(path.LastIndexOf('/') + 1);
            if (typeof(T) == typeof(GameObject)) return (T)(Object)Prefab.Build(last);
            if (typeof(T) == typeof(TextAsset))
            {
                string file = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
                return File.Exists(file) ? (T)(Object)new TextAsset(File.ReadAllText(file)) { name = last } : null;
            }
            T asset = (T)Activator.CreateInstance(typeof(T));
            asset.name = path;
            return asset;
        }
    }

    static class Prefab
    {
        static Dictionary<string, string[]> lines;

        static string[] Line(string typeName)
        {
            if (lines == null)
            {
                lines = File.ReadAllLines(System.IO.Path.Combine(AppContext.BaseDirectory, "prefabs.txt"))
                    .Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    .Where(t => t.Length > 0 && !t[0].StartsWith("#"))
                    .ToDictionary(t => t[0], t => t.Skip(1).ToArray());
            }
            string[] tokens;
            return lines.TryGetValue(typeName, out tokens) ? tokens : new string[0];
        }

        // A new copy each call: the root holds the type's component, each public part field a child.
        internal static GameObject Build(string typeName)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName)).FirstOrDefault(t => t != null);
            if (type == null) return null;
            GameObject root = new GameObject(typeName) { active = false, prefab = true };
            int level = typeName.StartsWith("Lv_") ? int.Parse(typeName.Substring(3)) : 0;
            Component main = Make(root, type, level);
            foreach (string token in Line(typeName)) Apply(token, main, level);
            return root;
        }

        static Component Make(GameObject go, Type type, int level)
        {
            Component c = type == typeof(GameObject) || type == typeof(Transform) ? go.transform : go.AddComponent(type);
            if (go.GetComponent<Text>() == null && go.GetComponent<Image>() == null) go.AddComponent<Image>();
            if (go.GetComponent<Animator>() != null) go.active = false;
            if (type.Assembly == typeof(GameObject).Assembly) return c;
            foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (f.FieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(f.FieldType))
                {
                    Component part = Make(Child(go, Name(f.Name, level)), f.FieldType, level);
                    f.SetValue(c, f.FieldType == typeof(GameObject) ? (object)part.gameObject : part);
                }
                else if (f.FieldType == typeof(List<GameObject>) || f.FieldType == typeof(List<int>))
                {
                    f.SetValue(c, Activator.CreateInstance(f.FieldType));
                }
            }
            return c;
        }

        static GameObject Child(GameObject parent, string name)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent.transform);
            return go;
        }

        // A trailing "Anim" is dropped, and in a level d_ and sw_ get its number: Lv_3.d_cu -> d3_cu.
        static string Name(string field, int level)
        {
            string name = field.EndsWith("Anim") ? field.Substring(0, field.Length - 4) : field;
            foreach (string prefix in new[] { "d", "sw" })
            {
                if (level > 0 && name.StartsWith(prefix + "_")) return prefix + level + name.Substring(prefix.Length);
            }
            return name;
        }

        // -f hidden (a Behaviour field: disabled), +f shown (no such field: an extra empty object),
        // f=N a list's size, a Transform's children or a clip's seconds, f=1,2 a List<int>, ~f a
        // looping clip, f>-g / f>+g hides / shows g when f's clip ends, f/g puts f under g.
        static void Apply(string token, Component main, int level)
        {
            string[] pair = token.Split('>', '/', '=');
            if (token[0] == '+' || token[0] == '-')
            {
                string field = token.Substring(1);
                bool show = token[0] == '+';
                if (show && main.GetType().GetField(field) == null) Make(Child(main.gameObject, field), typeof(GameObject), level);
                else if (!show && Value(main, field) is Behaviour && !(Value(main, field) is MonoBehaviour)) ((Behaviour)Value(main, field)).enabled = false;
                else Part(main, field).active = show;
            }
            else if (token[0] == '~') Part(main, token.Substring(1)).GetComponent<Animator>().loop = true;
            else if (token.Contains('>'))
            {
                Part(main, pair[0]).GetComponent<Animator>().endEffects.Add(new KeyValuePair<GameObject, bool>(Part(main, pair[1].Substring(1)), pair[1][0] == '+'));
            }
            else if (token.Contains('/')) Part(main, pair[0]).transform.SetParent(Part(main, pair[1]).transform);
            else Size(main, pair[0], pair[1], level);
        }

        static void Size(Component main, string field, string size, int level)
        {
            object value = Value(main, field);
            if (value is List<int>)
            {
                ((List<int>)value).AddRange(size.Split(',').Select(int.Parse));
                return;
            }
            if (value is List<GameObject> || value is Transform)
            {
                for (int i = 0; i < int.Parse(size); i++)
                {
                    GameObject parent = value is Transform ? ((Transform)value).gameObject : main.gameObject;
                    GameObject item = Child(parent, value is Transform ? i.ToString() : Name(field.Substring(0, field.Length - 1), level));
                    Make(item, typeof(GameObject), level);
                    if (value is List<GameObject>) ((List<GameObject>)value).Add(item);
                }
                return;
            }
            Part(main, field).GetComponent<Animator>().length = float.Parse(size, CultureInfo.InvariantCulture);
        }

        static object Value(Component main, string field)
        {
            FieldInfo f = main.GetType().GetField(field);
            if (f == null) throw new ArgumentException(main.GetType().Name + " has no field " + field + " (prefabs.txt)");
            return f.GetValue(main);
        }

        static GameObject Part(Component main, string field)
        {
            object value = Value(main, field);
            return value as GameObject ?? ((Component)value).gameObject;
        }
    }
}
