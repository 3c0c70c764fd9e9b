// Stand-in for the maker's MfUnity.UI.Utility.Tween scroll helpers (the original framework can't be had).
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace MfUnity.UI.Utility.Tween
{
    public static class ScrollRectTween
    {
        /// <summary>Where the child sits inside the scroll content (the sum of local positions up to the content).</summary>
        public static Vector2 ChildPosInContentRect(this ScrollRect scroll, GameObject child)
        {
            var position = Vector3.zero;
            for (var t = child.transform; t != null && t != scroll.content; t = t.parent)
            {
                position += t.localPosition;
            }
            return new Vector2(position.x, position.y);
        }

        /// <summary>A coroutine that scrolls the content over duration seconds until the child is at the top of the view.</summary>
        public static IEnumerator ScrollToChildCoroutine(this ScrollRect scroll, GameObject child, float duration, Action onComplete = null)
        {
            var content = scroll.content;
            var view = scroll.viewport != null ? scroll.viewport : (RectTransform)scroll.transform;
            float range = Mathf.Max(0f, content.rect.height - view.rect.height);
            float target = Mathf.Clamp(-scroll.ChildPosInContentRect(child).y, 0f, range);
            Vector2 start = content.anchoredPosition;
            Vector2 end = new Vector2(start.x, target);
            for (float time = 0f; time < duration; time += Time.deltaTime)
            {
                content.anchoredPosition = new Vector2(start.x, Mathf.Lerp(start.y, target, time / duration));
                yield return null;
            }
            content.anchoredPosition = end;
            if (onComplete != null) onComplete();
        }
    }
}
