using Code;
using Firebase;
using MfCommon.Diagnostics;
using MfCommon.Extensions;
using MfUnity.Extensions;
using MfUnity.Localization;
using Core.Logging;
using System.Collections.Generic;
using MfUnity;

/// <summary>
/// Answer option.
/// </summary>
public struct AnswerOption {

	///<summary> AnswerType of selected answer. </summary>
	public AnswerTypes AnswerType;
	///<summary> Answer of selected option. </summary>
	public string Answer;
	///<summary> PlayerId for selected answer </summary>
	public string AnswerKey;

	/// <summary>
	/// Initializes a new instance of the <see cref="AnswerOption"/> struct.
	/// </summary>
	/// <param name="answerType">Answer type.</param>
	/// <param name="answer">Answer.</param>
	/// <param name="answerKey">Answer key.</param>
	public AnswerOption(AnswerTypes answerType, string answer, string answerKey = null) {
		AnswerType = answerType;
		Answer = answer;
		AnswerKey = answerKey;
	}
}

/// <summary>
/// Representing a game round instance.
/// </summary>
public class GameRoundInstance : FirebaseClassObject {

	/// <summary>
	/// The amount of points a player receives for selecting the spirit's correct answer.
	/// </summary>
	public const int kPointsCorrectAnswer = 2;
	/// <summary>
	/// The amount of points the player who wrote a psych answer on which another player submitted.
	/// </summary>
	public const int kPointsSuccessfulPsych = 1;

	/// <summary>
	/// The amount of points the player who guessed correctly
	/// </summary>
	public const int kPointsKnowYourFriends = 1;
	/// <summary>
	/// The amount of points the player who guessed correctly and wrote the most popular answer
	/// </summary>
	public const int kPointsKnowYourFriendsPopularAnswer = 2;

	/// <summary>
	/// The questions indices
	/// </summary>
	public FirebaseSingleValue<long> QuestionNumberFirebase;
	/// <summary>
	/// The ask ellen questions indices
	/// </summary>
	public FirebaseSingleValue<long> EllenAnswerNumberFirebase;
	/// <summary>
	/// The deck name.
	/// </summary>
	public FirebaseSingleValue<string> DeckNameFirebase;
	/// <summary>
	/// The list of players for the round that is shuffled
	/// </summary>
	public FirebaseSingleValueList<string> ShuffledPlayerList;

	/// <summary>
	/// The psychic answer set for the round
	/// </summary>
	public FirebaseSingleValueDictionary<string> PlayerEnteredOptionList;
	/// <summary>
	/// The player selected option list.
	/// </summary>
	public FirebaseObjectDictionary<PlayerSelectedOptionInstance> PlayerSelectedOptionsList;

	public FirebaseSingleValueDictionary<bool> PlayersReadyForNextRound;

	private DeckTemplate _DeckTemplate;

	/// <summary>
	/// Initializes a new instance of the <see cref="GameRoundInstance"/> class.
	/// </summary>
	/// <param name="isDummyObject">If set to <c>true</c> is dummy object.</param>
	/// <param name="pathWithName">Path with name.</param>
	/// <param name="objectName">Object name.</param>
	public GameRoundInstance(bool isDummyObject, string pathWithName, string objectName) : base( isDummyObject, pathWithName, objectName ) {

	}

	/// <summary>
	/// Gets a value indicating whether this instance is ask ellen on.
	/// </summary>
	/// <value><c>true</c> if this instance is ask ellen on; otherwise, <c>false</c>.</value>
	public bool IsAskEllenOn {
		get {
			// Ask Ellen counts as on only for a positive EllenAnswerNumber; zero or negative turns
			// it off.
			return EllenAnswerNumber > 0;
		}
	}

	/// <summary>
	/// Gets the deck template.
	/// </summary>
	/// <value>The deck template.</value>
	public DeckTemplate DeckTemplate {
		get {
			// The cached template is fetched again whenever the synced deck name no longer matches
			// it, so a deck change on the server is picked up on the next read.
			if( _DeckTemplate == null || _DeckTemplate.RowName != DeckName) {
				_DeckTemplate = GameData.DecksData.AllDecks.Find((deck) => { return deck.RowName == DeckName; });
			}

			Assert.IsNotNull( _DeckTemplate, LC.Default, "Failed to find DeckTemplate. Deck name: {0}", DeckName );

			return(_DeckTemplate);
		}
	}

	public long QuestionNumber {
		get {
			return (QuestionNumberFirebase.Value);
		}
	}

	public long EllenAnswerNumber {
		get {
			return (EllenAnswerNumberFirebase.Value);
		}
	}

	public string DeckName {
		get {
			return (DeckNameFirebase.Value);
		}
	}

	/// <summary>
	/// Setup the children.
	/// </summary>
	public override void SetupChildren() {
		QuestionNumberFirebase = CreateChildObject<FirebaseSingleValue<long>>("QuestionNumber");
		EllenAnswerNumberFirebase = CreateChildObject<FirebaseSingleValue<long>>("EllenAnswerNumber");

		DeckNameFirebase = CreateChildObject<FirebaseSingleValue<string>>("DeckName");

		PlayerEnteredOptionList = CreateChildObject<FirebaseSingleValueDictionary<string>>("PlayerEnteredOptionList");

		PlayerSelectedOptionsList = CreateChildObject<FirebaseObjectDictionary<PlayerSelectedOptionInstance>>("PlayerSelectedOptionsList");

		PlayersReadyForNextRound = CreateChildObject<FirebaseSingleValueDictionary<bool>>("PlayersReadyForNextRound");
		ShuffledPlayerList = CreateChildObject<FirebaseSingleValueList<string>>("ShuffledPlayerList");
	}

	/// <summary>
	/// Determines whether this instance is start of the round.
	/// </summary>
	/// <returns><c>true</c> if this instance is start of the round; otherwise, <c>false</c>.</returns>
	public bool IsStartOfTheRound() {
		//If we've told the server our answer, then it's not the start of the round.
		if(PlayerEnteredOptionList != null ) {
			// Only the local player's entry is checked; other players' answers do not affect this.
			if( PlayerEnteredOptionList.ContainsKey(Player.PlayerID) ) {
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Determines whether this instance is game round valid.
	/// </summary>
	/// <returns><c>true</c> if this instance is game round valid; otherwise, <c>false</c>.</returns>
	public bool IsGameRoundValid() {
		return string.IsNullOrEmpty(DeckName) == false && DeckTemplate != null;
	}
		
	/// <summary>
	/// Gets the scores for the round.
	/// </summary>
	/// <returns>The scores for round.</returns>
	public Dictionary<string, long> GetScoresForRound() {
		// With no usable deck or no selections, the fallback returns zero for everyone keyed in
		// the previous PlayerScores, so callers still get one entry per known player.
		if( IsGameRoundValid() == false || PlayerSelectedOptionsList == null ) {
			if( Player.GameInstance.PlayerScores == null ) {
				Assert.Never( "Attempted to get round scores while there is no round or previous player scores" );
				return (null);
			}

			//If the game round is invalid, we only want the players who were there last round, so we return a 0 for all of those.
			Dictionary<string, long> emptyScores = new Dictionary<string, long>();
			Player.GameInstance.PlayerScores.Children.ForEach( (kvp) => { emptyScores[kvp.Key] = 0; });
			return(emptyScores);
		}

		Dictionary<string, long> scores = new Dictionary<string, long>();

		foreach(KeyValuePair<string, PlayerSelectedOptionInstance> kvp in PlayerSelectedOptionsList) {
			string playerId = kvp.Key;
			PlayerSelectedOptionInstance selectedOption = kvp.Value;

			switch( selectedOption.AnswerType ) {
				case AnswerTypes.CorrectAnswer: {
					// Scores are summed per player, so a player missing from
					// PlayerSelectedOptionsList gets no entry at all rather than a zero.
					scores[playerId] = scores.GetOrDefault( playerId, 0L) + kPointsCorrectAnswer;
					break;
				}

				case AnswerTypes.OtherPlayer: {
						// Both branches give the same single point to the author of the picked
						// answer; on NamesPlayer decks the popularity bonus below adds more.
						if(DeckTemplate.DeckType == DeckTypes.NamesPlayer) {
							
							//NamesPlayer cards will go through the second time the list is enumerated, 
							//because they are the only cards that give more points for the player who picked 
							//the correct answer.
							scores[selectedOption.AnswerKey] = scores.GetOrDefault( selectedOption.AnswerKey, 0L) + kPointsKnowYourFriends;

						} else {
							scores[selectedOption.AnswerKey] = scores.GetOrDefault( selectedOption.AnswerKey, 0L) + kPointsSuccessfulPsych;
						}
					break;
				}

				case AnswerTypes.Ellen: {
					//Ellen is worth no points.
					break;
				}

				default: {
					Assert.Never(LC.Networking, "Unknown AnswerTypes for giving score: {0}", selectedOption.AnswerType);
					break;
				}
			}
		}

		// On NamesPlayer decks every answer author in a tie for most picks gets 2 more points.
		// With picks A, A, B, B, C, both A and B get +2 on top of +1 per pick, giving 4 each,
		// while C ends with 1.
		if(DeckTemplate.DeckType == DeckTypes.NamesPlayer) {
			Dictionary<string, int> selectionCount = new Dictionary<string, int>();

			// Only picks of a player's answer are counted: Ellen's answer has no AnswerKey.
			PlayerSelectedOptionsList.ForEach( (kvp) => {
				if(kvp.Value.AnswerType == AnswerTypes.OtherPlayer) {
					selectionCount[kvp.Value.AnswerKey] = selectionCount.GetOrDefault(kvp.Value.AnswerKey, 0) + 1;
				}
			});

			int MostPickedValue = 0;
			List<string> topAnswersPlayerId = new List<string>();

			// MostPickedValue starts at 0 and every count is at least 1, so the first entry always
			// clears the list and sets the bar.
			selectionCount.ForEach((keyValuePair) => {
				if(keyValuePair.Value > MostPickedValue) {
					topAnswersPlayerId.Clear();
					MostPickedValue = keyValuePair.Value;
				} 

				if(keyValuePair.Value == MostPickedValue) {
					topAnswersPlayerId.Add(keyValuePair.Key);
				}
			});

			for(int i = 0; i < topAnswersPlayerId.Count; i++) {
				scores[topAnswersPlayerId[i]] = scores.GetOrDefault( topAnswersPlayerId[i], 0L) + kPointsKnowYourFriendsPopularAnswer;
			}
		}
		return (scores);
	}

	/// <summary>
	/// Ellen scores one point per selection of her answer and nothing when Ask Ellen is off.
	/// </summary>
	public long GetEllensScore() {
		long scoreForEllensSelects = 0;

		if( IsAskEllenOn ) {
			foreach(KeyValuePair<string, PlayerSelectedOptionInstance> kvp in PlayerSelectedOptionsList) {
				PlayerSelectedOptionInstance selectedOption = kvp.Value;

				switch( selectedOption.AnswerType ) {
					case AnswerTypes.CorrectAnswer: {
						//No points for Ellens correct answer
						break;
					}

					case AnswerTypes.OtherPlayer: {
						//No points for Ellens answer selection.
						break;
					}

					case AnswerTypes.Ellen: {
						//This version of the game has Ellen score 1 point for every person who selects her answer.
						scoreForEllensSelects++;
						break;
					}

					default: {
						Assert.Never(LC.Networking, "Unknown AnswerTypes for giving score: {0}", selectedOption.AnswerType);
						break;
					}
				}
			}
		}

		return (scoreForEllensSelects);
	}

	/// <summary>
	/// Gets the selected players for round.
	/// </summary>
	/// <returns>The selected players for round.</returns>
	public IList<PlayerProfileInstance> GetSelectedPlayersForRound() {
		if(DeckTemplate.DeckType != DeckTypes.NamesPlayer) {
			Assert.Never( LC.App, "GetSelectedPlayersForRound() is only valid for DeckTypes.NamesPlayer" );
			return EmptyArray<PlayerProfileInstance>.Inst;
		}

		List<PlayerProfileInstance> playersForRound = new List<PlayerProfileInstance>();

		int playersNeeded = DeckTemplate.GetPlayersNeededForQuestion( QuestionNumber);

		// Players are taken in shuffled order until enough are found. The first inactive player
		// reached voids the whole set, even if enough active players come later.
		for(int i = 0; playersForRound.Count < playersNeeded && i < ShuffledPlayerList.Count; ++i) {
			string playerId = ShuffledPlayerList[i];
			if(Player.GameInstance.GetOtherPlayerState( playerId) == PlayerGameStates.Active) {
				playersForRound.Add( PlayerProfileCache.Inst.GetPlayerProfile( playerId ) );
			} else {
				//Player left... deck cannot be completed because there isn't enough people now.
				return EmptyArray<PlayerProfileInstance>.Inst;
			}
		}

		// If the shuffled list runs out before enough players are found, this assert fires and the
		// short list is still returned.
		Assert.IsTrue(playersForRound.Count == playersNeeded, LC.Default, "Not enough players for deck: {0}, question: {1}, playersNeeded: {2}, playersForRound.Count: {3}", DeckTemplate.RowName, QuestionNumber, playersNeeded, playersForRound.Count);
		return (playersForRound);
	}

	/// <summary>
	/// Gets the correct for round.
	/// </summary>
	/// <returns>The correct for round.</returns>
	public IList<PlayerProfileInstance> GetCorrectForRound() {
		if(DeckTemplate.DeckType == DeckTypes.NamesPlayer) {
			Assert.Never( LC.App, "GetCorrectForRound() is not valid for DeckTypes.NamesPlayer" );
			return EmptyArray<PlayerProfileInstance>.Inst;
		}

		List<PlayerProfileInstance> playersWhoGotItCorrect = new List<PlayerProfileInstance>();

		foreach( KeyValuePair<string, PlayerSelectedOptionInstance> kvp in PlayerSelectedOptionsList ) {
			string playerId = kvp.Key;
			PlayerSelectedOptionInstance selectedOption = kvp.Value;

			if(selectedOption.AnswerType == AnswerTypes.CorrectAnswer) {
				playersWhoGotItCorrect.Add( PlayerProfileCache.Inst.GetPlayerProfile( playerId ) );
			}
		}

		return(playersWhoGotItCorrect);
	}

	/// <summary>
	/// Gets all the player profiles who selected a psych answer entered by playerId.
	/// If that player entered the correct answer, then no player profiles will be returned.
	/// </summary>
	/// <returns>The psychs for round.</returns>
	/// <param name="playerId">Player identifier.</param>
	public IList<PlayerProfileInstance> GetPsychsForRound(string playerId) {
		if(DeckTemplate.DeckType == DeckTypes.NamesPlayer) {
			Assert.Never( LC.App, "GetCorrectForRound() is not valid for DeckTypes.NamesPlayer" );
			return EmptyArray<PlayerProfileInstance>.Inst;
		}

		List<PlayerProfileInstance> psychedPlayers = new List<PlayerProfileInstance>();

		foreach( KeyValuePair<string, PlayerSelectedOptionInstance> kvp in PlayerSelectedOptionsList ) {
			string selectorPlayerId = kvp.Key;
			PlayerSelectedOptionInstance selectedOption = kvp.Value;

			// Only picks of another player's entered answer count, so a player who gave the
			// correct answer never shows up as the author here.
			if(selectedOption.AnswerType == AnswerTypes.OtherPlayer && selectedOption.AnswerKey == playerId) {
				PlayerProfileInstance selectedPlayer = PlayerProfileCache.Inst.GetPlayerProfile(selectorPlayerId);
				if (selectedPlayer != null)
				{
					psychedPlayers.Add(selectedPlayer);
				}
			}
		}

		return(psychedPlayers);
	}

	/// <summary>
	/// Gets the players who selected the answer entered by playerId.
	/// </summary>
	/// <returns>The players who selected the answer.</returns>
	public IList<PlayerProfileInstance> GetPlayersWhoLikedTheAnswer(string playerId) {
		if(DeckTemplate.DeckType != DeckTypes.NamesPlayer) {
			Assert.Never( LC.App, "GetPointsForKnowYourFriendsRound() is valid only for DeckTypes.NamesPlayer" );
			return EmptyArray<PlayerProfileInstance>.Inst;
		}

		List<PlayerProfileInstance> playersWhoLikedTheAnswer = new List<PlayerProfileInstance>();

		foreach( KeyValuePair<string, PlayerSelectedOptionInstance> kvp in PlayerSelectedOptionsList ) {
			string sourcePlayerId = kvp.Key;
			PlayerSelectedOptionInstance selectedOption = kvp.Value;

			if(selectedOption.AnswerType == AnswerTypes.OtherPlayer && selectedOption.AnswerKey == playerId) {
				PlayerProfileInstance selectedPlayer = PlayerProfileCache.Inst.GetPlayerProfile(sourcePlayerId);
				if(selectedPlayer != null)
				{
					playersWhoLikedTheAnswer.Add(selectedPlayer);
				}
			}
		}

		return(playersWhoLikedTheAnswer);
	}

	/// <summary>
	/// Gets all selectable options.
	/// </summary>
	/// <returns>All selectable options.</returns>
	public List<AnswerOption> GetAllSelectableOptions() {
		List<AnswerOption> options = new List<AnswerOption>();

		// The card's correct answer is left out on NamesPlayer decks, where the options are the
		// players' own entries.
		if( DeckTemplate != null && DeckTemplate.DeckType != DeckTypes.NamesPlayer ) {
			options.Add( new AnswerOption(AnswerTypes.CorrectAnswer, DeckTemplate.GetLocalizedAnswer(QuestionNumber)) );
		}

		if(IsAskEllenOn && DeckTemplate != null ) {
			options.Add( new AnswerOption(AnswerTypes.Ellen, DeckTemplate.GetLocalizedNorsavanAnswer(QuestionNumber, EllenAnswerNumber) ) );
		}

		// Each player's entered answer becomes an option keyed by that player's ID, which later
		// scoring uses to credit the author.
		foreach(KeyValuePair<string, string> kvp in PlayerEnteredOptionList) {
			options.Add( new AnswerOption(AnswerTypes.OtherPlayer, kvp.Value, kvp.Key) );
		}

		return(options);
	}

	//Generates a version of this string that has no spaces or punctuation
	private string GetAlphanumericVersion(string str) {
		// Null and empty both map to empty, which the caller treats as an invalid answer.
		if(string.IsNullOrEmpty(str)) {
			return string.Empty;
		}

		System.Text.StringBuilder alphanumericNumberStringBuilder = new System.Text.StringBuilder();
		for (int i = 0; i < str.Length; i++)
		{
			char c = str[i];
			// Only ASCII letters and digits are kept, so an answer made only of other characters,
			// such as accented letters, counts as empty and is rejected.
			if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z'))
			{
				alphanumericNumberStringBuilder.Append(c);
			}
		}
		return alphanumericNumberStringBuilder.ToString();
	}

	/// <summary>
	/// Adds the player entered option.
	/// </summary>
	/// <param name="answer">Answer.</param>
	public void AddPlayerEnteredOption(string answer) {
		string alphanumerical = GetAlphanumericVersion(answer);
		if(string.IsNullOrEmpty(alphanumerical)) {
			App.Inst.SetManager.OpenSet<WarningPopup>((set) => { set.Ok( Loc.Get("in_play_ui__valid_answer_warning")); });
			return;
		}

		List<AnswerOption> selectableOptions = GetAllSelectableOptions();
		for(int i = 0; i < selectableOptions.Count; ++i) {
			string cardAnswerAlphanumeric = GetAlphanumericVersion( selectableOptions[i].Answer);
			// Two answers are duplicates when they match after dropping non-alphanumerics and
			// ignoring case. For example, "It's ok!" matches "itsok".
			if(alphanumerical.Equals( cardAnswerAlphanumeric, System.StringComparison.OrdinalIgnoreCase)) {
				App.Inst.SetManager.OpenSet<WarningPopup>((set) => { set.Ok( Loc.Get("in_play_ui__duplicate_answer_warning")); });
				return;
			}
		}

		// Lowercasing happens after the checks and only on the stored value; punctuation and
		// spaces are kept.
		answer = answer.ToLower();

		FirebaseSingleValueDictionary<string> dummyOptionList = CoreFirebaseObject.CreateDummyObject<FirebaseSingleValueDictionary<string> >();
		dummyOptionList.AddDummyValue(Player.PlayerID, answer);

		LoadingPopup firebaseLoadingPopup = LoadingPopup.Create();
		RESTWrapper.Patch("Add_Player_Entered_Option", PlayerEnteredOptionList, dummyOptionList, true, () => {
				firebaseLoadingPopup.Close();
			}, 
			(NetworkError error) => {
				firebaseLoadingPopup.Close();
				error.BodyMessage = Loc.Get("in_play_ui__generic_answer_error");
			}		
		);			
	}

	/// <summary>
	/// Selects the option.
	/// </summary>
	/// <param name="answerOption">Answer option.</param>
	public void SelectOption(AnswerOption answerOption) {
		FirebaseObjectDictionary<PlayerSelectedOptionInstance> dummySelectedOptionList = CoreFirebaseObject.CreateDummyObject<FirebaseObjectDictionary<PlayerSelectedOptionInstance>>();
		PlayerSelectedOptionInstance dummySelectedOption = dummySelectedOptionList.CreateChildObject( Player.PlayerID );
		// Lets a later pick replace the player's earlier selection under the same key.
		dummySelectedOption.IsOkToOverrideInPatch = true;
		dummySelectedOption.AnswerTypeFirebase.SetDummyValue(answerOption.AnswerType);
		dummySelectedOption.AnswerKeyFirebase.SetDummyValue(answerOption.AnswerKey);
		dummySelectedOptionList.AddDummyValue( Player.PlayerID, dummySelectedOption);

		LoadingPopup firebaseLoadingPopup = LoadingPopup.Create();
		// Non-hosts pass true for the fourth Patch argument and the host passes false; the same
		// pattern is used in MarkReady.
		RESTWrapper.Patch("Select_Option", PlayerSelectedOptionsList, dummySelectedOptionList, Player.GameInstance.IsHost == false, () => {
				firebaseLoadingPopup.Close();
			}, 
			(NetworkError error) => {
				firebaseLoadingPopup.Close();
				error.BodyMessage = Loc.Get("in_play_ui__generic_answer_error");
			}		
		);			
	}

	public void MarkReady() {
		FirebaseSingleValueDictionary<bool> dummyPlayersReadyForNextRound = CoreFirebaseObject.CreateDummyObject<FirebaseSingleValueDictionary<bool>>();
		dummyPlayersReadyForNextRound.AddDummyValue(Player.PlayerID, true);

		LoadingPopup firebaseLoadingPopup = LoadingPopup.Create();
		RESTWrapper.Patch("Mark_Ready", PlayersReadyForNextRound, dummyPlayersReadyForNextRound, Player.GameInstance.IsHost == false, () => {
				firebaseLoadingPopup.Close();
			}, 
			(NetworkError error) => {
				firebaseLoadingPopup.Close();
				error.BodyMessage = Loc.Get("score_ui__ready_up_error");
			}		
		);	
	}
}
