/*
 * A swipe toggle: a button panel slides inside a slider panel between an on end (left) and an off
 * end (right). OnPointerDown records the press, and Update polls the mouse to drive OnDrag and
 * OnEndDrag. OnEndDrag decides whether the swipe was long and level enough to flip IsOff. Update
 * also moves the button toward TargetSlideValue each frame.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UObject = UnityEngine.Object;

using MfCommon.Extensions;
using MfUnity;
using MfUnity.Extensions;

public class HiddenPanel : MonoBehaviour, IPointerDownHandler
{
    public RectTransform ButtonPanel;
    public RectTransform SliderPanel;

    private bool IsOff;
    private float TargetSlideValue;

    private Vector2 PressPosition = Vector2.zero;
    private Vector2 LastPosition = Vector2.zero;

    private float SlideMin { get { return ButtonPanel.rect.width / 2f; } }
    private float SlideMax { get { return SliderPanel.rect.width - SlideMin; } }

    public void Initialize(bool isOff=true)
    {
        SetState(isOff);
        ButtonPanel.anchoredPosition = Vector2.right * TargetSlideValue;
    }

    private void Update()
    {
        // Vector2.zero means no press is being tracked; OnEndDrag sets it back.
        if(PressPosition != Vector2.zero)
        {
            // A vertical drift beyond half the slide travel ends the drag.
            float clickHeightMax = (SlideMax - SlideMin) / 2f;
            if (Input.GetMouseButton(0) && Mathf.Abs(Input.mousePosition.y - PressPosition.y) <= clickHeightMax)
            {
                LastPosition = Input.mousePosition;
                OnDrag(LastPosition);
            }
            else
            {
                OnEndDrag(LastPosition);
            }
        }

        if (!Mathf.Approximately(ButtonPanel.anchoredPosition.x, TargetSlideValue))
        {
            // The button moves at most 60 units per frame.
            ButtonPanel.anchoredPosition = Vector2.MoveTowards(ButtonPanel.anchoredPosition, Vector2.right * TargetSlideValue, 60);
        }
    }

    public void UpdateTargetSlideValue(float value)
    {
        TargetSlideValue = Mathf.Lerp(SlideMin, SlideMax, value);
    }

    public void SetState(bool isOff)
    {
        UpdateTargetSlideValue(isOff ? 1f : 0f);
        IsOff = isOff;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        PressPosition = eventData.position;
        LastPosition = eventData.position;
    }

    public void OnDrag(Vector2 pos)
    {
        if (PressPosition == Vector2.zero) return;

        if (IsOff)
        {
            // While off, the button rests at the right end, so a zero drag gives 1 and a leftward
            // drag of the full slider width gives 0; the lerp clamps beyond that.
            UpdateTargetSlideValue((pos.x - PressPosition.x + SliderPanel.rect.width) / SliderPanel.rect.width);
        }
        else
        {
            UpdateTargetSlideValue((pos.x - PressPosition.x) / SliderPanel.rect.width);
        }
    }

    public void OnEndDrag(Vector2 pos)
    {
        float clickHeightMax = (SlideMax - SlideMin) / 2f;
        float distX = pos.x - PressPosition.x;
        float distY = pos.y - PressPosition.y;
        // Example: a slider of width 300 and a button of width 100 give SlideMin 50, SlideMax 250
        // and a threshold of 100. Switching from off then needs a leftward drag of at least 100
        // with no more than 100 vertical drift; otherwise the button returns to its current side.
        if ((Math.Abs(distY) > clickHeightMax) || (IsOff && distX > -clickHeightMax) || (!IsOff && distX < clickHeightMax))
        {
            SetState(IsOff);
        }
        else
        {
            SetState(!IsOff);
        }
        PressPosition = Vector2.zero;
    }
}
