using Code;
using Firebase;
using MfCommon.Diagnostics;
using MfCommon.Extensions;
using MfUnity;
using MfUnity.Extensions;
using MfUnity.Localization;
using System.IO;
using UnityEngine;


/// <summary>
/// Next game instance.
/// </summary>
public class NextGameInstance : FirebaseClassObject {

	/// <summary>
	/// The host identifier of this game.
	/// </summary>
	public FirebaseSingleValue<string> HostIdFirebase;
	/// <summary>
	/// The game key. This is how players know which game to connect to.
	/// </summary>
	public FirebaseSingleValue<string> GameKeyFirebase;

	public bool didSendInvite = false;


	/// <summary>
	/// Initializes a new instance of the <see cref="NextGameInstance"/> class.
	/// </summary>
	/// <param name="isDummyObject">If set to <c>true</c> is dummy object.</param>
	/// <param name="pathWithName">Path with name.</param>
	/// <param name="objectName">Object name.</param>
	public NextGameInstance( bool isDummyObject, string pathWithName, string objectName ) : base( isDummyObject, pathWithName, objectName ) {
	}

	/// <summary>
	/// Validates the instance.
	/// </summary>
	/// <returns><c>true</c>, if instance was validated, <c>false</c> otherwise.</returns>
	/// <param name="nextGameInstance">Next game instance.</param>
	public static bool ValidateInstance(NextGameInstance nextGameInstance) {
		return true;
	}

	/// <summary>
	/// Gets the path from next game identifier.
	/// </summary>
	/// <returns>The path from next game identifier.</returns>
	/// <param name="key">Next game identifier.</param>
	public static string GetPathFromNextGameId(string key) {
		return RESTWrapper.CombinePath( "NextGames", key );
	}

	/// <summary>
	/// Updates the next game instance.
	/// </summary>
	/// <param name="forceRefresh">If set to <c>true</c> force refresh.</param>
	public static void UpdateNextGameInstance(bool forceRefresh = false) {

		// Setting the property to null disposes the old instance through the NextGameInstance
		// setter.
		if(forceRefresh) {
			Player.NextGameInstance = null;
		}

		// If we already have a valid game instance, don't create a new one.
		if(Player.NextGameInstance != null) {
			// A cached instance with no HostId is dropped and rebuilt from the current game's
			// NextGameId.
			if(Player.NextGameInstance.HostId == null)
			{
				//remove the game instance, it's no longer valid
				Player.NextGameInstance.RemoveListener();
				Player.NextGameInstance = null;
			}
			else
			{
				return;
			}
		} 

		if(Player.GameInstance == null || Player.GameInstance.NextGameId == null) {
			return;
		}

		string nextGameId = Player.GameInstance.NextGameId;
		// The listener is attached before the refresh.
		Player.NextGameInstance = CreateRootObject<NextGameInstance>(GetPathFromNextGameId( nextGameId ), nextGameId );
		Player.NextGameInstance.AddListener();
		Player.NextGameInstance.TryRefreshDataFromServer("Refresh_Next_Game_data");
	}

	public string HostId { get {return (HostIdFirebase.Value);} }
	public string GameKey { get {return (GameKeyFirebase.Value);} }


	/// <summary>
	/// Setups the children.
	/// </summary>
	public override void SetupChildren() {
		HostIdFirebase = CreateChildObject<FirebaseSingleValue<string>>("HostId");
		GameKeyFirebase = CreateChildObject<FirebaseSingleValue<string>>("GameKey");
	}		

	public override void OnNewDataForGameplay() {
		base.OnNewDataForGameplay();
		// Only non-hosts with a game key present get an invitation, and didSendInvite stops it
		// being opened again on later data updates.
		if( this.HostId != null && this.HostId != Player.PlayerID && didSendInvite == false && !string.IsNullOrEmpty(this.GameKey)) {
			InvitePlayerToNewGame();
		} 
	}

	private void InvitePlayerToNewGame() {
		// The flag is set before the set opens, so another data event arriving during the open
		// will not invite twice.
		didSendInvite = true;
		App.Inst.SetManager.OpenSet<NewGameInviteSet>();

	}

	public void SetNextGameKey(string nextGameKey, System.Action onSuccess = null, System.Action onFailure = null) {

		// Only GameKey is set in the patch, so the stored HostId is not touched.
		NextGameInstance dummyNextGame = CreateDummyObject<NextGameInstance>();
		dummyNextGame.GameKeyFirebase.SetDummyValue( nextGameKey );


		LoadingPopup firebaseLoadingPopup = LoadingPopup.Create();
		RESTWrapper.Patch("Set_Next_Game_Key", this, dummyNextGame, true, 
			delegate() {
				firebaseLoadingPopup.Close();
				onSuccess.SafeInvoke();
			},
			(NetworkError error) => {
				firebaseLoadingPopup.Close();
				error.BodyMessage = Loc.Get("home_ui__match_creation_error");
				onFailure.SafeInvoke();
			}		
		);			
	}
}
