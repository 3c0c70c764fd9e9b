using System;
using Firebase;
using MfUnity.Extensions;
using MfUnity.Localization;
using Code;

/// <summary>
/// Firebase-backed player profile with name, ID and two pictures. GetNorsavanProfile also provides
/// a shared local dummy built from this class.
/// </summary>
public class PlayerProfileInstance : FirebaseClassObject
{
   public FirebaseSingleValue<string> NameFirebase; // Required for: Gameplay, dataCache
   public FirebaseSingleValue<string> PlayerIdFirebase;

   public FirebaseSingleValue<string> ProfilePictureFirebase; // Required for: Gameplay, dataCache

   /// <summary>
   /// Key used for norsavan's profile, this is also used in the code in IE: ToStringForBlockedUserData
   /// But you should really never rely on this specific ID and instead always use IsNorsavan
   /// </summary>
   public const string kEllensId = "norsavanId";

   public FirebaseSingleValue<string> PsychFacePictureFirebase; // Required for: Gameplay, dataCache

   /// <summary>
   /// if this object ONLY came from a outside source, such as from game_instance_player_data, and hasn't received any updates yet, this will be true
   /// this value will never be true for normal objects that is updating locally or via listeners
   /// </summary>
   public bool HasTempData = false;

   /// <summary>
   /// This is a special system where since we are loading empty textures at the start, we replace the texture with
   /// the loaded one once its done loading so everything automatically updates
   /// It works by setting this fake set, when the texture wants to load it will instead load from this fake set
   /// that way when we unload the fake set it will unload the actual texture as well, which will cause it to be reloaded the next time we ask for it
   /// </summary>
   private string FakeSetNameForPicture;
   public const string kPlayerPictureFakeSet = "[game_instance_player_picture_fake_set]";

   /// <summary>
   /// This is for psychface and profile picture
   /// For Temp objects we want to cache them right away so theyre ready before gameplay requests them
   /// </summary>
   private bool PreloadImages = false;

   public bool IsNorsavan = false;
   private static PlayerProfileInstance _NorsavanProfile;

   public PlayerProfileInstance(bool isDummyObject, string pathWithName, string objectName) :
      base(isDummyObject, pathWithName, objectName) { }

   public string Name { get { return NameFirebase.Value; } }
   public string PlayerId { get { return PlayerIdFirebase.Value; } }
   public string ProfilePicture { get { return ProfilePictureFirebase.Value; } }
   public string PsychFacePicture { get { return PsychFacePictureFirebase.Value; } }

   /// <summary>
   /// Creates a temp object with default data that can be used and GameplayCaches can register to
   /// At same time does a fetch, which will update the object and refresh the data for caches after its fetched, and remove temp status
   /// </summary>
   public static PlayerProfileInstance CreateTempAndFetchData(string playerID, string fakeSetNameForPicture, bool preloadImages = false)
   {
      string profilePath = "Profile";
      string playerProfilePath = RESTWrapper.CombinePath(PlayerPrivateInstance.GetPathFromPlayerID(playerID), profilePath);
      // The object is rooted at the player's path combined with "Profile".
      var profile = CreateRootObject<PlayerProfileInstance>(playerProfilePath, profilePath);
      // This is set before any picture is requested, so textures loaded for this profile are
      // tagged with that set.
      profile.SetFakeSetNameForPicture(fakeSetNameForPicture);

      // These local placeholder values give caches that register immediately something to read
      // before the fetch returns.
      profile.PlayerIdFirebase.UpdateLocalData(playerID, UpdateTypes.set_value, true);
      profile.NameFirebase.UpdateLocalData("Loading Name", UpdateTypes.set_value, true);
      // This flag is cleared again by _InternalUpdateLocalData as soon as this object receives any
      // update.
      profile.HasTempData = true;
      profile.PreloadImages = preloadImages;

      // The fetch completes later; the caller gets the placeholder object right away.
      profile.RefreshDataFromServer("Create_Temp_And_Fetch_Data", null, error =>
      {
         error.Consume(); // This is a critical failure - but there is no fallback since everyone but myself needs this data
         MfCommon.Diagnostics.Assert.Never("failed to fetch player: " + playerID);
      });
      return profile;
   }

   protected override void _InternalUpdateLocalData(object data, UpdateTypes updateType)
   {
      base._InternalUpdateLocalData(data, updateType);
      // Any data arriving through the normal update path ends temp status.
      HasTempData = false;
   }

   public override void OnNewDataForGameplay()
   {
      base.OnNewDataForGameplay();

      // Both sprites are requested only to warm the cache; the returned tokens are discarded.
      if (PreloadImages)
      {
         GetProfilePictureSprite();
         GetPsychFaceSprite();
      }

      PlayerProfileCache.Inst.OnPlayerProfileNewData(this);
   }

   public override void SetupChildren()
   {
      NameFirebase = CreateChildObject<FirebaseSingleValue<string>>("Name");
      PlayerIdFirebase = CreateChildObject<FirebaseSingleValue<string>>("PlayerId");
      ProfilePictureFirebase = CreateChildObject<FirebaseSingleValue<string>>("ProfilePicture");
      PsychFacePictureFirebase = CreateChildObject<FirebaseSingleValue<string>>("PsychFacePicture");
   }

   public void SetFakeSetNameForPicture(string newFakeSet)
   {
      // Switching to a different set unloads the old set's assets, bundles included, so those
      // textures load again on the next request. If the old name is empty or the same as the new
      // one, nothing is unloaded.
      if (!string.IsNullOrEmpty(FakeSetNameForPicture) && newFakeSet != FakeSetNameForPicture)
      {
         ResourceCache.Inst.UnloadSetAssets(FakeSetNameForPicture, includeBundles: true);
      }
      FakeSetNameForPicture = newFakeSet;
   }

   /// <summary>
   /// Requests a name change to the server
   /// If it fails, your name doesn't change and an error is queued indicating what went wrong
   /// Caller has a chance to consume the error
   /// 
   /// To retry failed attempts, you should call RefreshDataFromServer and SetName again
   /// </summary>
   public void SetName(string newName, Action onSuccess, Action<NetworkError> onError)
   {
      // The new name travels in a dummy value. NameFirebase is passed only as the write target.
      FirebaseSingleValue<string> dummyData = CreateDummyObject<FirebaseSingleValue<string>>();
      dummyData.SetDummyValue(newName);

      // The popup is closed in both callbacks, so it stays up until the request finishes either
      // way.
      LoadingPopup bip = LoadingPopup.Create();
      RESTWrapper.OverrideData("Set_Name", NameFirebase, dummyData, true, () =>
      {
         bip.Close();
         onSuccess.SafeInvoke();
      }, error =>
      {
         bip.Close();
         onError.SafeInvoke(error);
      });
   }

   /// <summary>
   /// Requests a profile picture change to the server
   /// </summary>
   public void SetProfilePicture(string pictureUrl)
   {
      FirebaseSingleValue<string> dummyData = CreateDummyObject<FirebaseSingleValue<string>>();
      dummyData.SetDummyValue(pictureUrl);

      LoadingPopup bip = LoadingPopup.Create();

      // This is read from Player.Profile before the write, so analytics can record whether this
      // was the first picture.
      bool firstPic = string.IsNullOrEmpty(Player.Profile.ProfilePicture);

      RESTWrapper.OverrideData("Set_Profile_Picture", ProfilePictureFirebase, dummyData, true, () =>
      {
         // The shared player picture set is unloaded on both success and failure, so any displayed
         // picture loads again.
         ResourceCache.Inst.UnloadSetAssets(kPlayerPictureFakeSet, includeBundles: true);
         Core.Analytics.PsychAnalytics.TrackChangeProfileImageNew(pictureUrl, firstPic.ToString());
         bip.Close();
      }, error =>
      {
         ResourceCache.Inst.UnloadSetAssets(kPlayerPictureFakeSet, includeBundles: true);
         bip.Close();

         // Only the user-facing message is replaced here; the error itself is left unconsumed.
         error.BodyMessage = Loc.Get("error_messages__profile_upload_fail");
      });
   }

   public void SetPsychFacePicture(string pictureUrl)
   {
      FirebaseSingleValue<string> dummyData = CreateDummyObject<FirebaseSingleValue<string>>();
      dummyData.SetDummyValue(pictureUrl);

      LoadingPopup bip = LoadingPopup.Create();

      bool firstPic = string.IsNullOrEmpty(Player.Profile.PsychFacePicture);

      RESTWrapper.OverrideData("Set_Psych_Face_Picture", PsychFacePictureFirebase, dummyData, true, () =>
      {
         ResourceCache.Inst.UnloadSetAssets(kPlayerPictureFakeSet, includeBundles: true);
         Core.Analytics.PsychAnalytics.TrackChangePsychFaceNew(pictureUrl, firstPic.ToString());
         bip.Close();
      }, error =>
      {
         ResourceCache.Inst.UnloadSetAssets(kPlayerPictureFakeSet, includeBundles: true);
         bip.Close();

         error.BodyMessage = Loc.Get("error_messages__psych_face_upload_fail");
      });
   }

   /// <summary>
   /// Built once and reused. The psych face is picked at random only on first creation, so it stays
   /// the same for the rest of the process.
   /// </summary>
   public static PlayerProfileInstance GetNorsavanProfile()
   {
      if (_NorsavanProfile == null)
      {
         _NorsavanProfile = CreateDummyObject<PlayerProfileInstance>();
         _NorsavanProfile.NameFirebase.SetDummyValue(Loc.Get("norsavan"));
         _NorsavanProfile.ProfilePictureFirebase.SetDummyValue("NorsavanIcon");
         _NorsavanProfile.PsychFacePictureFirebase.SetDummyValue(GetRandomNorsavanPsychFace());
         _NorsavanProfile.PlayerIdFirebase.SetDummyValue(kEllensId);
         _NorsavanProfile.IsNorsavan = true;
      }
      return _NorsavanProfile;
   }
   public static string GetRandomNorsavanPsychFace()
   {
      var faces = new[] { "NorsavanFace2", "NorsavanFace5", "NorsavanFace6" };
      // With int arguments the upper bound is excluded, so the index is 0, 1 or 2.
      return faces[UnityEngine.Random.Range(0, faces.Length)];
   }

   /// <summary>
   /// Fetches the player's profile picture using internal rules
   /// </summary>
   public MfUnity.Util.IAsyncToken<UnityEngine.Sprite> GetProfilePictureSprite()
   {
      // An empty picture name falls back to "defaultprofile".
      return InternalGetPicture(ProfilePicture, "defaultprofile", "ProfilePicture");
   }

   /// <summary>
   /// Fetches the player's psych face picture using internal rules
   /// </summary>
   public MfUnity.Util.IAsyncToken<UnityEngine.Sprite> GetPsychFaceSprite()
   {
      return InternalGetPicture(PsychFacePicture, "defaultpsych", "PsychPicture");
   }

   private MfUnity.Util.IAsyncToken<UnityEngine.Sprite> InternalGetPicture(string assetName, string defaultAssetName, string folderName)
   {
      // All assets on the player should be associated with a set called PlayerProfileInstance.kPlayerPictureFakeSet
      if (!string.IsNullOrEmpty(FakeSetNameForPicture))
      {
         // It is safe to assign tags to assets that are already loaded, but we need to ensure we APPEND
         // the new tag, otherwise the texture may be loaded twice and not properly unloaded
         ResourceCache.Inst.FromSet(FakeSetNameForPicture);
      }

      if (string.IsNullOrEmpty(assetName))
      {
         assetName = defaultAssetName;
      }

      // Any name starting with "http" in any case, https included, loads from the URL. Any other
      // name loads from Art/<folder>/<name>, with the default asset's path as the fallback.
      if (assetName.StartsWith("http", StringComparison.InvariantCultureIgnoreCase))
      {
         return ResourceCache.Inst.LoadSpriteFromURL(assetName);
      }

      return ResourceCache.Inst.LoadSprite(false, assetName,
         UnixyPath.Combine("Art", folderName, assetName),
         UnixyPath.Combine("Art", folderName, defaultAssetName));
   }
}
