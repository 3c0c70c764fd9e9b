/*
 * Keeps the client's copy of one shared multiplayer game held in Firebase, and sends the host's
 * and players' changes to it. SetupChildren binds each field to a child key, and
 * OnNewDataForGameplay turns fresh server data into derived local state: host flag, current round
 * number and players grouped by state. Most commands build a dummy GameInstance or child object
 * holding only the values to change, then send it with RESTWrapper Patch or OverrideData, or call
 * MfWebServices, while a LoadingPopup is shown. Static entry points create, join or reload a game,
 * then set Player.GameInstance and attach its listener. ValidateGameState and ReturnToHomeSet send
 * the player back home when the game has ended for them.
 */
using System;
using MfCommon;
using Core;
using Core.Logging;
using Firebase;
using System.Collections.Generic;
using MfCommon.Extensions;
using MfCommon.Util;
using MfCommon.Diagnostics;
using MfUnity.Extensions;
using MfUnity.Localization;
using Core.Analytics;
using System.Linq;
using Code;

public class GameInstance : FirebaseClassObject
{
    // Fields should be in the order they are defined on Firebase
    public FirebaseSingleValue<string> HostIdFirebase;
    public FirebaseSingleValue<string> DeckNameForNextRoundFirebase;
    public FirebaseSingleValue<string> GameKeyFirebase;
    public FirebaseSingleValue<string> NextGameIdFirebase;
    public FirebaseSingleValue<string> PreviousGameIdFirebase;
    public FirebaseSingleValue<bool> AskNorsavanOnForNextRoundFirebase;
    public FirebaseSingleValue<long> StartTimeFirebase;
    public FirebaseSingleValue<long> MaxRoundsFirebase;
    public FirebaseSingleEnumValue<GameStates> GameStateFirebase;
    public FirebaseSingleValueDictionary<string> PlayersFirebase;
    public FirebaseSingleValueDictionary<long> NamedPlayerPickedCount;
    /// <summary>
    /// Local flag set only by CollectEndGameCoins on success; it is not bound to a child key,
    /// unlike PlayersCollectedEndGameCoins, which HasCollectedEndGameCoins reads from the server.
    /// </summary>
    public bool HasCollectedCoins;
    public FirebaseSingleValueDictionary<long> PlayersCollectedEndGameCoins;
    public FirebaseSingleValueDictionary<long> PlayerScores;
    /// <summary>
    /// The round being played now. EndRoundOnce copies it into GameRoundsHistory, and SkipRound
    /// clears it on the server.
    /// </summary>
    public GameRoundInstance GameRound;
    /// <summary>
    /// Finished rounds, keyed as kRoundHistoryKeyPrefix plus a 1-based round number, such as
    /// "Round_1". CurrentRoundNumber and GetEllensPreviousScore rely on that key scheme.
    /// </summary>
    public FirebaseObjectDictionary<GameRoundInstance> GameRoundsHistory;

    const int kPublicCodeLength = 6;
    const string kRoundHistoryKeyPrefix = "Round_";

    public GameInstance(bool isDummyObject, string pathWithName, string objectName) : base(isDummyObject, pathWithName, objectName) {
    }

    public string HostId { get { return HostIdFirebase.Value; } }
    public string DeckNameForNextRound { get { return DeckNameForNextRoundFirebase.Value; } }
    public string GameKey { get { return GameKeyFirebase.Value; } }
    public string NextGameId { get { return NextGameIdFirebase.Value; } }
    public string PreviousGameId { get { return PreviousGameIdFirebase.Value; } }
    public bool AskNorsavanOnForNextRound { get { return AskNorsavanOnForNextRoundFirebase.Value; } }
    public long StartTime { get { return StartTimeFirebase.Value; } }
    public long MaxRounds { get { return MaxRoundsFirebase.Value; } }
    public GameStates GameState { get { return GameStateFirebase.ValueAsEnum; } }

    /// <summary>
    /// Cached lookup of the deck named by DeckNameForNextRound. The search over all decks runs
    /// again only when the cache is empty or the server's deck name has changed since the last
    /// lookup.
    /// </summary>
    public DeckTemplate DeckTemplateForNextRound {
        get {
            if (_DeckTemplateForNextRound == null || _DeckTemplateForNextRound.RowName != DeckNameForNextRound) {
                _DeckTemplateForNextRound = GameData.DecksData.AllDecks.Find(deck => deck.RowName == DeckNameForNextRound);
            }
            // An unknown deck name trips this assert, and the getter still returns the null, so
            // callers that read RowName right away depend on the name being valid.
            Assert.IsNotNull(_DeckTemplateForNextRound, LC.General, "Failed to find DeckTemplateForNextRound. Deck name: {0}", DeckNameForNextRound);
            return _DeckTemplateForNextRound;
        }
    }

    /// <summary>
    /// Recomputed on each OnNewDataForGameplay from the history count and the game state, so it is
    /// never written by the server directly.
    /// </summary>
    public long CurrentRoundNumber { get; private set; } // 1 based

    // Local Fields
    Dictionary<int, List<PlayerProfileInstance>> PlayersByState = new Dictionary<int, List<PlayerProfileInstance>>();
    /// <summary>
    /// Backing cache for DeckTemplateForNextRound; it is matched against the current deck name on
    /// every read.
    /// </summary>
    DeckTemplate _DeckTemplateForNextRound;
    /// <summary>
    /// Derived from HostId on each data update. It keeps its last value while HostId is null.
    /// </summary>
    public bool IsHost;
    /// <summary>
    /// Set before this client leaves or ends the game itself, so ValidateGameState returns home
    /// with no popup and skips the host's not-enough-players check. The error paths reset it to
    /// false.
    /// </summary>
    public bool RequestedToLeave;
    /// <summary>
    /// Guards SkipRound against a second skip being sent while one patch is still outstanding. Both
    /// patch callbacks clear it.
    /// </summary>
    bool SkipRoundSendOnce;

    /// <summary>
    /// Child names are the Firebase keys and differ from some field names: PreviousGameIdFirebase
    /// reads "PreviousNextGameId", and the round history lives under "GameRoundsList". Renaming a
    /// key here points the field at a different server node.
    /// </summary>
    public override void SetupChildren() {
        this.HostIdFirebase = CreateChildObject<FirebaseSingleValue<string>>("HostId");
        this.DeckNameForNextRoundFirebase = CreateChildObject<FirebaseSingleValue<string>>("DeckName");
        this.GameKeyFirebase = CreateChildObject<FirebaseSingleValue<string>>("GameKey");
        this.NextGameIdFirebase = CreateChildObject<FirebaseSingleValue<string>>("NextGameId");
        this.PreviousGameIdFirebase = CreateChildObject<FirebaseSingleValue<string>>("PreviousNextGameId");
        this.AskNorsavanOnForNextRoundFirebase = CreateChildObject<FirebaseSingleValue<bool>>("AskNorsavanOn");
        this.StartTimeFirebase = CreateChildObject<FirebaseSingleValue<long>>("StartTime");
        this.MaxRoundsFirebase = CreateChildObject<FirebaseSingleValue<long>>("MaxRounds");
        this.PlayersFirebase = CreateChildObject<FirebaseSingleValueDictionary<string>>("Players");
        this.GameStateFirebase = CreateChildObject<FirebaseSingleEnumValue<GameStates>>("GameState");
        this.PlayerScores = CreateChildObject<FirebaseSingleValueDictionary<long>>("PlayerScores");
        this.NamedPlayerPickedCount = CreateChildObject<FirebaseSingleValueDictionary<long>>("NamedPlayerPickedCount");
        this.PlayersCollectedEndGameCoins = CreateChildObject<FirebaseSingleValueDictionary<long>>("PlayersCollectedEndGameCoins");
        this.GameRound = CreateChildObject<GameRoundInstance>("GameRound");
        this.GameRoundsHistory = CreateChildObject<FirebaseObjectDictionary<GameRoundInstance>>("GameRoundsList");
    }

    /// <summary>
    /// Runs after each server update. It rebuilds every derived local value from the fresh data, so
    /// nothing here persists between updates except IsHost when HostId is missing.
    /// </summary>
    public override void OnNewDataForGameplay() {
        base.OnNewDataForGameplay();

        if (HostId != null) {
            IsHost = HostId == Player.PlayerID;
        }

        // During a round the current round is not in history yet. Example: with two entries in
        // history and RoundInProgress, the number is 3. After RoundEnded it stays 2, because
        // EndRoundOnce has already added the round to history.
        CurrentRoundNumber = GameRoundsHistory.Count;
        if (GameState == GameStates.RoundInProgress) {
            CurrentRoundNumber++; // Host already updated so this should point at current round (start with 1)
        }

        // Grouping is rebuilt from scratch, so a player whose state changed moves lists instead of
        // appearing in two.
        PlayersByState.Clear();
        foreach (var playerIdAndState in PlayersFirebase) {
            var playerId = playerIdAndState.Key;
            var stateString = playerIdAndState.Value;
            PlayerGameStates state = PlayerGameStatesMap.GetEnumValue(stateString, true);

            // Players whose stored state maps to None are left out of every group and so are not
            // counted by GetPlayerByState.
            if (state == PlayerGameStates.None) {
                continue;
            }

            var profile = PlayerProfileCache.Inst.GetPlayerProfile(playerId);
            var playersOfThisState = PlayersByState.GetOrCreate((int)state, () => new List<PlayerProfileInstance>());
            playersOfThisState.Add(profile);
        }
    }

    /// <summary>
    /// A MaxRounds of zero or less puts no limit on rounds. Example: MaxRounds 5 and
    /// CurrentRoundNumber 5 make this true, so the round being played is the last one.
    /// </summary>
    public bool IsFinalRound() {
        return GameState == GameStates.GameEnded || (MaxRounds > 0 && CurrentRoundNumber >= MaxRounds);
    }

    /// <summary>
    /// Both sides are epoch seconds: the game counts as timed out once StartTime plus the
    /// configured timeout is before now.
    /// </summary>
    public bool IsTimedOut() {
        return StartTime + GameData.GamePropertyData.GameTimeoutInSeconds < MfApp.Inst.EpochTimeInSeconds();
    }

    /// <summary>
    /// Applies only to preview decks (PreviewFor set). Each history round played with that deck
    /// counts as one question. Example: with NumberOfQuestions 3 and two such rounds, the result is
    /// false, and a third round makes it true.
    /// </summary>
    public bool HasDeckPreviewEnded(DeckTemplate previewDeck) {
        if (!string.IsNullOrEmpty(previewDeck.PreviewFor)) {
            var playedDeckQuestionCount = 0;
            foreach (var roundKeyAndInstance in GameRoundsHistory) {
                var roundInstance = roundKeyAndInstance.Value;
                if (roundInstance.DeckTemplate.RowName == previewDeck.RowName) {
                    playedDeckQuestionCount++;
                }
            }
            if (playedDeckQuestionCount >= previewDeck.NumberOfQuestions) {
                return true;
            }
        }
        return false;
    }
      
    /// <summary>
    /// Reads the server dictionary, so it reflects coins collected on any device, unlike the local
    /// HasCollectedCoins flag.
    /// </summary>
    public bool HasCollectedEndGameCoins() {
        return this.PlayersCollectedEndGameCoins.ContainsKey(Player.PlayerID);
    }

    /// <summary>
    /// A player missing from the Players node yields None, which CheckGameEnded treats as the game
    /// having ended for that player.
    /// </summary>
    public PlayerGameStates GetOtherPlayerState(string playerId) {
        PlayerGameStates playerState = PlayerGameStates.None;
        var serverState = PlayersFirebase.GetOrDefault(playerId);
        if (serverState != null) {
            playerState = PlayerGameStatesMap.GetEnumValue(serverState, true);
        }
        return playerState;
    }

    public PlayerGameStates GetPlayerState() {
        return GetOtherPlayerState(Player.PlayerID);
    }

    /// <summary>
    /// True when the whole game has ended or when this player is kicked out, has quit or has no
    /// state, including having no entry at all.
    /// </summary>
    public bool CheckGameEnded(PlayerGameStates playerState) {
        return GameState == GameStates.GameEnded || playerState == PlayerGameStates.KickedOut || playerState == PlayerGameStates.Quit || playerState == PlayerGameStates.None;
    }

    /// <summary>
    /// Converts between PlayerGameStates and the strings stored in the Players node. Its indexer is
    /// used when writing a state and GetEnumValue when reading one.
    /// </summary>
    public static MfCommon.Util.DBEnumMap<PlayerGameStates> PlayerGameStatesMap = new MfCommon.Util.DBEnumMap<PlayerGameStates>();

    /// <summary>
    /// Returns false after it has sent the player home or started ending the game, and callers stop
    /// there. The message check runs in order: the host of a game that never started, a kicked
    /// player, too few active players, and otherwise a plain game-ended notice.
    /// </summary>
    public bool ValidateGameState() {
        var myState = GetPlayerState();
        if (CheckGameEnded(myState)) {
            string messageToShow = null;
            if (!RequestedToLeave) {
                if (IsHost && GameState == GameStates.NotStarted) { // If host left
                    messageToShow = Loc.Get("popup_ui__not_enough_players");
                }
                else if (myState == PlayerGameStates.KickedOut) {
                    messageToShow = Loc.Get("in_play_ui__kicked_from_game");

                }
                else if (GetPlayerByState(PlayerGameStates.Active).Count < GetMinimumPlayers()) {
                    messageToShow = Loc.Get("popup_ui__not_enough_players");
                }
                else {
                    messageToShow = Loc.Get("popup_ui__game_ended");
                }
            }
            // When the player asked to leave, messageToShow stays null and the return home shows
            // no popup. The flag is then cleared so a later game starts without it.
            ReturnToHomeSet(messageToShow);
            RequestedToLeave = false;
            return false;
        }

        // Only the host ends a running game that has dropped below the minimum number of active
        // players, and is told so once it has ended. A game that hasn't started, or a player who
        // asked to leave, doesn't trigger it.
        if (IsHost && GameState != GameStates.NotStarted && GameState != GameStates.GameEnded && GetPlayerByState(PlayerGameStates.Active).Count < GetMinimumPlayers() && !RequestedToLeave) {
            // EndGame sets RequestedToLeave, so the checks that run while it ends do not fire a
            // second time. The player is sent home only after the end-game call and
            // ClearJoinedGame succeed.
            EndGame(false, () => ReturnToHomeSet(Loc.Get("popup_ui__not_enough_players")));
            PsychAnalytics.TrackGameCancelledNew(this.DeckTemplateForNextRound.RowName);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Drops the current game and cached profiles before switching scenes. Any message is shown in
    /// a WarningPopup only after HomeSet has opened, so the popup appears over the home screen.
    /// </summary>
    public static void ReturnToHomeSet(string message = null) {
        Player.GameInstance = null;
        PlayerProfileCache.Inst.ClearPlayerProfileCache();
        App.Inst.SetManager.GoToSet<HomeSet>(true, (homeSet) => {
            if (message != null) {
                homeSet.Manager.OpenSet<WarningPopup>((popup) => {
                    popup.Ok(message);
                });
            }
        }, true);
    }

    #region FirebaseEvents
    /// <summary>
    /// Logs the failure, then sets a localized body message on the error.
    /// </summary>
    public override void OnListenerError(NetworkError error) {
        base.OnListenerError(error);
        MfLog.Error(LC.Network, "GameInstance Listener error: {0}", error.Info);
        error.BodyMessage = Loc.Get("general_error");
    }
    #endregion

    /// <summary>
    /// Reads the threshold from the shared game properties, so changing that data changes when
    /// ValidateGameState ends a game.
    /// </summary>
    public int GetMinimumPlayers() {
        return GameData.GamePropertyData.MinPlayersPerGame;
    }

    /// <summary>
    /// Never returns null: when no player has the state, it returns the shared empty instance.
    /// Callers must not add to the returned list.
    /// </summary>
    public IList<PlayerProfileInstance> GetPlayerByState(PlayerGameStates state) {
        return (IList<PlayerProfileInstance>)PlayersByState.GetOrDefault((int)state) ?? EmptyArray<PlayerProfileInstance>.Inst;
    }

    /// <summary>
    /// Games live under "Games/&lt;key&gt;". JoinPublicGame and GetFromJoinedGame build their root
    /// objects from this path.
    /// </summary>
    public static string GetPathFromGameKey(string gameKey) {
        return RESTWrapper.CombinePath("Games", gameKey);
    }

    #region HostCommands
    public void StartRoundOnce() {
        LoadingPopup bip = null;
        // The first callback opens the loading popup once the request starts, and the popup is
        // closed on both outcomes.
        Code.Game.Networking.MfWebServices.StartRoundOnce(DeckNameForNextRound, AskNorsavanOnForNextRound,
            () => { bip = LoadingPopup.Create(); },
            (updatedGameInstance) => {
                if (bip) { bip.Close(); }
                // The server returns a fresh instance, which replaces the current one and needs
                // its own listener. The follow-up calls go through Player.GameInstance so they act
                // on the new data and not on this stale object.
                Player.GameInstance = updatedGameInstance;
                Player.GameInstance.AddListener();
                // Everything is automatically updated
                Player.GameInstance.UpdateNamedPlayersCount();
                PsychAnalytics.TrackRoundStartNew(
                    Player.GameInstance.DeckTemplateForNextRound.RowName,
                    Player.GameInstance.AskNorsavanOnForNextRound.ToString(),
                    Player.GameInstance.IsHost.ToString());
            },
            (error) => {
                if (bip) { bip.Close(); }
                error.BodyMessage = Loc.Get("host_game_ui__host_game_error");
            });
    }

    public void EndRoundOnce() {
        // Only values set on this dummy are sent, so the patch touches the game state and the
        // round history and leaves other fields alone.
        var dummyInstance = CreateDummyObject<GameInstance>();

        // End round state
        dummyInstance.GameStateFirebase.SetDummyValue(IsFinalRound() ? GameStates.GameEnded : GameStates.RoundEnded);

        // Add the round that just ended
        dummyInstance.GameRoundsHistory.IsOkToOverrideInPatch = true;
        // With override allowed, the existing history is copied in first and the finished round is
        // added under its number. Example: with two rounds in history during round 3, the round is
        // stored as "Round_3".
        dummyInstance.GameRoundsHistory.AddDummyValue(GameRoundsHistory); // Paste current data
        dummyInstance.GameRoundsHistory.AddDummyValue(kRoundHistoryKeyPrefix + CurrentRoundNumber, GameRound);

        // Submit
        LoadingPopup bip = null;
        RESTWrapper.PatchOnce("EndRound", this, dummyInstance, false,
            () => { bip = LoadingPopup.Create(); },
            () => {
                if (bip) { bip.Close(); }
                // The round data is read after the patch succeeds, to report this player's own
                // answer type.
                var myChoice = GameRound.PlayerSelectedOptionsList.GetOrDefault(Player.PlayerID);
                PsychAnalytics.TrackRoundCompleteNew(
                    DeckTemplateForNextRound.RowName,
                    AskNorsavanOnForNextRound.ToString(),
                    myChoice.AnswerType.ToString(),
                    IsHost.ToString());
            },
            (error) => {
                if (bip) { bip.Close(); }
                error.BodyMessage = Loc.Get("in_play_ui__round_end_error");
            });
    }

    /// <summary>
    /// Ends the round with no result by setting RoundEnded and clearing GameRound, without adding
    /// anything to history. It returns the flag's value after the patch is issued, which is true
    /// unless a callback has already reset it.
    /// </summary>
    public bool SkipRound() {
        if (SkipRoundSendOnce) {
            return false;
        }

        SkipRoundSendOnce = true;
        var dummyInstance = CreateDummyObject<GameInstance>();
        dummyInstance.GameStateFirebase.SetDummyValue(GameStates.RoundEnded);
        dummyInstance.GameRound.IsOkToOverrideInPatch = true;
        // Override must be allowed on GameRound, or the null would not replace the existing round
        // in the patch.
        dummyInstance.GameRound.SetDummyValue(null);
        var bip = LoadingPopup.Create();
        RESTWrapper.Patch("Skip_Round", this, dummyInstance, false,
            () => {
                SkipRoundSendOnce = false;
                bip.Close();
            },
            (error) => {
                SkipRoundSendOnce = false;
                bip.Close();
                error.BodyMessage = Loc.Get("in_play_ui__skip_error");
            });
        return SkipRoundSendOnce;
    }

    /// <summary>
    /// Starts from a copy of the stored totals and adds this round's scores. Example: totals {A:5}
    /// and round {A:2, B:1} give {A:7, B:1}.
    /// </summary>
    public Dictionary<string, long> CombinedScores() {
        Dictionary<string, long> combined = new Dictionary<string, long>(PlayerScores.Children);
        if (this.GameRound != null) { // This could happen if host left before any round had started
            Dictionary<string, long> current = this.GameRound.GetScoresForRound();
            foreach (var playerScore in current) {
                combined[playerScore.Key] = combined.GetOrDefault(playerScore.Key, 0) + playerScore.Value;
            }
        }
        return combined;
    }

    /// <summary>
    /// Walks history keys "Round_1" up to "Round_(Count-1)" and sums Ellen's score only for rounds
    /// with IsAskEllenOn. Example: with three entries, rounds 1 and 2 are read.
    /// </summary>
    public long GetEllensPreviousScore() {
        long ellensPreviousScore = 0;
        for (var roundIndex = 1; roundIndex < this.GameRoundsHistory.Count; roundIndex++) {
            GameRoundInstance round = this.GameRoundsHistory.GetOrDefault(kRoundHistoryKeyPrefix + roundIndex);
            if (round.IsAskEllenOn) {
                ellensPreviousScore += round.GetEllensScore();
            }
        }
        return ellensPreviousScore;
    }

    /// <summary>
    /// Setting the flag first means that, if the game has already ended, ValidateGameState sends
    /// the player home with no popup and the quit is not sent.
    /// </summary>
    public void LeaveGame() {
        RequestedToLeave = true;
        if (!ValidateGameState()) { // Validate the host didn't just end the game
            return;
        }

        // Writes Quit for this player only. On failure the flag is reset so later checks behave
        // normally again.
        SetPlayerState("leave_game", Player.PlayerID, PlayerGameStates.Quit, false, null, (error) => {
            RequestedToLeave = false;
            error.BodyMessage = Loc.Get("join_game_ui__leave_game_error");
        });
    }

    /// <summary>
    /// Marks a pending player Active and applies the change locally at once, without waiting for
    /// the listener.
    /// </summary>
    public void AcceptPendingPlayer(string playerId) {
        var bip = LoadingPopup.Create();
        SetPlayerState("accept_pending_player", playerId, PlayerGameStates.Active, true, bip.Close, (error) => {
            bip.Close();
            error.BodyMessage = Loc.Get("in_play_ui__get_player_error");
        });
    }

    /// <summary>
    /// Marks a pending player KickedOut and applies the change locally at once.
    /// </summary>
    public void RejectPendingPlayer(string playerId) {
        var bip = LoadingPopup.Create();
        SetPlayerState("reject_pending_player", playerId, PlayerGameStates.KickedOut, true, bip.Close, (error) => {
            bip.Close();
            error.BodyMessage = Loc.Get("in_play_ui__reject_player_error");
        });
    }

    /// <summary>
    /// Unlike reject, the local copy is not updated immediately. The confirmation popup names the
    /// player from the profile cache after the server accepts the change.
    /// </summary>
    public void KickPlayer(string playerId) {
        var bip = LoadingPopup.Create();
        SetPlayerState("Kick_player", playerId, PlayerGameStates.KickedOut, false, () => {
            bip.Close();
            App.Inst.SetManager.OpenSet<WarningPopup>((popup) => {
                popup.Ok(Loc.Get("in_play_ui__player_kicked_msg", PlayerProfileCache.Inst.GetPlayerProfile(playerId).Name));
            });
        }, (error) => {
            bip.Close();
            error.BodyMessage = Loc.Get("in_play_ui__player_kicked_error");
        });
    }

    /// <summary>
    /// Patches one entry of the Players dictionary, keyed by player id, with the state's stored
    /// string, so other players' entries are untouched. The caller's callbacks run after this
    /// method's own loading popup closes.
    /// </summary>
    void SetPlayerState(string nameForLogging, string playerId, PlayerGameStates newState, bool updateLocalDataImmediately, Action onSuccess = null, Action<NetworkError> onError = null) {
        var dummyInstance = CreateDummyObject<FirebaseSingleValueDictionary<string>>();
        dummyInstance.AddDummyValue(playerId, PlayerGameStatesMap[newState]);
        var bip = LoadingPopup.Create();
        RESTWrapper.Patch(nameForLogging, PlayersFirebase, dummyInstance, updateLocalDataImmediately,
                          () => {
                              bip.Close();
                              onSuccess.SafeInvoke();
                          },
                          (error) => {
                              bip.Close();
                              onError.SafeInvoke(error);
                          });
    }

    /// <summary>
    /// Only the game state changes to GameEnded. Clients see the change through their listeners,
    /// and ValidateGameState then sends them home.
    /// </summary>
    public void AbortGame() {
        var dummyInstance = CreateDummyObject<GameInstance>();
        dummyInstance.GameStateFirebase.SetDummyValue(GameStates.GameEnded);
        var bip = LoadingPopup.Create();
        RESTWrapper.Patch("AbortGame", this, dummyInstance, false,
            () => {
                bip.Close();
                PsychAnalytics.TrackGameCancelledNew(this.DeckTemplateForNextRound.RowName);
            },
            (error) => {
                bip.Close();
                error.BodyMessage = Loc.Get("in_play_ui__game_end_error");
            });
    }
      
    /// <summary>
    /// RequestedToLeave is set before the call so this client's own checks do not react to the end
    /// as if it came from elsewhere. On success the player's joined-game record is cleared before
    /// onSuccess; on error the flag is reset and onFailure runs.
    /// </summary>
    public void EndGame(bool didCreateNewGame = false, Action onSuccess = null, Action onFailure = null) {
        RequestedToLeave = true;
        LoadingPopup bip = null;
        Code.Game.Networking.MfWebServices.EndGameOnce(didCreateNewGame,
            () => { bip = LoadingPopup.Create(); },
            () => {
                if (bip) { bip.Close(); }
                Player.PlayerPrivateInstance.ClearJoinedGame(() => {
                    onSuccess.SafeInvoke();
                }, () => {
                    onFailure.SafeInvoke();
                });
            },
            (error) => {
                if (bip) { bip.Close(); }
                RequestedToLeave = false;
                error.BodyMessage = Loc.Get("in_play_ui__game_end_error");
                onFailure.SafeInvoke();
            });
    }

    /// <summary>
    /// Replaces the MaxRounds value outright and updates the local copy at once, which changes
    /// IsFinalRound right away.
    /// </summary>
    public void SetMaxRounds(long maxRounds) {
        var dummyInstance = CreateDummyObject<FirebaseSingleValue<long>>();
        dummyInstance.SetDummyValue(maxRounds);
        var bip = LoadingPopup.Create();
        RESTWrapper.OverrideData("Set_Max_Rounds", MaxRoundsFirebase, dummyInstance, true,
            () => {
                bip.Close();
            },
            (error) => {
                bip.Close();
                error.BodyMessage = Loc.Get("error_messages__max_rounds");
            });
    }

    /// <summary>
    /// Replaces the AskNorsavan value for the next round and updates the local copy at once.
    /// </summary>
    public void SetAskNorsavan(bool askNorsavanOn) {
        var dummyInstance = CreateDummyObject<FirebaseSingleValue<bool>>();
        dummyInstance.SetDummyValue(askNorsavanOn);
        var bip = LoadingPopup.Create();
        RESTWrapper.OverrideData("Set_Ask_Norsavan", this.AskNorsavanOnForNextRoundFirebase, dummyInstance, true,
            () => {
                bip.Close();
            },
            (error) => {
                bip.Close();
                error.BodyMessage = Loc.Get("error_messages__deck_change");
            });
    }

    /// <summary>
    /// Patches only the deck name. DeckTemplateForNextRound picks up the new deck on its next read
    /// because the cached template's name no longer matches.
    /// </summary>
    public void ChangeDeck(string deckName) {
        var dummyInstance = CreateDummyObject<GameInstance>();
        dummyInstance.DeckNameForNextRoundFirebase.SetDummyValue(deckName);
        var bip = LoadingPopup.Create();
        RESTWrapper.Patch("Change_Deck", this, dummyInstance, true,
                          () => {
                              bip.Close();
                          },
                          (error) => {
                              bip.Close();
                              error.BodyMessage = Loc.Get("error_messages__");
                          });
    }

    /// <summary>
    /// Patches the PreviousNextGameId key. The caller's callbacks run after the popup closes.
    /// </summary>
    public void SetPreviousNextGameId(string previousNextGameId, Action onSuccess = null, Action onFailure = null) {
        var dummyInstance = CreateDummyObject<GameInstance>();
        dummyInstance.PreviousGameIdFirebase.SetDummyValue(previousNextGameId);
        var bip = LoadingPopup.Create();
        RESTWrapper.Patch("Change_Previous_Next_Game_ID", this, dummyInstance, true,
                          () => {
                              bip.Close();
                              onSuccess.SafeInvoke();
                          }, (error) => {
                              bip.Close();
                              error.BodyMessage = Loc.Get("error_messages__");
                              onFailure.SafeInvoke();
                          });
    }

    /// <summary>
    /// Chains the steps in order: create a new game, set its previous id to this game's NextGameId,
    /// point Player.NextGameInstance at the new key, end this game as replaced, then switch to the
    /// new game. Each step starts only after the one before succeeds.
    /// </summary>
    public void RestartGame(Action onSuccess = null, Action onFailure = null) {
        LoadingPopup bip = LoadingPopup.Create();
        Code.Game.Networking.MfWebServices.CreateGame(this.DeckNameForNextRound, this.AskNorsavanOnForNextRound, GameData.GamePropertyData.MediumMaxRounds, (newGameInst) => {
            bip.Close();
            var newGameInstance = (GameInstance)newGameInst;
            // No failure callback is passed here, so a failure at this step shows only its error
            // message and never calls onFailure.
            newGameInstance.SetPreviousNextGameId(this.NextGameId,
                () => {
                    Player.NextGameInstance.SetNextGameKey(newGameInstance.GameKey, 
                        () => { 
                            this.EndGame(true, 
                                () => {
                                    // Go to new game
                                    Player.GameInstance = newGameInstance;
                                    Player.GameInstance.AddListener();
                                    // Update NextGameInstance
                                    NextGameInstance.UpdateNextGameInstance(true);
                                    Player.PlayerPrivateInstance.SetJoinedGame(newGameInstance.GameKey, () => {
                                        onSuccess.SafeInvoke();
                                    },
                                                                               (error) => {
                                                                                   error.BodyMessage = Loc.Get("home_ui__match_creation_error");
                                                                                   onFailure.SafeInvoke();
                                                                               });
                                },
                                () => {
                                    onFailure.SafeInvoke();
                                });
                        },
                        () => {
                            onFailure.SafeInvoke();
                        });
                },
                null);
        }, (error) => {
            bip.Close();
            error.BodyMessage = Loc.Get("home_ui__match_creation_error");
            onFailure.SafeInvoke();
        });
    }

    /// <summary>
    /// Only decks of type NamesPlayer keep pick counts. The counts are rebuilt for active players
    /// and then raised for the players selected this round.
    /// </summary>
    public void UpdateNamedPlayersCount() {
        if (this.GameRound == null || this.GameRound.DeckTemplate.DeckType != DeckTypes.NamesPlayer) {
            return; // Don't update for non namedPlayer decks
        }

        var playersInGame = GetPlayerByState(PlayerGameStates.Active).Select(player => player.PlayerId).ToList();
        var minNamedPlayerCount = long.MaxValue;
        foreach (var playerIdAndCount in NamedPlayerPickedCount) {
            // The baseline is the lowest count among active players. Example: with active A, B and
            // C and counts {A:2, B:3, D:1}, it is 2, and D is ignored because it is not active.
            if (playersInGame.Contains(playerIdAndCount.Key) && playerIdAndCount.Value < minNamedPlayerCount) {
                minNamedPlayerCount = playerIdAndCount.Value;
            }
        }
        // No active player has a count yet, so new players start at zero.
        if (minNamedPlayerCount == long.MaxValue) {
            minNamedPlayerCount = 0;
        }
        // Start with all players in game, and fallback to minimum so joining/leaving won't cause wrong counts
        var dummyNamedPlayerPickedCount = CreateDummyObject<FirebaseSingleValueDictionary<long>>();

        // Active players without an entry get the baseline, so a newcomer is not picked far more
        // often than the others. The dummy lists active players only.
        playersInGame.ForEach((playerId) => {
            if (!NamedPlayerPickedCount.ContainsKey(playerId)) { // If player isn't in db add him with min value
                dummyNamedPlayerPickedCount.AddDummyValue(playerId, minNamedPlayerCount);
            }
            else { // Otherwise use the value that is in the db
                dummyNamedPlayerPickedCount.AddDummyValue(playerId, NamedPlayerPickedCount[playerId]);
            }
        });

        var players = GameRound.GetSelectedPlayersForRound();
        for (int i = 0; i < players.Count; i++) {
            var newPlayerId = players[i].PlayerId;
            // Each selected player's entry is written after the baseline with the stored count
            // plus one. Continuing the example, selecting B sends B as 4.
            dummyNamedPlayerPickedCount.AddDummyValue(newPlayerId, NamedPlayerPickedCount.GetOrDefault(newPlayerId) + 1);
        }

        var bip = LoadingPopup.Create();
        // OverrideData sends the rebuilt dictionary as the new value of the node, and the local
        // copy is updated at once.
        RESTWrapper.OverrideData("Update_Named_Player_Count", this.NamedPlayerPickedCount, dummyNamedPlayerPickedCount, true,
            () => {
                bip.Close();
            },
            (error) => {
                bip.Close();
                error.BodyMessage = Loc.Get("Failed to update NamedPlayerPickedCount");
            });
    }

    #endregion

    #region Create, Join, Get
    /// <summary>
    /// Creates a game and makes it current with a listener attached before the joined-game record
    /// is written. A failure in that last write shows an error message but keeps the new game
    /// current.
    /// </summary>
    public static void CreatePublicGame(string deckName, bool askNorsavanOn) {
        var bip = LoadingPopup.Create();
        Code.Game.Networking.MfWebServices.CreateGame(deckName, askNorsavanOn, GameData.GamePropertyData.MediumMaxRounds, (newGameInst) => {
            bip.Close();
            Player.GameInstance = (GameInstance)newGameInst;
            Player.GameInstance.AddListener();

            // Update NextGameInstance
            NextGameInstance.UpdateNextGameInstance(true);

            Player.PlayerPrivateInstance.SetJoinedGame(Player.GameInstance.GameKey, () => {},
                                                       (error) => {
                                                           error.BodyMessage = Loc.Get("home_ui__match_creation_error");
                                                       });
        }, (error) => {
            bip.Close();
            error.BodyMessage = Loc.Get("home_ui__match_creation_error");
        });
    }

    /// <summary>
    /// Without a next-game key, the player is told the host must restart, and onFailure runs
    /// without any network call.
    /// </summary>
    public static void JoinNextGame(Action onSuccess = null, Action onFailure = null) {
        if (Player.NextGameInstance == null || string.IsNullOrEmpty(Player.NextGameInstance.GameKey)) {
            App.Inst.SetManager.OpenSet<WarningPopup>((popup) => {
                popup.Ok(Loc.Get("error_messages__host_must_restart_game"));
            });
            onFailure.SafeInvoke();
        }
        else {
            JoinPublicGame(Player.NextGameInstance.GameKey, onSuccess, onFailure);
        }
    }

    public static void JoinPublicGame(string publicCode, Action onSuccess = null, Action onFailure = null) {
        // The key is lowercased before the path is built, so codes typed in either case reach the
        // same game.
        publicCode = publicCode.ToLower();
        // A root object is built locally and filled by a refresh. It becomes Player.GameInstance
        // only after every check and write below succeeds.
        var newGameInst = CreateRootObject<GameInstance>(GetPathFromGameKey(publicCode), publicCode);

        var bip = LoadingPopup.Create();
        newGameInst.RefreshDataFromServer("JoinGame", () => {
            bip.Close();
            // Capacity counts only Active players. Pending or quit entries do not fill the game.
            if (newGameInst.GetPlayerByState(PlayerGameStates.Active).Count >= GameData.GamePropertyData.MaxPlayersPerGame) {
                PsychAnalytics.TrackJoinGameFailureNew("game is full");
                App.Inst.SetManager.OpenSet<WarningPopup>((popup) => {
                    popup.Ok(Loc.Get("popup_ui__full_game"));
                }); 
                onFailure.SafeInvoke();
                return;
            }

            if (newGameInst.IsFinalRound()) {
                PsychAnalytics.TrackJoinGameFailureNew("game is ending");
                App.Inst.SetManager.OpenSet<WarningPopup>((popup) => {
                    popup.Ok(Loc.Get("popup_ui__game_ended_join"));
                });
                onFailure.SafeInvoke();
                return;
            }

            // The player's joined-game record is written before the player is added to the game's
            // Players list. A player joining a game that has started enters as Pending and waits
            // for the host to accept.
            Player.PlayerPrivateInstance.SetJoinedGame(publicCode, () => {
                newGameInst.SetPlayerState("JoinGame_Add_To_Players_List", Player.PlayerID, newGameInst.GameState == GameStates.NotStarted ? PlayerGameStates.Active : PlayerGameStates.Pending, false, () => {
                    Player.GameInstance = newGameInst;
                    Player.GameInstance.AddListener();

                    // Update NextGameInstance
                    NextGameInstance.UpdateNextGameInstance(true);

                    PsychAnalytics.TrackSucceedInJoiningAGameNew(newGameInst.DeckTemplateForNextRound.RowName);
                    onSuccess.SafeInvoke();
                }, (error) => {
                    PsychAnalytics.TrackJoinGameFailureNew("failed to add Player to list");
                    error.BodyMessage = Loc.Get("join_game_ui__join_game_error");
                    onFailure.SafeInvoke();
                });
            }, (error) => {
                PsychAnalytics.TrackJoinGameFailureNew("failed to join game");
                error.BodyMessage = Loc.Get("join_game_ui__join_game_error");
                onFailure.SafeInvoke();
            });
        }, (error) => {
            bip.Close();
            // MissingData means no game exists at that key. The error is consumed and the bad-code
            // popup shown in its place, while other errors keep the general join message.
            if (error.Type == ErrorTypes.MissingData) {
                error.Consume();
                PsychAnalytics.TrackJoinGameFailureNew("Player entered bad game key");
                App.Inst.SetManager.OpenSet<WarningPopup>((popup) => {
                    popup.Ok(Loc.Get("join_game_ui__bad_code_error"));
                });
            }
            else {
                error.BodyMessage = Loc.Get("join_game_ui__join_game_error");
            }
            onFailure.SafeInvoke();
        });
    }

    /// <summary>
    /// Calls onSuccess with null when the player has no joined game or the game no longer exists on
    /// the server. Only other errors reach onError.
    /// </summary>
    public static void GetFromJoinedGame(Action<GameInstance> onSuccess, Action<NetworkError> onError) {
        string myGameKey = Player.PlayerPrivateInstance.JoinedGame;
        if (string.IsNullOrEmpty(myGameKey)) {
            onSuccess.SafeInvoke(null);
            return;
        }

        var newGameInst = CreateRootObject<GameInstance>(GetPathFromGameKey(myGameKey), myGameKey);
        newGameInst.RefreshDataFromServer("Update_From_Joined_Game", () => {
            onSuccess.SafeInvoke(newGameInst);
        }, (error) => {
            if (error.Type == ErrorTypes.MissingData) {
                error.Consume();
                onSuccess.SafeInvoke(null);
            }
            else {
                onError.SafeInvoke(error);
            }
        });
    }
    #endregion

    /// <summary>
    /// Asks for confirmation first. Analytics are sent from the deck and host values before
    /// LeaveGame runs, because LeaveGame may clear the current game.
    /// </summary>
    public void OnLeaveGameClicked() {
        App.Inst.SetManager.OpenSet<WarningPopup>((popup) => {
            popup.Confirm(Loc.Get("popup_ui__leave_game_confirm"), () => {
                PsychAnalytics.TrackPlayerLeavesGameNew(
                    DeckTemplateForNextRound.RowName,
                    AskNorsavanOnForNextRound.ToString(),
                    IsHost.ToString());
                LeaveGame();
            });
        });
    }

    /// <summary>
    /// Asks for confirmation, then ends the game for everyone by setting GameEnded.
    /// </summary>
    public void OnEndGameClicked() {
        App.Inst.SetManager.OpenSet<WarningPopup>((popup) => {
            popup.Confirm(Loc.Get("popup_ui__game_end_query"), () => {
                AbortGame();
            });
        });
    }

        /// <summary>
        /// The loading popup opens only when the request starts, and it is closed on both outcomes.
        /// The local flag is set before onSuccess receives the coins granted.
        /// </summary>
        public void CollectEndGameCoins(Action<long> onSuccess = null, Action onFailure = null) {
            LoadingPopup bip = null;
            Code.Game.Networking.MfWebServices.CollectEndGameCoins(() => { 
                bip = LoadingPopup.Create();
            }, (coinsGranted) => {
                HasCollectedCoins = true;
                if (bip) { bip.Close(); }
                onSuccess.SafeInvoke(coinsGranted);
            }, (error) => {
                if (bip) { bip.Close(); }
                onFailure.SafeInvoke();
            });
        }
}
