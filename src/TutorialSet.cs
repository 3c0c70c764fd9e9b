/*
 * Points a tutorial message at a target transform. Each LateUpdate, the focus marker follows the
 * target's vertical position, and the info panel moves to the opposite side with its arrow
 * flipped. Dismissing closes the set and then runs the optional callback.
 */
using MfUnity.Extensions;
using MfUnity.UI.Set;
using System;
using UnityEngine;
using UnityEngine.UI;

public class TutorialSet : Set
{
    public RectTransform FocusPoint;
    public RectTransform InfoPanel, ArrowPanel;
    public Text MessageText;

    private Transform Target;
    private bool IsAboveTarget;
    /// <summary>
    /// Distance of the info panel from its anchor. Its sign is flipped to place the panel on the
    /// other side.
    /// </summary>
    private Vector2 InfoOffset = new Vector2(0, 440);

    private Action OnCompleteAction;

    private void LateUpdate()
    {
        if (Target)
        {
            FocusPoint.position = new Vector3(FocusPoint.position.x, Target.position.y, FocusPoint.position.z);

            // The panel is moved only when the focus point crosses y = 0. Above zero puts the
            // panel below with a normal arrow; at or below zero puts it above with the arrow
            // flipped vertically.
            if (FocusPoint.anchoredPosition.y > 0 && IsAboveTarget)
            {
                InfoPanel.anchoredPosition = new Vector2(-InfoOffset.x, -InfoOffset.y);
                ArrowPanel.localScale = Vector3.one;
                IsAboveTarget = false;
            }
            else if (FocusPoint.anchoredPosition.y <= 0 && !IsAboveTarget)
            {
                InfoPanel.anchoredPosition = new Vector2(InfoOffset.x, InfoOffset.y);
                ArrowPanel.localScale = new Vector3(1, -1, 1);
                IsAboveTarget = true;
            }
        }
    }

    public void SetTarget(Transform target, string message, Action onComplete = null)
    {
        Target = target;
        MessageText.text = message;
        OnCompleteAction = onComplete;
    }

    public void OnDismissClicked()
    {
        CloseSet();

        // The callback runs after closing, and SafeInvoke is used because onComplete may be left
        // null.
        OnCompleteAction.SafeInvoke();
    }

    /// <summary>
    /// Back is ignored, so the tutorial can only be closed through its dismiss button.
    /// </summary>
    public override void OnBackClicked()
    {

    }
}
