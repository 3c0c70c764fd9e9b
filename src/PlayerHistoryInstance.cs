using MfCommon.Extensions;
using MfUnity.Localization;
using Firebase;
using System.Collections.Generic;
using Code;

/// <summary>
/// Player history instance.
/// </summary>
public class PlayerHistoryInstance : FirebaseClassObject {
	public const string kPlayerPictureFakeSet = "[history_player_picture_fake_set]";
	/// <summary>
	/// The Firebase value for the total amount of correct answers.
	/// </summary>
	public FirebaseSingleValue<long> TotalCorrectAnswersFirebase;
	/// <summary>
	/// The Firebase value for the amount of psychs.
	/// </summary>
	public FirebaseSingleValueDictionary<long> PlayersPsyched;
    /// <summary>
    /// One temporary profile per player ID is cached until all history is deleted, and its pictures
    /// are loaded under kPlayerPictureFakeSet.
    /// </summary>
    private Dictionary<string, PlayerProfileInstance> OtherPlayerProfilesCache = new Dictionary<string, PlayerProfileInstance>();

    public PlayerHistoryInstance(bool isDummyObject, string pathWithName, string objectName) : base( isDummyObject, pathWithName, objectName ) {

	}

	public long TotalCorrectAnswers {
		get {
			return (TotalCorrectAnswersFirebase.Value);
		}
	}

	/// <summary>
	/// Setup the children.
	/// </summary>
	public override void SetupChildren() {
		TotalCorrectAnswersFirebase = CreateChildObject<FirebaseSingleValue<long>>("TotalCorrectAnswers");
		PlayersPsyched = CreateChildObject<FirebaseSingleValueDictionary<long>>("PlayersPsyched");
	}

	/// <summary>
	/// Deletes all psych history.
	/// </summary>
	public void DeleteAllHistory() {
		LoadingPopup firebaseLoadingPopup = LoadingPopup.Create();
		// The picture set is unloaded on both success and failure, and the profiles whose pictures
		// it held are dropped with it.
		RESTWrapper.RemoveData("Delete_All_History", PlayersPsyched, true,
		delegate(){
				firebaseLoadingPopup.Close();
                ResourceCache.Inst.UnloadSetAssets(kPlayerPictureFakeSet, true);
                OtherPlayerProfilesCache.Clear();
			},
			(NetworkError error) => {
				firebaseLoadingPopup.Close();
                ResourceCache.Inst.UnloadSetAssets(kPlayerPictureFakeSet, true);
                OtherPlayerProfilesCache.Clear();
                error.BodyMessage = Loc.Get("failed to delete history");
			}
		);	
	}

	/// <summary>
	/// Clear player entry. That player and everything related to him will be cleared.
	/// </summary>
	/// <param name="playerId">Player identifier.</param>
	public void ClearPlayerEntry(string playerId) {
		FirebaseSingleValueDictionary<long> dummyPlayersPsyched = CreateDummyObject<FirebaseSingleValueDictionary<long>>();
		// A player entry is cleared by writing 0 for that ID, not by removing the key.
		dummyPlayersPsyched.AddDummyValue(playerId, 0);

		LoadingPopup firebaseLoadingPopup = LoadingPopup.Create();
		RESTWrapper.Patch("Clear_Player_Entry", PlayersPsyched, dummyPlayersPsyched, true, 
		delegate() {
				firebaseLoadingPopup.Close();
			},
			(NetworkError error) => {
				firebaseLoadingPopup.Close();
				error.BodyMessage = Loc.Get("failed to clear players entry");
			}
		);	
	}

    public PlayerProfileInstance GetOtherPlayerProfile(string playerId)
    {
        PlayerProfileInstance playerProfile;
        if (!OtherPlayerProfilesCache.TryGetValue(playerId, out playerProfile))
        {
            // The profile is cached as soon as the fetch starts, so later calls return the same
            // instance, even while its data is still loading.
            playerProfile = PlayerProfileInstance.CreateTempAndFetchData( playerId, kPlayerPictureFakeSet, false );
            OtherPlayerProfilesCache[playerId] = playerProfile;
        }

        return (playerProfile);
    }
}
