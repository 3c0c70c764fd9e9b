/*
 * Network tests that share one in-process game through the xUnit collection. GameNetworkTests
 * hosts, reads back, joins and plays games through the game's own calls, pumping the game loop
 * with RunUntil until each asynchronous answer arrives. Because state carries over between tests,
 * each test that hosts or joins ends by clearing the joined game and returning to HomeSet with no
 * GameInstance. NetworkTests checks that the web service refuses its calls before sign-in has
 * answered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Code;
using Code.Game.Networking;
using Firebase;
using MfUnity.Localization;
using Xunit;

/// <summary>Games created, read back, joined and played through the Firebase client and the web service.</summary>
[Collection("in-process game")]
public class GameNetworkTests
{
    readonly InProcessGame Game;

    public GameNetworkTests(InProcessGame game)
    {
        Game = game;
    }

    /// <summary>
    /// Returns the node at path as a string, or null when it is absent, so comparisons with values
    /// such as "quit" need no separate null check.
    /// </summary>
    string Server(string path)
    {
        var node = Game.Server.Get(path);
        return node == null ? null : node.ToString();
    }

    GameInstance HostNewGame(string deckName)
    {
        GameInstance.CreatePublicGame(deckName, false);
        // Creation is asynchronous, so wait until the client holds the instance and the private
        // player's JoinedGame equals its key.
        Game.RunUntil(() => Player.GameInstance != null && Player.PlayerPrivateInstance.JoinedGame == Player.GameInstance.GameKey);
        return Player.GameInstance;
    }

    /// <summary>Ends the hosted game (which clears the joined game) and goes home as the game does.</summary>
    void EndGameAndGoHome()
    {
        bool done = false;
        // Both callbacks set done, so the wait ends whichever one the call answers with.
        Player.GameInstance.EndGame(false, () => done = true, () => done = true);
        Game.RunUntil(() => done);
        GameInstance.ReturnToHomeSet();
        // Waiting for both HomeSet and a null GameInstance leaves the shared game clean for the
        // next test.
        Game.RunUntil(() => Game.Top is HomeSet && Player.GameInstance == null);
    }

    WarningPopup Warning(string key)
    {
        // Waits for a warning popup to come on top and checks its text against the localized key.
        // It returns the popup so the caller can dismiss it.
        Game.RunUntil(() => Game.Top is WarningPopup);
        var popup = (WarningPopup)Game.Top;
        Assert.Equal(Loc.Get(key), popup.MessageText.text);
        return popup;
    }

    [Fact]
    public void CreatedGameIsReadBackFromTheJoinedGame()
    {
        string key = HostNewGame("say").GameKey;
        // Game codes are six lower-case letters.
        Assert.Matches("^[a-z]{6}$", key);

        GameInstance read = null;
        GameInstance.GetFromJoinedGame(g => read = g, e => Assert.Fail(e.Info));
        Game.RunUntil(() => read != null);
        // The fields are compared as two arrays so that one failure shows them all. The expected
        // values are the deck, AskNorsavanOn false, the medium round count, not started, and this
        // player active.
        Assert.Equal(new object[] { key, Player.PlayerID, "say", false, (long)GameData.GamePropertyData.MediumMaxRounds, GameStates.NotStarted, PlayerGameStates.Active },
                     new object[] { read.GameKey, read.HostId, read.DeckNameForNextRound, read.AskNorsavanOnForNextRound, read.MaxRounds, read.GameState, read.GetPlayerState() });
        // Only the read-back copy is disposed; the player's own GameInstance stays live.
        read.Dispose();

        // A joined game gone from the server reads back as no game.
        Game.Server.Put("Games/" + key, "null");
        bool answered = false;
        // A separate flag is needed because a correct answer here sets read to null.
        GameInstance.GetFromJoinedGame(g => { read = g; answered = true; }, e => Assert.Fail(e.Info));
        Game.RunUntil(() => answered);
        Assert.Null(read);

        EndGameAndGoHome();
        // Ending the game is expected to delete the user's JoinedGame node.
        Assert.Null(Game.Server.Get("Users/" + Player.PlayerID + "/JoinedGame"));
    }

    [Fact]
    public void JoiningByCodeRefusesABadCodeAndJoinsAHostsGame()
    {
        using (var host = new HostPlayer(Game.Server).SignUp("Hana"))
        {
            host.Click("HomeSet/OwnedDeckAnchor/DeckButton.OnClicked");
            host.WaitFor("OpenDeck.OnPlayClicked");
            host.Click("DeckPopup/ContentAnchor/OpenDeck.OnPlayClicked");
            host.WaitFor("HostGameSet/CodeText \"");
            // The six-letter code is taken from the host process's output.
            string code = Regex.Match(host.Output, "HostGameSet/CodeText \"([a-z]{6})\"").Groups[1].Value;

            int failures = 0;
            // A code with no game calls only the failure callback, exactly once, and leaves
            // neither an instance nor a joined game.
            GameInstance.JoinPublicGame("nogame1", null, () => failures++);
            Warning("join_game_ui__bad_code_error").OnOkClicked();
            Game.RunUntil(() => Game.Top is HomeSet);
            Assert.Equal(1, failures);
            Assert.Null(Player.GameInstance);
            Assert.True(string.IsNullOrEmpty(Player.PlayerPrivateInstance.JoinedGame));

            // Codes are matched without regard to case.
            bool joined = false;
            // The upper-case code joins, but the instance keeps the lower-case key, as the next
            // assertion checks.
            GameInstance.JoinPublicGame(code.ToUpperInvariant(), () => joined = true, () => Assert.Fail("join failed"));
            Game.RunUntil(() => joined);
            Assert.Equal(code, Player.GameInstance.GameKey);
            Assert.False(Player.GameInstance.IsHost);
            Assert.Equal("active", Server("Games/" + code + "/Players/" + Player.PlayerID));
            Assert.Equal(code, Server("Users/" + Player.PlayerID + "/JoinedGame"));
            // The host's lobby should list this process's player second.
            host.WaitFor("PlayerItem#2/NameText \"Tess\"");

            Player.GameInstance.LeaveGame();
            // Leaving marks the player "quit" instead of removing the entry, and the joined game
            // still has to be cleared separately.
            Game.RunUntil(() => Server("Games/" + code + "/Players/" + Player.PlayerID) == "quit");
            bool cleared = false;
            Player.PlayerPrivateInstance.ClearJoinedGame(() => cleared = true);
            Game.RunUntil(() => cleared);
            GameInstance.ReturnToHomeSet();
            Game.RunUntil(() => Game.Top is HomeSet && Player.GameInstance == null);
        }
    }

    [Fact]
    public void EnteredAnswerReachesAnotherListenerOfTheGame()
    {
        string key = HostNewGame("movie").GameKey;
        Player.GameInstance.StartRoundOnce();
        Game.RunUntil(() => Player.GameInstance.GameState == GameStates.RoundInProgress && Player.GameInstance.GameRound.DeckName == "movie");
        // A second root object on the same path listens as another client would, independently of
        // the player's own instance.
        var other = CoreFirebaseObject.CreateRootObject<GameInstance>(GameInstance.GetPathFromGameKey(key), key);
        other.AddListener();
        Game.RunUntil(() => other.GameState == GameStates.RoundInProgress);

        // The card's own answer, in other case and punctuation, is refused as a duplicate.
        var round = Player.GameInstance.GameRound;
        round.AddPlayerEnteredOption(round.DeckTemplate.GetLocalizedAnswer(round.QuestionNumber).ToString().ToUpperInvariant() + "!");
        Warning("in_play_ui__duplicate_answer_warning").OnOkClicked();
        Game.RunUntil(() => Game.Top is HomeSet);

        // The option is expected to be stored in lower case, as the other listener reads it.
        round.AddPlayerEnteredOption("A Made-Up Answer!");
        Game.RunUntil(() => other.GameRound.PlayerEnteredOptionList.ContainsKey(Player.PlayerID));
        Assert.Equal("a made-up answer!", other.GameRound.PlayerEnteredOptionList[Player.PlayerID]);
        // Only one entry exists, so the refused duplicate was never written.
        Assert.Single(other.GameRound.PlayerEnteredOptionList);
        other.Dispose();

        EndGameAndGoHome();
    }
}

/// <summary>The web service before sign-in: no booted game.</summary>
public class NetworkTests
{
    [Fact]
    public void WebServiceRefusesToSendBeforeSignIn()
    {
        // As at a new login: the settings (and their token) are known, the sign-in has not answered.
        RESTWrapper.State = RESTWrapper.ConnectionStates.Disconnected;
        Assert.Null(RESTWrapper.AuthID);
        var settings = CoreFirebaseObject.CreateRootObject<SettingsInstance>("Settings", "Settings");
        settings.UpdateLocalData(new Dictionary<string, object> { { "Token", "a-token" }, { "StaticDataVersion", "1" } }, CoreFirebaseObject.UpdateTypes.Complete, false);
        Player.SettingsInstance = settings;
        var sent = new List<string>();
        Action<string> onSent = sent.Add;
        MfWebServices.OnWebServiceSent += onSent;
        try
        {
            var errors = new List<NetworkError>();
            Action<NetworkError> onError = e => { e.Consume(); errors.Add(e); };
            MfWebServices.Initialize("https://webservice.example/", () => Assert.Fail("initialized"), onError);
            MfWebServices.CreateGame("movie", true, 8, g => Assert.Fail("created"), onError);
            MfWebServices.BuyDeckWithCoins("animals", () => Assert.Fail("bought"), onError);
            MfWebServices.EndGameOnce(false, () => Assert.Fail("sent"), () => Assert.Fail("ended"), onError);

            // Each of the four calls reports the missing-data error, and nothing reaches
            // OnWebServiceSent.
            Assert.Equal(4, errors.Count);
            Assert.All(errors, e => Assert.StartsWith("Missing data for initializing web service", e.Info));
            Assert.Empty(sent);
        }
        finally
        {
            // Unhooking the handler and clearing the settings keep this static state out of later
            // tests.
            MfWebServices.OnWebServiceSent -= onSent;
            Player.SettingsInstance = null;
        }
    }
}
