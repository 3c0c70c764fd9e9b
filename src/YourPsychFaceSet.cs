using UnityEngine;

using MfUnity;
using MfUnity.Extensions;
using MfUnity.UI.UIAnim;
using Code;

public class YourPsychFaceSet : Set
{
    /// <summary>
    /// Closes this set only after a picture URL is delivered and saved to the profile.
    /// </summary>
    public void OnAddYourFaceClicked()
    {
        Manager.OpenSet<PhotoOptionsPopup>((PhotoOptionsPopup set) =>
        {
            set.Initialize((string url) => { Player.Profile.SetPsychFacePicture(url); CloseSet(); }, null, false, 512);
        });
    }

    public override void OnBackClicked()
    {
        CloseSet();
    }
}
