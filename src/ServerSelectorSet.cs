/*
 * A set whose Back button does nothing, because its override is empty.
 */
using MfUnity.UI.Set;
using UnityEngine;

public class ServerSelectorSet : Set {

    public override void OnBackClicked()
    {
        
    }
}
