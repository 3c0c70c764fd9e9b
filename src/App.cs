using Code.Plugins;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The component on the boot object: owns the set manager, opens the login screen on start and
/// starts the services nothing else starts (Swrve, Facebook, the push-notification prompt).
/// </summary>
public class App : MfApp
{
    public static new App Inst { get; private set; }

    private static bool OutOfSpaceReported;

    /// <summary>
    /// True once after the static-data download found too little free space: the login screen
    /// then fails with DiskAdditionalSpaceRequired (bytes), and its retry downloads again.
    /// </summary>
    public static bool IsOutOfSpace
    {
        get
        {
            bool reported = OutOfSpaceReported;
            OutOfSpaceReported = false;
            return reported;
        }
    }

    public static long DiskAdditionalSpaceRequired { get; private set; }

    public PsychSetManager SetManager { get; private set; }

    /// <summary>
    /// The full-screen blur under a blurring popup; PsychSetManager switches it.
    /// </summary>
    public Behaviour BlurBehind { get; private set; }

    /// <summary>
    /// How long (seconds) the app may usually stay minimized before the login runs again.
    /// </summary>
    private const int kReloginOnMinimizeDuration = 60;

    /// <summary>
    /// The allowed time for the current minimize: a caller that hands the screen to the device
    /// (photo picker, video) asks for longer, and the usual time applies again after it.
    /// </summary>
    private int ReloginOnMinimizeDuration = kReloginOnMinimizeDuration;

    private float MinimizedAt = -1f;

    public static void OutOfSpace(long size)
    {
        OutOfSpaceReported = true;
        DiskAdditionalSpaceRequired = size;
    }

    private void Awake()
    {
        Inst = this;
        SetManager = new PsychSetManager();

        GameObject blur = new GameObject("BlurBehind");
        blur.transform.SetParent(transform, false);
        BlurBehind = blur.AddComponent<Image>();
        BlurBehind.enabled = false;
    }

    private void Start()
    {
        SwrvePlugin.Initialize(SwrvePushNotifications.Enabled);
        FacebookInterface.Init();

        LoginScreenSet.FirstLoad = true;
        LoginScreenSet.CreateAndInitLoginProcess();
        // On the next frame, so the prompt opens above the screen the login opens.
        SetManager.GetSetByTypeTopmost<LoginScreenSet>(false).OnLoginScreenComplete +=
            () => CoroutineRunner.NextFrame(() => SwrvePushNotifications.AskForPermission(null));
    }

    /// <summary>
    /// The device back button: handled by the topmost set.
    /// </summary>
    public void OnDeviceBack()
    {
        SetManager.OnBackButton();
    }

    public void SetCustomReloginOnMinimizeDuration(int seconds)
    {
        ReloginOnMinimizeDuration = seconds;
    }

    private void OnApplicationPause(bool paused)
    {
        if (paused)
        {
            MinimizedAt = Time.realtimeSinceStartup;
            return;
        }
        if (MinimizedAt >= 0f && Time.realtimeSinceStartup - MinimizedAt > ReloginOnMinimizeDuration)
        {
            LoginScreenSet.CreateAndInitLoginProcess();
        }
        MinimizedAt = -1f;
        ReloginOnMinimizeDuration = kReloginOnMinimizeDuration;
    }

    public void OnCustomSwrveEvent(SwrveEvents.Event type, string payload)
    {
        switch (type)
        {
            case SwrveEvents.Event.GoToDeck:
                SetManager.GoToSet<HomeSet>(true, home => home.OnDeckOpenByName(payload));
                break;
            case SwrveEvents.Event.OpenURL:
                Application.OpenURL(payload);
                break;
        }
    }

    public void Quit()
    {
        Application.Quit();
    }
}
