/*
 * Runs a short pre-round countdown. StartCountdown shows the next round's deck and arms the
 * counter. Update then replays the bump animation each time the previous one finishes, showing 3,
 * 2, 1 with a sound, before it sets CountdownCompleted.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UObject = UnityEngine.Object;

using MfCommon.Extensions;
using MfUnity;
using MfUnity.Extensions;
using MfUnity.UI.UIAnim;
using Code;

public class CountdownPanel : MonoBehaviour
{
    public UIAnim BumpUIAnim;
    public Text CountdownAnimText;
    public RectTransform DeckAnimAnchor;

    private DeckButton DeckButton;

    private int WaitCount;

    private const int CountdownTime = 4;

    [NonSerialized]
    public bool CountdownCompleted = true;

    public void Initialize(Transform anchor)
    {
        transform.SetParent(anchor, false);
    }

    private void Update()
    {
        // Each step waits for the bump to stop playing. Starting from WaitCount 4, the first bump
        // shows blank text, the next three show "3", "2" and "1" each with the sound, and the
        // check at 0 marks the countdown complete.
        if (!CountdownCompleted && !BumpUIAnim.IsPlaying)
        {
            if (WaitCount <= 0)
            {
                CountdownCompleted = true;
            }
            else
            {
                BumpUIAnim.Animate();
                if (WaitCount <= CountdownTime - 1)
                {
                    CountdownAnimText.text = WaitCount.ToString();
                   PsychAudio.Inst.PlayOnce("321");
                }
                else
                {
                    CountdownAnimText.text = string.Empty;
                }
                WaitCount--;
            }
        }
    }

    public void StartCountdown()
    {
        if (!DeckButton)
        {
            // The deck button is created on first use and reused by later countdowns.
            DeckButton = ResourceCache.Inst.Create(UnixyPath.Combine("UI", "DeckButton")).GetComponent<DeckButton>();
            DeckButton.transform.SetParent(DeckAnimAnchor, false);
        }
        DeckButton.SetDeck(Player.GameInstance.DeckTemplateForNextRound);
        DeckButton.gameObject.SetActive(true);
        CountdownAnimText.text = string.Empty;
        WaitCount = CountdownTime;
        CountdownCompleted = false;
    }

}
