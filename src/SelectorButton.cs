/*
 * Selectable button that parents itself under an anchor, shows a label and reports clicks to a
 * callback; its Image object is the on/off indicator.
 */
using System;
using MfUnity.Extensions;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SelectorButton : Selectable, IPointerClickHandler
{
	public Image Image;
	public Text Text;

	Action<SelectorButton> OnClickAction;

	public void Initialize(Transform anchor, string text, Action<SelectorButton> onClick, bool isOn = false)
	{
		transform.SetParent(anchor, false);

		Text.text = text;
		OnClickAction = onClick;

		SetState(isOn);
	}

	public void SetState(bool isOn)
	{
		// Only the indicator is toggled; clicks are reported either way.
		Image.gameObject.SetActive(isOn);
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		OnClickAction.SafeInvoke(this);
	}
}
