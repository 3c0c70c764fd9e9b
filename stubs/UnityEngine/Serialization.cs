// Stand-in for the engine's serialization as Instantiate uses it: which fields a copy carries, and how.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    static class Serialization
    {
        static readonly Assembly engine = typeof(Object).Assembly;

        // The fields the engine would serialize: public or [SerializeField], not static, readonly or [NonSerialized],
        // of a serializable type. Fields of the engine's own components are all kept (they stand for native state).
        // Fields of Object, Component, Behaviour and MonoBehaviour (bookkeeping) are left out.
        internal static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component)
                 && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                    bool declared = f.IsPublic || f.IsDefined(typeof(SerializeField), false) || t.Assembly == engine;
                    if (declared && IsSerializable(f.FieldType)) yield return f;
                }
            }
        }

        internal static bool IsList(Type t) { return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>); }

        internal static Type ElementType(Type t)
        {
            if (t.IsArray) return t.GetArrayRank() == 1 ? t.GetElementType() : null;
            return IsList(t) ? t.GetGenericArguments()[0] : null;
        }

        internal static bool IsSerializable(Type t)
        {
            var element = ElementType(t);
            if (element != null) return ElementType(element) == null && IsSerializable(element);
            if (t.IsArray || typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || t.IsPointer) return false;
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsGenericType || t.IsAbstract) return false;
            if (t.Assembly == engine && t.IsValueType) return true;
            if (t.Namespace != null && t.Namespace.StartsWith("System")) return false;
            return t.IsDefined(typeof(SerializableAttribute), false);
        }

        internal static object NewInstance(Type t)
        {
            try { return Activator.CreateInstance(t, true); }
            catch (MissingMethodException) { return RuntimeHelpers.GetUninitializedObject(t); }
        }

        // A copy of a serialized value: engine objects are mapped to their copies (or kept when outside the copied
        // tree), arrays, lists and serializable classes are copied, plain values are kept.
        internal static object CopyValue(object value, Dictionary<Object, Object> map, int depth)
        {
            if (value == null) return null;
            if (value is Object o) return map.TryGetValue(o, out var mapped) ? mapped : o;
            var type = value.GetType();
            if (type.IsValueType || value is string) return value;
            if (depth > 7) return null;
            if (value is Array array)
            {
                var copy = Array.CreateInstance(type.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), map, depth + 1), i);
                return copy;
            }
            if (IsList(type))
            {
                var list = (IList)Activator.CreateInstance(type);
                foreach (var item in (IList)value) list.Add(CopyValue(item, map, depth + 1));
                return list;
            }
            var instance = NewInstance(type);
            foreach (var f in Fields(type)) f.SetValue(instance, CopyValue(f.GetValue(value), map, depth + 1));
            return instance;
        }
    }

    static class Cloning
    {
        // Copies the tree: new objects and fresh components, their serialized fields copied with references into the
        // tree pointing at the copies; then the copies join the scene (Awake, OnEnable) like new objects.
        internal static GameObject CloneTree(GameObject original, out Dictionary<Object, Object> map)
        {
            map = new Dictionary<Object, Object>();
            var pairs = new List<(Component, Component)>();
            var copy = Build(original, map, pairs);
            copy.name = original.name + "(Clone)";
            foreach (var (from, to) in pairs)
            {
                foreach (var f in Serialization.Fields(from.GetType()))
                    f.SetValue(to, Serialization.CopyValue(f.GetValue(from), map, 0));
                if (from is Behaviour fb) ((Behaviour)to).enabledFlag = fb.enabledFlag;
            }
            Join(copy);
            Lifecycle.RefreshTree(copy);
            return copy;
        }

        static GameObject Build(GameObject original, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
        {
            var copy = new GameObject(original.name, true);
            copy.activeFlag = original.activeFlag;
            map[original] = copy;
            foreach (var c in original.components)
            {
                if (c.destroyed) continue;
                Component n;
                if (c is Transform) n = copy.transform;
                else
                {
                    n = (Component)Activator.CreateInstance(c.GetType(), true);
                    n.go = copy;
                    copy.components.Add(n);
                }
                map[c] = n;
                pairs.Add((c, n));
            }
            foreach (var child in original.transform.children)
            {
                var childCopy = Build(child.gameObject, map, pairs);
                childCopy.transform.parentTransform = copy.transform;
                copy.transform.children.Add(childCopy.transform);
            }
            return copy;
        }

        static void Join(GameObject go)
        {
            go.isAsset = false;
            EngineLoop.objects.Add(go);
            foreach (var c in go.components)
                if (c is MonoBehaviour mb) EngineLoop.behaviours.Add(mb);
            foreach (var child in go.transform.children) Join(child.gameObject);
        }
    }
}
