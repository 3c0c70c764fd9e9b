/*
 * Shows a single slide toggle for cross-promotion consent: the starting value comes from
 * GDPRManager, taps only change a local flag, and that flag is handed to
 * GDPRManager.SetAccountInfo when the player backs out.
 */
using UnityEngine;

public class PrivacySettingsSet : Set {

    [SerializeField]
    private RectTransform Button1;

    private SlideButton SlideButton1;
    /// <summary>
    /// Read once, when the set is constructed.
    /// </summary>
    bool EnableCrossPromotions = GDPRManager.ConsentedCrossPromotions;

    // ---------------------
    // Lifecycle -----------
    // ---------------------

    public PrivacySettingsSet() {
    }

    protected override void Initialize() {
        base.Initialize();

        RefreshContent();
    }

    public override void OnSetFocus() {
        base.OnSetFocus();
    }

    public override void OnBackClicked() {
        base.OnBackClicked();
        // Runs after the base back handling, and this is the only place the toggle's value is
        // saved.
        GDPRManager.SetAccountInfo(EnableCrossPromotions);
    }

    public override void MfControlledUpdate() {
        base.MfControlledUpdate();
    }

    // --------------------
    // Refresh ------------
    // --------------------

    private void RefreshContent() {
        // Creates the button once; later refreshes only push the current flag to it.
        if (!SlideButton1) {
            SlideButton1 = ResourceCache.Inst.Create(UnixyPath.Combine("UI", "SlideButton")).GetComponent<SlideButton>();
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
