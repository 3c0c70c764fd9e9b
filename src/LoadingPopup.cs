/*
 * Opens a spinner popup that stays transparent until its delay runs out, then shows the spinner
 * and rotates it on each update. Back is ignored, and Close does nothing when the object is
 * already destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
using MfUnity.UI.Set;

[IgnoreSetFocus]
public class LoadingPopup : Popup
{
    public RectTransform Spinner;
    public CanvasGroup CanvasGroup;

    float ShowTimer;

    // Create and open a loading spinner
    public static LoadingPopup Create(float waitSecondsToShow = 1f)
    {
        var loading = App.Inst.SetManager.OpenImmediate<LoadingPopup>();
        loading.CanvasGroup.alpha = 0f;
        loading.ShowTimer = waitSecondsToShow;
        return loading;
    }

    // Close
    public void Close()
    {
        if (this)
            CloseSet();
    }

    public override void MfControlledUpdate()
    {
        ShowTimer -= Time.deltaTime;
        if (ShowTimer <= 0f)
        {
            if (CanvasGroup.alpha < 1f) CanvasGroup.alpha = 1f;
            // The spinner turns in five 72-degree jumps per second; e.g. Time.time 1.45 gives
            // floor(0.45/0.2)=2, which is -144 degrees.
            Spinner.eulerAngles = new Vector3(0f, 0f, Mathf.Floor((Time.time % 1f) / 0.2f) * 0.2f * -360f);
        }
    }

    public override void OnBackClicked() { }
}
