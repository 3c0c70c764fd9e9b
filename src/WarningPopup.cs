/*
 * Message popup set up by either Ok or Confirm before display; the stored actions run after
 * CloseSet, through PlayCloseAnim.
 */
using System;
using UnityEngine;
using MfUnity.UI.UIAnim;
using UnityEngine.UI;
using MfUnity.Localization;

public class WarningPopup : Popup
{
    public GameObject CancelButton;
    public Text MessageText;
    public Text OkText;
    public Text CancelText;

    private Action OnCancelAction;
    private Action OnOkAction;

    public void Ok(string message, Action okAction = null, string okText = null)
    {
        MessageText.text = message;
        OnOkAction = okAction;
        // Ok stores one action for both paths, so back also runs okAction, since the cancel button
        // is hidden.
        OnCancelAction = okAction;
        OkText.text = string.IsNullOrEmpty(okText) ? Loc.Get("ok") : okText;
        CancelButton.SetActive(false);
    }

    public void Confirm(string message, Action okAction, Action cancelAction = null, 
                        string okText = null, string cancelText = null)
    {
        MessageText.text = message;
        OnOkAction = okAction;
        OnCancelAction = cancelAction;
        // Null or empty labels fall back to the localized yes and no.
        OkText.text = string.IsNullOrEmpty(okText) ? Loc.Get("yes") : okText;
        CancelText.text = string.IsNullOrEmpty(cancelText) ? Loc.Get("no") : cancelText;
        CancelButton.SetActive(true);
    }

    /// <summary>
    /// Back acts as cancel; after Confirm with no cancelAction it only closes.
    /// </summary>
    public override void OnBackClicked()
    {
        PlayCloseAnim(OnCancelAction);
    }

    public void OnCancelClicked()
    {
        PlayCloseAnim(OnCancelAction);
    }

    public void OnOkClicked()
    {
        PlayCloseAnim(OnOkAction);
    }
}
