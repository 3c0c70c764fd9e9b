/*
 * Content placed under a DeckPopup: Initialize stores the popup, reparents to its ContentAnchor
 * keeping local layout, and activates it.
 */
using UnityEngine;
using UnityEngine.UI;
using MfUnity.Extensions;

public class PopupContent : MonoBehaviour
{
	public Graphic[] MainColorGraphics;
	public Graphic[] OtherColorGraphics;

	protected DeckPopup Popup;

	public virtual void Initialize(DeckPopup popup)
	{
		Popup = popup;
		transform.SetParent(popup.ContentAnchor, false);
		gameObject.SetActive(true);
	}
}
