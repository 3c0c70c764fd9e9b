/*
 * Shows the about content inside a DeckPopup. Initialize tints the popup, writes the build and
 * data version strings, and gives an InfoButton its label and color under the popup's
 * SourceAnimTransform. OnDestroy destroys that button together with this content.
 */
using UnityEngine;
using UnityEngine.UI;
using MfUnity.Localization;
using Game.Settings;

public class AboutPsych : PopupContent
{
    public Text BuildVersionText;
    public Text DataVersionText;
    InfoButton InfoButton;

    void OnDestroy()
    {
        if (InfoButton) Destroy(InfoButton.gameObject);
    }

    public override void Initialize(DeckPopup popup)
    {
        base.Initialize(popup);

        popup.SetColors(new Color(0.635f, 0.306f, 0.58f), Color.white);

        BuildVersionText.text = AppSettings.BundleVersion;
        DataVersionText.text = GameData.LoadedDataVersion;

        // ShowContent can call Initialize again on the cached content, so the button is created
        // only the first time and is relabeled and reactivated on every call.
        if (!InfoButton)
        {
            InfoButton = ResourceCache.Inst.Create(UnixyPath.Combine("UI", "InfoButton")).GetComponent<InfoButton>();
            InfoButton.transform.SetParent(Popup.SourceAnimTransform, false);
        }
        InfoButton.SetInfo(Loc.Get("home_ui__about_button"), HomeSet.AboutColor, null);
        InfoButton.gameObject.SetActive(true);
    }

    public void OnSolnolixClicked()
    {
        Application.OpenURL("http://www.developer.example");
    }

    public void OnOtherDeveloperClicked()
    {
        Application.OpenURL("http://www.otherdeveloper.example");
    }
}
