using System.Collections.Generic;
using Core.Ads;
using Core.Logging;
using Firebase;
using MfUnity.Localization;

public class SettingsInstance : FirebaseClassObject
{
   public FirebaseSingleValue<string> StaticDataVersionFirebase;
   public FirebaseSingleValue<string> TokenFirebase;
   public FirebaseSingleValueList<string> GDPRCountriesFirebase;

   public const string kSettingsPath = "Settings";

   public SettingsInstance(bool isDummyObject, string pathWithName, string objectName) :
      base(isDummyObject, pathWithName, objectName) { }

   public string StaticDataVersion
   {
      get { return StaticDataVersionFirebase.Value; }
   }
   public string Token
   {
      get { return TokenFirebase.Value; }
   }
   public List<string> GDPRCountries
   {
      // This returns an empty list, not null, until SetupChildren has created the child.
      get { return GDPRCountriesFirebase != null ? GDPRCountriesFirebase.Children : new List<string>(); }
   }

   public override void SetupChildren()
   {
      StaticDataVersionFirebase = CreateChildObject<FirebaseSingleValue<string>>("StaticDataVersion");
      TokenFirebase = CreateChildObject<FirebaseSingleValue<string>>("Token");
      GDPRCountriesFirebase = CreateChildObject<FirebaseSingleValueList<string>>("GDPRCountries");
   }
   public override void OnListenerError(NetworkError error)
   {
      base.OnListenerError(error);
      MfLog.Error(LC.Firebase, "SettingsInstance Listener error: {0}", error.Info);
      // The original info is logged first, then the message shown to the user is replaced with a
      // generic one.
      error.BodyMessage = Loc.Get("general_error");
   }
   protected override void _InternalUpdateLocalData(object data, UpdateTypes updateType)
   {
      // This is read before the base update so the old and new versions can be compared. An empty
      // old version, as on first load, never restarts login.
      string preUpdateStaticDataVersion = StaticDataVersion;
      base._InternalUpdateLocalData(data, updateType);

      // If we have a new static data then do a full refresh on login - this will go to the settings menu on
      // errors but we want this to trigger on the settings object even if we're in the process
      // of logging in as well (otherwise this creates a scenario where we perm wait for loading static data)
      if (!string.IsNullOrEmpty(preUpdateStaticDataVersion) && preUpdateStaticDataVersion != StaticDataVersion)
      {
         // Just go to the login screen - this will pick up the new values currently in settings instance (a little hard to follow)
         LoginScreenSet.CreateAndInitLoginProcess();
      }

      // This runs after every settings update, whether or not the version changed, so ad networks
      // are set up again each time.
      AdManager.Inst.SetupAdNetworks();
   }
}
