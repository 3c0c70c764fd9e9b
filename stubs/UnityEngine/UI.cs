// Stand-in for the engine's UI as plain data: Canvas, CanvasGroup, Camera, UnityEngine.UI widgets, UnityEvent, pointer events.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public sealed class Canvas : Behaviour
    {
        RenderMode renderModeValue;
        int sortingOrderValue;
        float planeDistanceValue = 100f;
        Camera worldCameraValue;

        public RenderMode renderMode { get { return renderModeValue; } set { renderModeValue = value; } }
        public int sortingOrder { get { return sortingOrderValue; } set { sortingOrderValue = value; } }
        public float planeDistance { get { return planeDistanceValue; } set { planeDistanceValue = value; } }
        public Camera worldCamera { get { return worldCameraValue; } set { worldCameraValue = value; } }
    }

    public sealed class CanvasGroup : Behaviour
    {
        float alphaValue = 1f;

        public float alpha { get { return alphaValue; } set { alphaValue = Mathf.Clamp01(value); } }
    }

    public sealed class Camera : Behaviour
    {
        // No projection in the stand-in: screen and world coordinates are the same.
        public Vector3 WorldToScreenPoint(Vector3 position) { return position; }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    [Serializable]
    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { listeners.Add(call); }

        /// <summary>
        /// Calls only listeners added with AddListener; this stub has no persistent listeners,
        /// unlike Unity, whose UnityEvent also calls those set up in the editor.
        /// </summary>
        public void Invoke()
        {
            foreach (var call in listeners.ToArray()) call();
        }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }

    public class EventSystem : MonoBehaviour { }

    public class BaseEventData
    {
        /// <summary>
        /// This stub drops the event system it is given, while Unity keeps it on the event data.
        /// </summary>
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

        public Vector2 position { get; set; }
        public Vector2 pressPosition { get; set; }
    }
}

namespace UnityEngine.UI
{
    public abstract class Graphic : MonoBehaviour
    {
        static Material defaultMaterial;
        Color colorValue = Color.white;
        Material materialValue;

        public virtual Color color { get { return colorValue; } set { colorValue = value; } }

        // Without a material of its own a graphic reports the shared default one, as in the engine.
        public virtual Material material
        {
            get { return materialValue ?? (defaultMaterial ??= new Material(Shader.Find("UI/Default"))); }
            set { materialValue = value; }
        }

        public RectTransform rectTransform { get { return (RectTransform)transform; } }
    }

    public class Text : Graphic
    {
        string textValue = "";
        int fontSizeValue = 14;
        TextAnchor alignmentValue;

        public virtual string text { get { return textValue; } set { textValue = value ?? ""; } }
        public int fontSize { get { return fontSizeValue; } set { fontSizeValue = value; } }
        public TextAnchor alignment { get { return alignmentValue; } set { alignmentValue = value; } }

        // Rough layout: characters half the font size wide, wrapped at the rect's width, lines 1.15 font sizes high.
        public float preferredHeight
        {
            get
            {
                if (textValue.Length == 0) return 0f;
                float width = Math.Max(1f, rectTransform.rect.width);
                int perLine = Math.Max(1, (int)(width / (fontSizeValue * 0.5f)));
                int lines = 0;
                foreach (var paragraph in textValue.Split('\n'))
                    lines += Math.Max(1, (paragraph.Length + perLine - 1) / perLine);
                return lines * fontSizeValue * 1.15f;
            }
        }
    }

    public class Image : Graphic
    {
        Sprite spriteValue;

        public Sprite sprite { get { return spriteValue; } set { spriteValue = value; } }
    }

    public class Selectable : MonoBehaviour, IPointerDownHandler
    {
        bool interactableValue = true;

        public bool interactable { get { return interactableValue; } set { interactableValue = value; } }

        /// <summary>
        /// Does nothing in this stub, unlike Unity, where a press on an interactable selectable
        /// marks it as pressed and selects it in the event system.
        /// </summary>
        public virtual void OnPointerDown(PointerEventData eventData) { }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent { }

        /// <summary>
        /// Does nothing in this stub and there is no onClick event, unlike Unity, where a click on
        /// an active, interactable button invokes its onClick.
        /// </summary>
        public virtual void OnPointerClick(PointerEventData eventData) { }
    }

    // content and viewport are fields so that blank prefabs give them objects.
    public class ScrollRect : MonoBehaviour
    {
        public enum MovementType { Unrestricted, Elastic, Clamped }

        public RectTransform content;
        public RectTransform viewport;
        MovementType movementTypeValue = MovementType.Elastic;

        public MovementType movementType { get { return movementTypeValue; } set { movementTypeValue = value; } }
    }

    public class Shadow : MonoBehaviour
    {
        Color effectColorValue = new Color(0f, 0f, 0f, 0.5f);

        public Color effectColor { get { return effectColorValue; } set { effectColorValue = value; } }
    }

    public class Outline : Shadow { }
}
