/*
 * Shows a single slide toggle for cross-promotion consent, created over Button1, and sends the
 * chosen value to GDPRManager when the player backs out.
 */
using UnityEngine;
using MfUnity.Extensions;
using MfUnity.Localization;

public class GDPROptionalConsent : Set 
{
	[SerializeField]
    RectTransform Button1;
    SlideButton SlideButton1;
    /// <summary>
    /// Starts true, so consent stays on unless switched off.
    /// </summary>
    bool EnableCrossPromotions = true;

	protected override void Initialize()
	{
		base.Initialize();
		RefreshContent();
	}
	
    public override void OnSetFocus()
    {
        base.OnSetFocus();
    }

	public override void MfControlledUpdate()
	{
		base.MfControlledUpdate();
	}
	
	public override void OnBackClicked()
	{
		base.OnBackClicked();
        GDPRManager.SetAccountInfo(EnableCrossPromotions);
	}

	void RefreshContent()
	{
		// The toggle is created only once; later refreshes just resync its state.
		if(!SlideButton1)
		{
            SlideButton1 = ResourceCache.Inst
                .Create(UnixyPath.Combine("UI","SlideButton")).GetComponent<SlideButton>();

			SlideButton1.Initialize(Button1, OnButton1Clicked);
			SlideButton1.gameObject.SetActive(true);
		}

        SlideButton1.SetState(EnableCrossPromotions);
	}
    
    public void OnButton1Clicked(bool isOn)
    {
        EnableCrossPromotions = isOn;
        SlideButton1.SetState(EnableCrossPromotions);
    }
}
