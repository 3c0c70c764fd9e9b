/*
 * Checks which screen a login restores for a joined game. MakeGame fills a local GameInstance at
 * Games/abcdef with the given game state, player state, host and start time, with one other active
 * player. The test first asks GetActionToRestoreGameInstance whether any action is offered. It
 * then runs each offered action and records the screen it opens, returning home in between.
 */
using System;
using System.Collections.Generic;
using Code;
using Firebase;
using Xunit;

[Collection("in-process game")]
public class RestoreTests
{
    readonly InProcessGame Game;

    public RestoreTests(InProcessGame game)
    {
        Game = game;
    }

    GameInstance MakeGame(string state, string myState, string host, long startTime)
    {
        var game = CoreFirebaseObject.CreateRootObject<GameInstance>("Games/abcdef", "abcdef");
        var players = new Dictionary<string, object> { { Player.PlayerID, myState }, { "other", "active" } };
        game.UpdateLocalData(new Dictionary<string, object>
        {
            { "HostId", host }, { "DeckName", "movie" }, { "GameKey", "abcdef" }, { "StartTime", startTime },
            { "MaxRounds", 8L }, { "Players", players }, { "GameState", state },
        }, CoreFirebaseObject.UpdateTypes.Complete, false);
        return game;
    }

    [Fact]
    public void LoginRestoresTheScreenThatFitsTheGame()
    {
        LoginScreenSet.CreateAndInitLoginProcess();
        var login = (LoginScreenSet)null;
        // The predicate assigns login, capturing the screen while it is topmost.
        Game.RunUntil(() => (login = App.Inst.SetManager.GetSetByTypeTopmost<LoginScreenSet>(false)) != null);
        // The login goes through (this player has no joined game) before its rule is asked.
        Game.RunUntil(() => Game.Top is HomeSet);
        // Start times are epoch seconds, matching the app's clock.
        long now = (long)MfApp.Inst.EpochTimeInSeconds();
        string me = Player.PlayerID;

        Assert.NotNull(login.GetActionToRestoreGameInstance(MakeGame("not_started", "active", me, now)));
        // No action is offered for an ended game, a kicked-out player, or a round that started
        // 100000 seconds (about 28 hours) earlier.
        Assert.Null(login.GetActionToRestoreGameInstance(MakeGame("game_ended", "active", me, now)));
        Assert.Null(login.GetActionToRestoreGameInstance(MakeGame("round_in_progress", "kicked_out", "other", now)));
        Assert.Null(login.GetActionToRestoreGameInstance(MakeGame("round_in_progress", "active", "other", now - 100000)));

        var opened = new List<string>();
        foreach (var game in new[] { MakeGame("not_started", "active", me, now), MakeGame("not_started", "active", "other", now),
                                     MakeGame("round_in_progress", "active", "other", now), MakeGame("round_ended", "active", "other", now),
                                     MakeGame("round_in_progress", "pending", "other", now) })
        {
            // Made the player's current game so the action works on it.
            Player.GameInstance = game;
            login.GetActionToRestoreGameInstance(game)();
            // Gives the action 0.3 s to open its screen before the top is read.
            Game.RunFor(0.3f);
            opened.Add(Game.Top.GetType().Name);
            App.Inst.SetManager.GoToSet<HomeSet>();
            Game.RunUntil(() => Game.Top is HomeSet);
        }
        Player.GameInstance = null;
        // Own unstarted game gives the host lobby, and another host's gives the join lobby. A
        // running round gives questions, an ended round gives scores, and a pending player waits
        // in the join lobby.
        Assert.Equal(new[] { "HostGameSet", "JoinGameSet", "QuestionAnswerSet", "ScoreSet", "JoinGameSet" }, opened);
    }
}
