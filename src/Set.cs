using MfCommon.Diagnostics;
using MfUnity.Extensions;
using MfUnity.UI;
using MfUnity.UI.Set;
using MfUnity.UI.UIAnim;
using MfUnity.Util;
using UnityEngine;
using UnityEngine.UI;
using MfUnity.Localization;

/// <summary>
/// Abstract base template class for a single set, to be sub-classed to customize
/// functionality for a screen.  For example, a basic home screen that fades in
/// and out might be *WelcomeHomeScreen* which only implements the requirements.
/// </summary>
public class Set : MfUnity.UI.Set.Set
{
    public Set()
    {
    }

    /// <summary>
    /// Screens take single touch only, so a second finger cannot press two buttons at once.
    /// </summary>
    public override bool multiTouchEnabled { get { return false; } }

    /// <summary>
    /// Hard close is the default for every screen derived from this class.
    /// </summary>
    public override bool UseSoftClose()
    {
        return false;
    }
}
