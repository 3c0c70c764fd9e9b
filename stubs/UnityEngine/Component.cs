// Stand-in for UnityEngine.Component, Behaviour, Transform and RectTransform (positions and sizes as plain data).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }

        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return go.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return go.GetComponentsInChildren<T>(includeInactive); }

        internal override void DestroyNow() { Lifecycle.DestroyComponent(this); }
    }

    public class Behaviour : Component
    {
        internal bool enabledFlag = true;

        public bool enabled
        {
            get { return enabledFlag; }
            set
            {
                if (enabledFlag == value) return;
                enabledFlag = value;
                Lifecycle.Refresh(this);
            }
        }

        public bool isActiveAndEnabled { get { return !destroyed && enabledFlag && go.activeInHierarchy; } }
    }

    // Positions are plain data: world values add up the parents' local values (no rotation or scale applied).
    public class Transform : Component
    {
        [NonSerialized] internal Transform parentTransform;
        [NonSerialized] internal List<Transform> children = new List<Transform>();
        Vector3 localPositionValue;
        Vector3 localEulerValue;
        Vector3 localScaleValue = Vector3.one;

        internal Transform() { }

        public Transform parent { get { return parentTransform; } }
        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            if (index < 0 || index >= children.Count) throw new IndexOutOfRangeException("Transform child out of bounds");
            return children[index];
        }

        public void SetSiblingIndex(int index)
        {
            // A root object keeps its place here, whereas Unity reorders it among the scene's root
            // objects.
            if (parentTransform == null) return;
            var list = parentTransform.children;
            list.Remove(this);
            list.Insert(Math.Max(0, Math.Min(index, list.Count)), this);
        }


        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == parentTransform || go.dying) return;
            for (var p = parent; p != null; p = p.parentTransform)
                if (p == this) return;
            var worldPosition = position;
            var worldEuler = eulerAngles;
            Detach();
            if (parent != null)
            {
                parentTransform = parent;
                parent.children.Add(this);
            }
            // Only position and angles are kept here, while Unity also adjusts the local scale so
            // the world scale stays.
            if (worldPositionStays)
            {
                position = worldPosition;
                eulerAngles = worldEuler;
            }
            Lifecycle.RefreshTree(go);
        }

        internal void Detach()
        {
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = null;
        }

        public Vector3 localPosition { get { return localPositionValue; } set { localPositionValue = value; } }
        public Vector3 localEulerAngles { get { return localEulerValue; } set { localEulerValue = value; } }
        public Vector3 localScale { get { return localScaleValue; } set { localScaleValue = value; } }

        public Vector3 position
        {
            get { return parentTransform == null ? localPositionValue : parentTransform.position + localPositionValue; }
            set { localPositionValue = parentTransform == null ? value : value - parentTransform.position; }
        }

        /// <summary>
        /// Angles simply add to the parents' angles and are not wrapped into 0 to 360, unlike
        /// Unity, which composes rotations and returns angles in that range.
        /// </summary>
        public Vector3 eulerAngles
        {
            get { return parentTransform == null ? localEulerValue : parentTransform.eulerAngles + localEulerValue; }
            set { localEulerValue = parentTransform == null ? value : value - parentTransform.eulerAngles; }
        }
    }

    // Sizes follow Unity's rule: size = sizeDelta + (anchorMax - anchorMin) * parent size. New objects are 100 x 100,
    // anchored and pivoted at the centre; anchoredPosition is the local position's x and y.
    public sealed class RectTransform : Transform
    {
        public enum Axis { Horizontal, Vertical }

        Vector2 sizeDeltaValue = new Vector2(100f, 100f);
        Vector2 pivotValue = new Vector2(0.5f, 0.5f);
        Vector2 anchorMinValue = new Vector2(0.5f, 0.5f);
        Vector2 anchorMaxValue = new Vector2(0.5f, 0.5f);

        public Vector2 pivot { get { return pivotValue; } set { pivotValue = value; } }
        public Vector2 anchorMin { get { return anchorMinValue; } set { anchorMinValue = value; } }
        public Vector2 anchorMax { get { return anchorMaxValue; } set { anchorMaxValue = value; } }

        /// <summary>
        /// Unity measures this from the anchor reference point, so it equals the local x and y only
        /// when that point lies on the parent's pivot.
        /// </summary>
        public Vector2 anchoredPosition
        {
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }

        Vector2 ParentSize() { return parent is RectTransform p ? p.Size() : Vector2.zero; }

        Vector2 Size()
        {
            var parentSize = ParentSize();
            return new Vector2(sizeDeltaValue.x + (anchorMaxValue.x - anchorMinValue.x) * parentSize.x,
                               sizeDeltaValue.y + (anchorMaxValue.y - anchorMinValue.y) * parentSize.y);
        }

        public Rect rect
        {
            get
            {
                var s = Size();
                return new Rect(-pivotValue.x * s.x, -pivotValue.y * s.y, s.x, s.y);
            }
        }

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            var parentSize = ParentSize();
            if (axis == Axis.Horizontal)
                sizeDeltaValue.x = size - (anchorMaxValue.x - anchorMinValue.x) * parentSize.x;
            else
                sizeDeltaValue.y = size - (anchorMaxValue.y - anchorMinValue.y) * parentSize.y;
        }
    }
}
