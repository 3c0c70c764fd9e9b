// Stand-in for UnityEngine.Object: names, Destroy/DestroyImmediate, Instantiate, and the "destroyed equals null" rule.
using System;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        // As in Unity, a destroyed object compares equal to null and converts to false.
        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = !a, bNull = !b;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && !this; }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        // Destruction is immediate in this stand-in (Unity defers Destroy to the end of the frame).
        public static void Destroy(Object obj) { if (obj) obj.DestroyNow(); }
        public static void DestroyImmediate(Object obj) { if (obj) obj.DestroyNow(); }

        internal virtual void DestroyNow() { destroyed = true; }

        // Copies a GameObject tree (or the tree holding a component) with fresh components; see Cloning.
        public static T Instantiate<T>(T original) where T : Object
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject go) return (T)(Object)Cloning.CloneTree(go, out _);
            if (original is Component c)
            {
                Cloning.CloneTree(c.gameObject, out var map);
                return (T)map[c];
            }
            throw new NotSupportedException("stand-in Instantiate copies GameObjects and components only");
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class HeaderAttribute : Attribute
    {
        public readonly string header;
        public HeaderAttribute(string header) { this.header = header; }
    }
}
