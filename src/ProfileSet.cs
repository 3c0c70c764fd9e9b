/*
 * Profile screen that shows the player's picture, face, name and coin count, and lets the player
 * rename themselves. MfControlledUpdate polls the private player data's version and redraws
 * through RefreshPlayerInfo when it changes. The name box reports finished edits to OnNameEndEdit,
 * which checks the text and, if it passes, sends it through Player.Profile.SetName and redraws
 * from the success callback. Back is refused while the stored name is empty.
 */
using System; 
using UnityEngine;
using UnityEngine.UI;

using MfCommon.Diagnostics; 

using MfUnity.Extensions;
using MfUnity.Localization;
using MfUnity.UI.UIAnim;
using MfUnity.UI.Utility.Tween; 
using Code;

public class ProfileSet : Set
{
    public const int kMaxNameLength = 12;
    public const float kProfileIconSize = 184f;

    public Image Image;
    public Image PsychImage;
    public Text PsychedText;
    public Text CoinsText;
    public NativeEditBox InputField;

    /// <summary>
    /// Last version drawn. It starts at 0, so the first update redraws whenever the live version is
    /// not 0.
    /// </summary>
    int PlayerPrivateVersion;

    // ---------------------
    // Lifecycle -----------
    // ---------------------
    public ProfileSet() {
    }

    // ---------------------
    // Refresh -------------
    // ---------------------
    public override void MfControlledUpdate()
    {
        base.MfControlledUpdate();

        if (PlayerPrivateVersion != Player.PlayerPrivateInstance.Version) {
            RefreshPlayerInfo();
            PlayerPrivateVersion = Player.PlayerPrivateInstance.Version;
        }
    }

    void RefreshPlayerInfo()
    { 
        PlayerPrivateVersion = Player.PlayerPrivateInstance.Version;
        Image.SetSprite(Player.Profile.GetProfilePictureSprite());
        PsychImage.SetSprite(Player.Profile.GetPsychFaceSprite());

        // The box gets the stored name only on first setup; later redraws leave its text as it is.
        if (!InputField.IsInitialized) {
            InputField.Initialize(Player.Profile.Name, OnNameValueChanged, OnNameEndEdit);
        }

        // A null name leaves the line empty instead of formatting it.
        PsychedText.text = Player.Profile.Name != null ? Loc.Get("score_ui__player_psych", Player.Profile.Name) : string.Empty;
        CoinsText.text = Loc.Format(Player.PlayerPrivateInstance.Coins);
    }

    // ---------------------
    // Callbacks -----------
    // ---------------------

    public void OnNameValueChanged(string text) {
    }

    /// <summary>
    /// Blank and too-long names put the stored name back in the box and show a warning; nothing is
    /// sent.
    /// </summary>
    public void OnNameEndEdit(string text)
    { 
        // With kMaxNameLength 12, "   " counts as blank and a 13-character name is too long; both
        // put the stored name back. Length is measured before trimming, so surrounding spaces
        // count toward the limit.
        if (string.IsNullOrWhiteSpace(text)) {
            InputField.SetText(Player.Profile.Name);

            Manager.OpenSet<WarningPopup>((set) => {
                set.Ok(Loc.Get("profile_ui__invalid_name_error"));
            });
        }
        else if (text.Length > kMaxNameLength) {
            InputField.SetText(Player.Profile.Name);

            Manager.OpenSet<WarningPopup>((set) => {
                set.Ok(Loc.Get("profile_ui__name_too_long_error", kMaxNameLength));
            });
        }
        else if (Player.Profile.Name != text) {
            string new_name = text.Trim();
            // Captured before the request so the failure handler can put the box back.
            string old_name = Player.Profile.Name;
            Player.Profile.SetName(new_name, () => {
                InputField.SetText(new_name);
                RefreshPlayerInfo();
                
				Core.Analytics.PsychAnalytics.TrackChangeNameNew(new_name, old_name);
				
				MfUnity.ThirdParty.Fabric.MfCrashlyticsGlue.setUserName(new_name);

            }, (err) => {
                InputField.SetText(old_name);

                Manager.OpenSet<WarningPopup>((set) => {
                    set.Ok(Loc.Get("general_error"));
                });
            });
        }
    }

    public void OnIconClicked()
    {
        Manager.OpenSet<PhotoOptionsPopup>((set) => {
            // The chosen picture is passed to Player.Profile.SetProfilePicture, with 184 as the
            // icon size.
            set.Initialize(Player.Profile.SetProfilePicture, null, true, kProfileIconSize);
        });
    }

    public void OnAddYourFaceClicked()
    {
        Manager.OpenSet<YourPsychFaceSet>();
    }

    public void OnStatsClicked()
    {
        Manager.OpenSet<PlayerStatsSet>();
    }

    public override void OnBackClicked()
    { 
        // The player can't leave while no name is stored, and a warning is shown instead of
        // closing.
        if (string.IsNullOrEmpty(Player.Profile.Name))
        {
            Manager.OpenSet<WarningPopup>((set) => {
                set.Ok(Loc.Get("profile_ui__invalid_name_error"));
            });
        }
        else {
            CloseSet();
        }
    }

}
