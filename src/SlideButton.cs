/*
 * A toggle switch whose knob slides across a panel, with position and colors all set by one 0 to 1
 * value in UpdateKnob. Dragging moves the knob live. Releasing past half the knob's travel, or a
 * plain click, passes the opposite state to the callback. IsOn and the resting knob change only
 * when SetState is called, so the callback owner must call SetState to complete a toggle. A short
 * drag snaps the knob back to its current state.
 */
using System;
using Code.UI;
using MfCommon.Diagnostics;
using MfCommon.Extensions;
using MfUnity.Extensions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Assert = MfCommon.Diagnostics.Assert;


public class SlideButton : Selectable, IPointerClickHandler, IDragHandler, IEndDragHandler {
	public RectTransform KnobPanel = null;
	public RectTransform SliderPanel = null;
	public Image SliderImage = null;
	public Outline[] Outlines = null;

	/// <summary>
	/// Half the knob width keeps the knob centre inside the slider; e.g. knob 40 and slider 200
	/// give a range of 20 to 180.
	/// </summary>
	private float SlideMin { get { return KnobPanel.rect.width / 2; } }
	private float SlideMax { get { return SliderPanel.rect.width - SlideMin; } }

	private bool IsOn = false;
	private Action<bool> OnClickAction;

	Color ActiveColor = new Color(77 / 255f, 216 / 255f, 101 / 255f);
	Color InactiveColor = new Color(214 / 255f, 206 / 255f, 198 / 255f);

	public void Initialize(Transform anchor, Action<bool> onClick, bool isOn = false) {
		transform.SetParent(anchor, false);
		OnClickAction = onClick;
		SetState(isOn);
	}

	/// <summary>
	/// Mathf.Lerp and Color.Lerp clamp value to 0..1, so a drag past either end holds the knob at
	/// that end.
	/// </summary>
	public void UpdateKnob(float value) {
		KnobPanel.anchoredPosition = Vector2.right * Mathf.Lerp(SlideMin, SlideMax, value);
		SliderImage.color = Color.Lerp(Color.white, ActiveColor, value);

		foreach (var outline in Outlines) {
			outline.effectColor = Color.Lerp(InactiveColor, ActiveColor, value);
		}
	}

	public void SetState(bool isOn) {
		UpdateKnob(isOn ? 1f : 0f);
		IsOn = isOn;
	}


	public void OnDrag(PointerEventData eventData) {
		if (IsOn) {
			// When on, the drag offset is measured from the full-right position; e.g. dragging
			// left by half the slider width gives 0.5.
			UpdateKnob(((eventData.position.x - eventData.pressPosition.x) + SliderPanel.rect.width) / SliderPanel.rect.width);
		} else {
			UpdateKnob((eventData.position.x - eventData.pressPosition.x) / SliderPanel.rect.width);
		}
	}

	public void OnEndDrag(PointerEventData eventData) {
		// The threshold is half the knob's travel; with a range of 20 to 180 it is 80 pixels
		// either way.
		var slideRange = (SlideMax - SlideMin) / 2;
		var slideTraveled = Mathf.Abs(eventData.position.x - eventData.pressPosition.x);

		if (slideTraveled > slideRange) {
			// The callback receives the requested state; IsOn and the knob stay as they are here.
			OnClickAction.SafeInvoke(!IsOn);
		}
		else {
			SetState(IsOn);
		}
	}

	public void OnPointerClick(PointerEventData eventData) {
		OnClickAction.SafeInvoke(!IsOn);
	}
}
