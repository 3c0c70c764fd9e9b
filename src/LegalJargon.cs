/*
 * Shows the legal content inside a DeckPopup. Initialize tints the popup, then creates an
 * InfoButton under the popup's SourceAnimTransform on first use and relabels it on every call,
 * because ShowContent may reinitialize cached content. OnDestroy removes the button, and the two
 * click handlers open external pages.
 */
using UnityEngine;
using UnityEngine.UI;
using MfUnity.Localization;

public class LegalJargon : PopupContent
{
	InfoButton InfoButton;

	void OnDestroy()
	{
		if (InfoButton) Destroy(InfoButton.gameObject);
	}

	public override void Initialize(DeckPopup popup)
	{
		base.Initialize(popup);

		popup.SetColors(new Color(0.098f, 0.616f, 0.667f), Color.white);

		if (!InfoButton)
		{
			InfoButton = ResourceCache.Inst.Create(UnixyPath.Combine("UI", "InfoButton")).GetComponent<InfoButton>();
			InfoButton.transform.SetParent(Popup.SourceAnimTransform, false);
		}
		InfoButton.SetInfo(Loc.Get("home_ui__legal_button"), HomeSet.LegalColor, null);
		InfoButton.gameObject.SetActive(true);
	}

	public void OnTermsOfServiceClicked()
	{
		Application.OpenURL("http://www.studio.example/terms");
	}

	public void OnPrivacyPolicyClicked()
	{
		Application.OpenURL("http://www.studio.example/privacy-policy");
	}
}
