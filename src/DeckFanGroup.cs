/*
 * Displays a bundle's decks as a fan of cards that rotates between a collapsed and an expanded
 * pose. SetPack turns the bundle's loot list into deck templates, reuses or creates one DeckButton
 * per deck, and snaps to the current target pose. PlayExpandAnim and PlayCollapseAnim set a new
 * target, reset AnimLerp and open a LoadingPopup. LateUpdate then advances AnimLerp and rotates
 * the cards; on reaching the target it closes the popup and runs the stored end callback once.
 * OnDisable finishes a pending animation at once, since LateUpdate no longer runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UObject = UnityEngine.Object;

using MfCommon.Extensions;
using MfUnity;
using MfUnity.Extensions;

public class DeckFanGroup : MonoBehaviour
{
    public RectTransform DeckAnchor;

    [SerializeField]
    private FanState TargetFanState = FanState.Collapsed;
    [SerializeField]
    private float FanAnimSpeed = 0.3f;

    /// <summary>
    /// x is the half-spread around the middle of the angle range, y is a vertical offset for each
    /// card, and z and w are the angles in degrees at the two ends of the range.
    /// </summary>
    [SerializeField]
    private Vector4 FanConfig = new Vector4(6f, 17f, 45f, -45f);

    private FanState AnimState = FanState.Collapsed;
    private float AnimLerp = 0;
    private int DeckCount = 0;

    private List<DeckButton> DeckButtons = new List<DeckButton>();

    private Action OnCollapseAction;
    private Action OnExpandAction;
    private LoadingPopup FanAnimBlocker;

    private void OnDisable()
    {
        if(AnimState != TargetFanState)
        {
            // if Deactive, Put Object instantly to its FanState
            ForceAnimState(TargetFanState);
            // ForceAnimState has already set AnimState to the target, so the end handler is called
            // directly to close the blocker and run the pending callback.
            switch (TargetFanState)
            {
                case FanState.Expanded:
                    OnExpandEnd();
                    break;
                case FanState.Collapsed:
                    OnCollapseEnd();
                    break;
            }
        }
    }

    private void LateUpdate()
    {
        UpdateAnimState();
    }

    private void UpdateAnimState()
    {
        if (AnimState != TargetFanState)
        {
            // FanAnimSpeed acts as a duration in seconds. At 0.3 and 60 frames per second, each
            // frame adds about 0.056, so the animation ends after about 18 frames.
            AnimLerp += Time.deltaTime / FanAnimSpeed;
            switch (TargetFanState)
            {
                case FanState.Expanded:
                    if (AnimLerp >= 1)
                    {
                        OnExpandEnd();
                    }
                    break;
                case FanState.Collapsed:
                    if (AnimLerp >= 1)
                    {
                        OnCollapseEnd();
                    }
                    break;
            }
            UpdateFan(AnimLerp);
        }
    }

    private void UpdateFan(float lerp)
    {
        for (int i = 0; i < DeckCount; i++)
        {
            DeckButton deckItem = DeckButtons.GetOrDefault(i);
            if(deckItem != null)
            {
                // Expanding sweeps each card from GetFanRotation(0), the z end (45 by default), to
                // its fan angle. Collapsing sweeps from the fan angle to GetFanRotation(1), the w
                // end (-45). Mathf.Lerp clamps lerp to 0..1.
                if(TargetFanState == FanState.Expanded)
                {
                    float value = Mathf.Lerp(GetFanRotation(0), GetFanRotation(i, DeckCount), lerp);
                    deckItem.transform.localEulerAngles = Vector3.forward * value;
                }
                else if (TargetFanState == FanState.Collapsed)
                {
                    float value = Mathf.Lerp(GetFanRotation(i, DeckCount), GetFanRotation(1), lerp);
                    deckItem.transform.localEulerAngles = Vector3.forward * value;
                }
            }
        }
    }

    private void OnExpandEnd()
    {
        AnimLerp = 1;
        AnimState = FanState.Expanded;
        if (FanAnimBlocker)
        {
            FanAnimBlocker.Close();
        }

        OnExpandAction.SafeInvoke();
        OnExpandAction = null;
    }

    private void OnCollapseEnd()
    {
        AnimLerp = 1;
        AnimState = FanState.Collapsed;
        if (FanAnimBlocker)
        {
            FanAnimBlocker.Close();
        }

        OnCollapseAction.SafeInvoke();
        OnCollapseAction = null;
    }

    /// <summary>
    /// Jumps straight to the final pose without firing end callbacks; an animation's blocker is
    /// closed.
    /// </summary>
    private void ForceAnimState(FanState target)
    {
        if (FanAnimBlocker)
        {
            FanAnimBlocker.Close();
        }
        AnimLerp = 1;
        switch (target)
        {
            case FanState.Expanded:
                UpdateFan(AnimLerp);
                break;
            case FanState.Collapsed:
                UpdateFan(AnimLerp);
                break;
        }
        AnimState = TargetFanState = target;
    }

    protected virtual DeckButton GetDeckItem()
    {
        return ResourceCache.Inst.Create(UnixyPath.Combine("UI", "DeckButton")).GetComponent<DeckButton>();
    }

    public void SetPack(IapItem bundleIapItem)
    {
        // Only loot of type Decks is matched, by LootName against each template's RowName. The
        // first match is taken and unmatched loot is skipped, so loots [deckA, coins, deckB] give
        // two cards.
        List<Loot> LootList = GameData.LootData.GetLootList(bundleIapItem.LootListName);
        List<DeckTemplate> deckList = new List<DeckTemplate>();

        foreach (Loot loot in LootList)
        {
            for(int i = 0; i < GameData.DecksData.AllDecks.Count; i++)
            {
                if(GameData.DecksData.AllDecks[i].RowName == loot.LootName && loot.LootType == LootTypes.Decks)
                {
                    deckList.Add(GameData.DecksData.AllDecks[i]);
                    break;
                }
            }
        }

        DeckCount = deckList.Count;
        int j = 0;
        foreach (DeckTemplate deck in deckList)
        {
            // Buttons are reused by index, and only missing ones are created and placed. Any
            // surplus beyond DeckCount is hidden below and left out of UpdateFan.
            DeckButton deckItem = DeckButtons.GetOrDefault(j);
            if (deckItem == null)
            {
                deckItem = GetDeckItem();
                RectTransform rt = (RectTransform)deckItem.transform;
                // The pivot lies 2.5 card heights below the card, so rotation swings the card
                // around a point under the group. The position then sets that pivot three card
                // heights down, plus FanConfig.y.
                rt.pivot = new Vector2(0.5f, -2.5f);
                rt.SetParent(DeckAnchor, false);
                rt.localPosition = Vector3.up * (rt.rect.height * -3 + FanConfig.y);
                DeckButtons.Add(deckItem);
            }
            deckItem.SetDeck(deck);
            deckItem.gameObject.SetActive(true);
            j++;
        }
        for (; j < DeckButtons.Count; j++)
        {
            DeckButtons[j].gameObject.SetActive(false);
        }
        ForceAnimState(TargetFanState);
    }

    public void PlayExpandAnim(Action onEnd = null)
    {
        // Unlike collapse, an expand request while already expanded returns without running onEnd.
        if(TargetFanState == FanState.Expanded)
            return;

        AnimLerp = 0;
        FanAnimBlocker = LoadingPopup.Create(3f);
        OnExpandAction = onEnd;
        TargetFanState = FanState.Expanded;
    }

    public void PlayCollapseAnim(Action onEnd = null)
    {
        // Already collapsed: there is nothing to animate, so onEnd runs at once.
        if (TargetFanState == FanState.Collapsed)
        {
            onEnd.SafeInvoke();
            return;
        }

        AnimLerp = 0;
        FanAnimBlocker = LoadingPopup.Create(3f);
        OnCollapseAction = onEnd;
        TargetFanState = FanState.Collapsed;
    }

    private float GetFanRotation(int index, int count)
    {
        float range = Mathf.Abs(FanConfig.z - FanConfig.w);
        float middle = range / 2;
        // With the defaults (range 90, middle 45, x 6) and three cards, index 0 maps to 39/90 and
        // 6 degrees, index 1 to 0, and index 2 to -6. A single card gets fraction 0 and so 6
        // degrees, because count - 1 is raised to 1.
        float fraction = index / ((float)Mathf.Max(count - 1, 1));

        return GetFanRotation(Mathf.Lerp(middle - FanConfig.x, middle + FanConfig.x, fraction) / range);
    }

    private float GetFanRotation(float lerp)
    {
        return Mathf.Lerp(FanConfig.z, FanConfig.w, lerp);
    }
}
