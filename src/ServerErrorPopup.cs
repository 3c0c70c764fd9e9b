using MfUnity.Localization;
using UnityEngine;
using MfCommon.Diagnostics;
using Core.Logging;
using Firebase;
using UnityEngine.UI;

public class ServerErrorPopup : Popup
{
    public Text BodyText;

    private NetworkError Error;

    public static void Create(NetworkError error)
    {
        // We are handling it now, consume the error so it doesn't get displayed to the user
        error.Consume();

        App.Inst.SetManager.OpenImmediate<ServerErrorPopup>(set =>
            {
                // Assert in case we give birth to an error that doesn't have a flat out body message
                if(string.IsNullOrEmpty(error.BodyMessage))
                {
                    // I'm a bit hesitant to display the name for logging or the body, since its a logging description...
                    Assert.Never(LC.Log_Message | LC.Log_Level1, "BodyMessage not specified for server error. ErrorInfo: {0}", error);

                    // Without a body message, the log name and type are shown so the user still
                    // sees a non-empty message.
                    error.BodyMessage = error.NameForLogging + "-" + error.Type; 
                }

                set.BodyText.text = error.BodyMessage;
            });
	}

    /// <summary>
    /// Any close of this popup, including back, restarts login; both happen in one batch so the
    /// stack never shows the screen in between.
    /// </summary>
    protected override void CloseSet()
    {
        using(Manager.AllTogether())
        {
            base.CloseSet();

            LoginScreenSet.CreateAndInitLoginProcess();
        }
    }
}
