// Stand-in for the maker's MfUnity.UI.UIAnim tween component (the original framework can't be had).
using System;
using UnityEngine;

namespace MfUnity.UI.UIAnim
{
    /// <summary>One animated object: moves (and scales) from its start to its end over Duration, after Delay.</summary>
    [Serializable]
    public class UIAnimItem
    {
        public GameObject AnimGameObject;
        public float Delay;
        public float Duration = UIAnim.kDefaultDuration;
        public bool AnimatePosition;
        public Vector3 AnimStartPosition;
        public Vector3 AnimEndPosition;
        public bool AnimateScale;
        public Vector3 AnimStartScale = Vector3.one;
        public Vector3 AnimEndScale = Vector3.one;
        /// <summary>An effect made (by CreateEffectForUIAndAttachToParent) when the item starts moving; none if empty.</summary>
        public string UIEffectName;

        public Transform AnimTransform { get { return AnimGameObject ? AnimGameObject.transform : null; } }
    }

    /// <summary>
    /// Plays its items on the frame loop for the longest item's Delay + Duration (kDefaultDuration when it has no
    /// items), then calls the end callback. Playing anims are ticked by the framework's hidden frame hook, so an
    /// anim on an inactive object still ends.
    /// </summary>
    public class UIAnim : MonoBehaviour
    {
        public const float kDefaultDuration = 0.3f;

        public UIAnimItem[] Item = new UIAnimItem[0];

        private float mTime;
        private bool mPlaying;
        private bool mLooping;
        private Action mOnEnd;
        private bool[] mStarted = new bool[0];
        private readonly Action mTick;

        public UIAnim()
        {
            mTick = Tick;
        }

        public bool IsPlaying { get { return mPlaying; } }

        /// <summary>Plays from the start (a playing anim is restarted without its old callback), then calls onEnd.</summary>
        public void Animate(Action onEnd = null)
        {
            Play(false, onEnd);
        }

        /// <summary>Plays over and over until OnAnimateEnd.</summary>
        public void AnimateLooping()
        {
            Play(true, null);
        }

        /// <summary>
        /// Stops a playing anim. forceStopTween leaves the items where they are, otherwise they are put at their end;
        /// justAbort drops the end callback, otherwise it is called.
        /// </summary>
        public void OnAnimateEnd(bool justAbort, bool forceStopTween)
        {
            if (!mPlaying)
            {
                return;
            }
            Stop();
            if (!forceStopTween)
            {
                ForceLerp(1f);
            }
            var onEnd = mOnEnd;
            mOnEnd = null;
            if (!justAbort && onEnd != null)
            {
                onEnd();
            }
        }

        /// <summary>Puts every item at the point t of its way (0 start, 1 end).</summary>
        public void ForceLerp(float t)
        {
            foreach (var item in Items())
            {
                Place(item, t);
            }
        }

        /// <summary>Makes the item's named effect under its object; this base makes none.</summary>
        protected virtual void CreateEffectForUIAndAttachToParent(UIAnimItem obj)
        {
        }

        private UIAnimItem[] Items()
        {
            return Item ?? new UIAnimItem[0];
        }

        private float TotalDuration()
        {
            var items = Items();
            if (items.Length == 0)
            {
                return kDefaultDuration;
            }
            float total = 0f;
            foreach (var item in items)
            {
                if (item != null)
                {
                    total = Mathf.Max(total, item.Delay + item.Duration);
                }
            }
            return total;
        }

        private void Play(bool looping, Action onEnd)
        {
            Stop();
            mLooping = looping;
            mOnEnd = onEnd;
            mTime = 0f;
            mStarted = new bool[Items().Length];
            mPlaying = true;
            ForceLerp(0f);
            FrameHook.AddTick(mTick);
        }

        private void Stop()
        {
            mPlaying = false;
            mLooping = false;
            FrameHook.RemoveTick(mTick);
        }

        private void Tick()
        {
            if (!this)
            {
                Stop();
                return;
            }
            mTime += Time.deltaTime;
            var items = Items();
            for (int i = 0; i < items.Length; i++)
            {
                var item = items[i];
                if (item == null)
                {
                    continue;
                }
                if (mTime >= item.Delay && i < mStarted.Length && !mStarted[i])
                {
                    mStarted[i] = true;
                    if (!string.IsNullOrEmpty(item.UIEffectName))
                    {
                        CreateEffectForUIAndAttachToParent(item);
                    }
                }
                Place(item, item.Duration > 0f ? (mTime - item.Delay) / item.Duration : 1f);
            }
            if (mTime < TotalDuration())
            {
                return;
            }
            if (mLooping)
            {
                mTime = 0f;
                mStarted = new bool[items.Length];
                return;
            }
            Stop();
            var onEnd = mOnEnd;
            mOnEnd = null;
            if (onEnd != null)
            {
                onEnd();
            }
        }

        private static void Place(UIAnimItem item, float t)
        {
            var target = item == null ? null : item.AnimTransform;
            if (!target)
            {
                return;
            }
            t = Mathf.Clamp01(t);
            if (item.AnimatePosition)
            {
                target.localPosition = Vector3.Lerp(item.AnimStartPosition, item.AnimEndPosition, t);
            }
            if (item.AnimateScale)
            {
                target.localScale = Vector3.Lerp(item.AnimStartScale, item.AnimEndScale, t);
            }
        }
    }
}
