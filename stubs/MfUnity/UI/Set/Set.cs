// Stand-in for the maker's MfUnity.UI.Set screen base class (the original framework can't be had).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MfUnity.UI.Set
{
    /// <summary>A set so marked never takes focus from the set below it (it gets no OnSetFocus and covers none).</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class IgnoreSetFocusAttribute : Attribute
    {
    }

    /// <summary>
    /// One screen or popup on the SetManager's stack. The manager calls Initialize once, OnSetFocus when the set
    /// becomes the topmost focus-taking set, OnSetFocusOut when another covers it, MfControlledUpdate every frame
    /// while it is open, and OnBackClicked for the device back button while it is topmost.
    /// </summary>
    public class Set : MonoBehaviour
    {
        /// <summary>Played by the manager when the set opens.</summary>
        public MfUnity.UI.UIAnim.UIAnim OnShowAnim;

        /// <summary>The scene the set needs; SatisfySetRequirements loads it.</summary>
        public string RequiredScene = "Main";

        private List<Canvas> mMainCanvases = new List<Canvas>();
        private bool mInitialized;

        /// <summary>The manager that opened this set.</summary>
        public SetManager Manager { get; internal set; }

        /// <summary>The canvases the set draws on, collected from its GameObject when it is made.</summary>
        public List<Canvas> MainCanvases { get { return mMainCanvases; } }

        public virtual bool multiTouchEnabled { get { return true; } }

        /// <summary>A soft close hides the set's GameObject instead of destroying it.</summary>
        public virtual bool UseSoftClose()
        {
            return false;
        }

        protected virtual void Initialize()
        {
        }

        public virtual void OnSetFocus()
        {
        }

        public virtual void OnSetFocusOut()
        {
        }

        public virtual void MfControlledUpdate()
        {
        }

        /// <summary>The device back button while this set is topmost: closes it.</summary>
        public virtual void OnBackClicked()
        {
            CloseSet();
        }

        /// <summary>Takes the set off its manager's stack and destroys it (batched inside Manager.AllTogether()).</summary>
        protected virtual void CloseSet()
        {
            if (Manager != null)
            {
                Manager.RemoveSet(this);
            }
            else if (this)
            {
                Destroy(gameObject);
            }
        }

        public virtual void OnDestroy()
        {
            if (Manager != null)
            {
                Manager.ForgetSet(this);
            }
        }

        internal void InitializeOnce()
        {
            if (mInitialized)
            {
                return;
            }
            mInitialized = true;
            Initialize();
        }

        internal void InvokeCloseSet()
        {
            CloseSet();
        }
    }
}
