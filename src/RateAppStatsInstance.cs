/*
 * Keeps, as Firebase children, whether the player rated the app and when the rate popup was last
 * dismissed, and decides whether to show the popup again. Each setter sends a dummy object holding
 * the new value through RESTWrapper.OverrideData. A loading popup is shown meanwhile and closes on
 * success or error.
 */
using System;
using Firebase;
using MfUnity.Localization;
using Code;

public class RateAppStatsInstance : FirebaseClassObject
{
   public FirebaseSingleValue<bool> DidRateAppFirebase;
   public FirebaseSingleValue<long> LastPopupDismissedTimeFirebase;

   public RateAppStatsInstance(bool isDummyObject, string pathWithName, string objectName) :
      base(isDummyObject, pathWithName, objectName)
   {
   }

   public bool DidRateApp { get { return DidRateAppFirebase.Value; } }
   public long LastPopupDismissedTime { get { return LastPopupDismissedTimeFirebase.Value; } }

   public override void SetupChildren()
   {
      DidRateAppFirebase = CreateChildObject<FirebaseSingleValue<bool>>("DidRateApp");
      LastPopupDismissedTimeFirebase = CreateChildObject<FirebaseSingleValue<long>>("LastPopupDismissedTime");
   }

   public void SetDidRateApp()
   {
      FirebaseSingleValue<bool> dummyData = CreateDummyObject<FirebaseSingleValue<bool>>();
      dummyData.SetDummyValue(true);

      LoadingPopup bip = LoadingPopup.Create();
      RESTWrapper.OverrideData("Set_Did_Rate_App", DidRateAppFirebase, dummyData, true, () =>
      {
         bip.Close();
      }, error =>
      {
         bip.Close();
         error.BodyMessage = Loc.Get("Failed to rate app");
      });
   }

   public void SetLastPopupDismissedTime()
   {
      FirebaseSingleValue<long> dummyData = CreateDummyObject<FirebaseSingleValue<long>>();

      // The current epoch time is rounded up to a whole second so it fits the long field.
      dummyData.SetDummyValue((long)Math.Ceiling(App.Inst.EpochTimeInSeconds()));

      LoadingPopup bip = LoadingPopup.Create();
      RESTWrapper.OverrideData("Set_Last_Popup_Dismissed_Time", LastPopupDismissedTimeFirebase, dummyData, true, () =>
      {
         bip.Close();
      }, error =>
      {
         bip.Close();
         error.BodyMessage = Loc.Get("Failed to dismiss rate app");
      });
   }

   public bool ShouldShowRateApp()
   {
      if (DidRateApp) return false;

      // Waiting starts from the later of the last dismissal and account creation, so a popup never
      // dismissed waits from creation. For example, with creation at 1000, dismissal at 0 and a
      // wait of 500, the popup shows once the current time is strictly past 1500.
      long lastPopupTime = Math.Max(LastPopupDismissedTime, Player.PlayerPrivateInstance.CreatedTime);
      long nextPopupTime = lastPopupTime + GameData.GamePropertyData.RateAppPopupWaitDuration;

      return nextPopupTime < App.Inst.EpochTimeInSeconds();
   }
}
