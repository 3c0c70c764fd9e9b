using System;
using System.Collections.Generic;
using MfCommon.Diagnostics;
using MfUnity.UI;
using MfUnity.UI.Set;
using MfUnity.Util;
using MfUnity.Extensions;
using UnityEngine;
using UnityEngine.SceneManagement;
using Core.Logging;

/// <summary>
///
/// The SetManager singleton.
///
/// This is the main set manager class, wherein sets are created, managed,
/// and finally destroyed.
///
/// </summary>
public class PsychSetManager : SetManager
{
    public const int kInputBlockerSortOrder = 4500;

    /// <summary>
    /// Derived set managers should not use Application.LoadLevel inside this function.
    /// Particularly, the order of subscribers is not predicted, and subscribers may not
    /// be able to recieve the last set.
    /// </summary>
    /// <param name="async"></param>
    /// <param name="setname"></param>
    /// <returns></returns>
    protected override IAsyncToken<GameObject> CreateSet(bool async, string setname)
    {
        var token = new AsyncToken<GameObject>();
                
        var go = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load<GameObject>("UI/Set/" + setname));
        token.Succeed(go);
        return token;
    }

    /// <summary>
    /// We need to draw above almost everything as even our loading overlay uses the set managers.
    /// </summary>
    /// <returns></returns>
    protected override int GetInputBlockerSortOrder()
    {
        return kInputBlockerSortOrder;
    }

    protected override string GetLevelName()
    {
        return SceneManager.GetActiveScene().name;
    }

    protected override void SatisfySetRequirements(MfUnity.UI.Set.Set set, Action onfinish)
    {
        {
            //  Set the scene here for compatibility sakes
            SceneManager.LoadScene(set.RequiredScene);

            //  Wait for next frame before calling onfinish
            CoroutineRunner.NextFrame(() =>
            {
                if(onfinish != null)
                    onfinish();
            });
        }
    }

    public override void GoToSet<T>(bool popToIfExists, Action<T> onInit = null, bool ignoreInheritance = true)
    {
        // Determine if we are headed to the home set, we need to wipe our entire 
        Type setType = typeof(T);
        if(setType == typeof(HomeSet))
        {
            MfUnity.UI.Set.Set set = GetSetByTypeTopmost(setType, ignoreInheritance);

            // Check for non-existent sets
            if(!set)
            {
                using(AllTogether())
                {
                    PopAllSets();
                    OpenSet<T>(setType, onInit);
                }
                return;
            }

            // If we are open anywhere behind the front most pop it
            if(popToIfExists)
            {
                PopToSet((T)set, onInit);
            }
            // Otherwise we are done and should set up the data context
            // I don't believe there is a scenario where we would want to tear down the old context in favor of the new one in this context
            else
            {
                onInit.SafeInvoke((T)set);
            }

            return;
        }

        base.GoToSet<T>(popToIfExists, onInit, ignoreInheritance);
    }

    /// <summary>
    /// Assigns canvases to all sets in a waterfall manner
    /// </summary>
    protected override void AssignCanvasSortOrders()
    {
        // Store the current popup to base canvas off of
        Popup lastPopup = null;
        List<Popup> popUpStack = new List<Popup>();
        int sortOrder = 1000;

        // Enumerate the entire stack in order to waterfall its canvases to give each set their own slice of the pie
        for(int i = 0; i < this.SetStack.Count; i++)
        {
            MfUnity.UI.Set.Set set = this.SetStack[i];

            if(set is Popup)
            {
                var popup = (Popup)set;

                // If we encounter a spot where we should blur let everything know about it
                if(popup.BlurPanel)
                {
                    popUpStack.Clear();

                    lastPopup = popup;
                    popup.BlurPanel.SetActive(false);
                }

                if(lastPopup)
                    popUpStack.Add(popup);
            }

            // Enumerate and assign each canvas a unique sorting order to give us ample room to wiggle (10 canvases per set)
            foreach(Canvas canvas in this.SetStack[i].MainCanvases)
            {
                ConfigureCanvas(canvas);
                canvas.sortingOrder = sortOrder++;
            }
        }

        // Get our popup stack in the right order so we get proper sortingOrders
        foreach(Popup popup in popUpStack)
        {
            for(int iCanvas = 0;iCanvas < popup.MainCanvases.Count;iCanvas++)
            {
                ConfigureOverlayCanvas(popup.MainCanvases[iCanvas]);
            }
        }

        // If we are currently blurring re-enable our blur panels
        if(lastPopup)
        {
            lastPopup.BlurPanel.SetActive(true);

            // We only want to toggle the blur effect when we need too
            if(App.Inst.BlurBehind.enabled == false)
                App.Inst.BlurBehind.enabled = true;   
        }
        // Otherwise we need to disable the full screen blur
        else
        {
            // We only want to toggle the blur effect when we need too
            if(App.Inst.BlurBehind.enabled == true)
                App.Inst.BlurBehind.enabled = false;          
        }
    }

    public void ConfigureOverlayCanvas(Canvas canvas)
    {
        canvas.renderMode = RenderMode.ScreenSpaceOverlay;
        canvas.planeDistance = 800;

        canvas.worldCamera = this.Camera;
    }
}
