/*
 * Shows a bundle offer with a deck fan. A click records this button in the static ViewedInst,
 * collapses the fan, and then opens DeckPackPopup for the same bundle. ResetViewedInst later
 * replays the expand animation on that button if it is still active and clears the record.
 * OnEnable replays the expand whenever a bundle has been set.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UObject = UnityEngine.Object;

using MfCommon.Extensions;
using MfUnity;
using MfUnity.Extensions;
using MfUnity.Localization;

public class DeckPackButton : MonoBehaviour
{
    private static DeckPackButton _ViewedInst;
    public static DeckPackButton ViewedInst { get { return _ViewedInst; } }
    public static void ResetViewedInst()
    {
        if(_ViewedInst != null && _ViewedInst.DeckFan)
        {
            if (_ViewedInst.gameObject.activeSelf)
            {
                _ViewedInst.DeckFan.PlayExpandAnim();
            }
            _ViewedInst = null;
        }
    }

    [SerializeField]
    private Text TitleText;
    [SerializeField]
    private Text SubTitleText;
    [SerializeField]
    private Text DescText;

    [SerializeField]
    private DeckFanGroup DeckFan;

    private IapItem BundleIapItem;

    private void OnEnable()
    {
        if(BundleIapItem != null)
        {
            DeckFan.PlayExpandAnim();
        }
    }

    public void SetPack(IapItem bundleIapItem)
    {
        BundleIapItem = bundleIapItem;
        DeckFan.SetPack(bundleIapItem);
        TitleText.text = Loc.Get("bundle_pack_ui__pack_title");
        SubTitleText.text = Loc.Get("bundle_pack_ui__pack_subtitle");
        DescText.text = Loc.Get("bundle_pack_ui__pack_desc");
    }

    public void OnClicked()
    {
        _ViewedInst = this;
        // If the fan is already collapsed, PlayCollapseAnim runs this callback at once, so the
        // popup opens without waiting.
        DeckFan.PlayCollapseAnim(() =>
        {
            App.Inst.SetManager.OpenSet<DeckPackPopup>((DeckPackPopup set) =>
            {
                PsychAudio.Inst.PlayOnce("DeckZoom");
                set.SetPack(BundleIapItem);
            });
        });
    }
}
