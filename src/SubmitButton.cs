/*
 * OnClick fires when a press that began on this control is released, wherever the pointer is by
 * then. The release is detected by polling input in Update rather than by a pointer-up event.
 */
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class SubmitButton : Selectable {
    public Button.ButtonClickedEvent OnClick;

    private bool IsSubmitting;

    private void Update() {
        if (IsSubmitting) {
            if (UnityEngine.Input.touchCount == 0 && !UnityEngine.Input.GetMouseButton(0)) {
                // No touch. Mouse button is not pressed. Could happen when moving mouse while mouse button is pressed.
                if (OnClick != null) {
                    OnClick.Invoke();
                }
                IsSubmitting = false;
            }
            else if (UnityEngine.Input.GetMouseButtonUp(0)) {
                if (OnClick != null) {
                    OnClick.Invoke();
                }
                IsSubmitting = false;
            }
        }
    }

    public override void OnPointerDown(PointerEventData eventData) {
        base.OnPointerDown(eventData);
        IsSubmitting = true;
    }
}
