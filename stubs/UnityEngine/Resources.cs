// Stand-in for UnityEngine.Resources and TextAsset: blank prefabs built from the component types, text files from the output's Resources folder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public static class Resources
    {
        // GameObject: a blank prefab (see BlankPrefab). TextAsset: Resources/<path>.json|.txt|.bytes under the
        // program's folder, null when missing. Sprites, textures, materials, shaders: a blank placeholder named
        // after the path's last segment (there are no asset files, so every path loads).
        public static T Load<T>(string path) where T : Object
        {
            var last = path.Substring(path.LastIndexOf('/') + 1);
            Object result;
            if (typeof(T) == typeof(GameObject)) result = BlankPrefab.Build(last);
            else if (typeof(T) == typeof(TextAsset)) result = TextAsset.Read(path);
            else if (typeof(T) == typeof(Texture2D)) result = new Texture2D(2, 2) { name = last };
            else if (typeof(T) == typeof(Sprite)) result = Sprite.Create(new Texture2D(2, 2) { name = last }, new Rect(0, 0, 2, 2), new Vector2(0.5f, 0.5f));
            else if (typeof(T) == typeof(Material)) result = new Material(Shader.Find(last));
            else if (typeof(T) == typeof(Shader)) result = Shader.Find(last);
            else result = null;
            if (result != null) result.name = last;
            return (T)result;
        }
    }

    public class TextAsset : Object
    {
        readonly byte[] data;

        internal TextAsset(byte[] data) { this.data = data; }


        public string text
        {
            get
            {
                var s = Encoding.UTF8.GetString(data);
                return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
            }
        }

        internal static TextAsset Read(string path)
        {
            var basePath = Path.Combine(AppContext.BaseDirectory, "Resources", path.Replace('/', Path.DirectorySeparatorChar));
            foreach (var ext in new[] { ".json", ".txt", ".bytes", "" })
                if (File.Exists(basePath + ext)) return new TextAsset(File.ReadAllBytes(basePath + ext));
            return null;
        }
    }

    // A prefab as the code would find it: the object named after the path's last segment, carrying the MonoBehaviour
    // type of that name (none if there is none), with every public or [SerializeField] field of a component or
    // GameObject type filled by a blank child object named after the field (arrays and lists: a few entries),
    // recursively. A field whose type matches a component further up the chain points back to it.
    static class BlankPrefab
    {
        const int Entries = 5;
        const int MaxDepth = 4;
        const int MaxObjects = 3000;

        internal static GameObject Build(string name)
        {
            var root = new GameObject(name, true);
            var type = TypeIndex.FindBehaviour(name) ?? TypeIndex.FindBehaviour(ComponentOf(name));
            if (type != null)
            {
                int budget = MaxObjects;
                var c = root.AddComponent(type);
                Fill(c, new List<Component> { c }, 0, ref budget);
                if (budget <= 0) Debug.LogWarning("blank prefab " + name + ": too many objects; some fields left null");
            }
            return root;
        }

        // A prefab whose name is not a component type names the component it carries in Resources/prefabs.json.
        static Dictionary<string, string> manifest;

        static string ComponentOf(string name)
        {
            if (manifest == null)
            {
                var asset = TextAsset.Read("prefabs");
                manifest = asset == null ? new Dictionary<string, string>()
                    : System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, string>>(asset.text);
            }
            return manifest.TryGetValue(name, out var component) ? component : null;
        }

        static bool IsSceneType(Type t) { return t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t); }

        static void Fill(Component c, List<Component> chain, int depth, ref int budget)
        {
            foreach (var f in Serialization.Fields(c.GetType()))
            {
                if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
                var type = f.FieldType;
                var element = Serialization.ElementType(type);
                if (IsSceneType(type))
                    f.SetValue(c, Blank(c.gameObject, f.Name, type, chain, depth, ref budget));
                else if (element != null && IsSceneType(element))
                {
                    var items = new object[Entries];
                    for (int i = 0; i < Entries; i++)
                        items[i] = Blank(c.gameObject, f.Name + "[" + i + "]", element, chain, depth, ref budget);
                    f.SetValue(c, MakeCollection(type, element, items));
                }
                else if (f.GetValue(c) == null)
                {
                    // As the engine loads them: strings empty, arrays and lists empty, serializable classes made.
                    if (type == typeof(string)) f.SetValue(c, "");
                    else if (element != null) f.SetValue(c, MakeCollection(type, element, new object[0]));
                    else if (!type.IsValueType && !typeof(Object).IsAssignableFrom(type)) f.SetValue(c, Serialization.NewInstance(type));
                }
            }
        }

        static object MakeCollection(Type type, Type element, object[] items)
        {
            if (type.IsArray)
            {
                var array = Array.CreateInstance(element, items.Length);
                for (int i = 0; i < items.Length; i++) array.SetValue(items[i], i);
                return array;
            }
            var list = (IList)Activator.CreateInstance(type);
            foreach (var item in items) list.Add(item);
            return list;
        }

        static object Blank(GameObject owner, string name, Type type, List<Component> chain, int depth, ref int budget)
        {
            if (type != typeof(GameObject) && !typeof(Transform).IsAssignableFrom(type))
                for (int i = chain.Count - 1; i >= 0; i--)
                    if (type.IsInstanceOfType(chain[i])) return chain[i];
            var concrete = type == typeof(GameObject) ? type : TypeIndex.Concrete(type);
            if (concrete == null || budget <= 0) return null;
            budget--;
            var child = new GameObject(name, true);
            child.transform.parentTransform = owner.transform;
            owner.transform.children.Add(child.transform);
            if (type == typeof(GameObject)) return child;
            if (typeof(Transform).IsAssignableFrom(type)) return child.transform;
            var comp = child.AddComponent(concrete);
            if (depth < MaxDepth)
            {
                chain.Add(comp);
                Fill(comp, chain, depth + 1, ref budget);
                chain.RemoveAt(chain.Count - 1);
            }
            return comp;
        }
    }

    // Component types of the loaded assemblies that use the engine, looked up by name or base type.
    static class TypeIndex
    {
        static int assemblyCount = -1;
        static List<Type> components = new List<Type>();
        static readonly Dictionary<Type, Type> concrete = new Dictionary<Type, Type>();

        static void Refresh()
        {
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            if (assemblies.Length == assemblyCount) return;
            assemblyCount = assemblies.Length;
            concrete.Clear();
            var engine = typeof(Object).Assembly;
            var found = new List<Type>();
            foreach (var asm in assemblies)
            {
                if (asm.IsDynamic) continue;
                if (asm != engine && !asm.GetReferencedAssemblies().Any(n => n.Name == engine.GetName().Name)) continue;
                Type[] types;
                try { types = asm.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                found.AddRange(types.Where(t => typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition));
            }
            components = found.OrderBy(t => t.Namespace == null ? 0 : 1).ThenBy(t => t.FullName, StringComparer.Ordinal).ToList();
        }

        internal static Type FindBehaviour(string name)
        {
            lock (concrete)
            {
                Refresh();
                var matches = components.Where(t => t.Name == name && typeof(MonoBehaviour).IsAssignableFrom(t)).ToList();
                // Of a type and its subclass with the same name, the subclass.
                return matches.FirstOrDefault(t => !matches.Any(o => o != t && t.IsAssignableFrom(o)));
            }
        }

        // The type itself when it can be added; for Graphic an Image; otherwise the first concrete subclass.
        internal static Type Concrete(Type type)
        {
            lock (concrete)
            {
                Refresh();
                if (concrete.TryGetValue(type, out var known)) return known;
                Type result;
                if (type == typeof(UI.Graphic)) result = typeof(UI.Image);
                else if (type == typeof(Component) || type == typeof(Behaviour) || type == typeof(MonoBehaviour)) result = null;
                else if (!type.IsAbstract) result = type;
                else result = components.FirstOrDefault(t => type.IsAssignableFrom(t));
                concrete[type] = result;
                return result;
            }
        }
    }
}
