// Issue 10: whole games played by players as host processes against one server, then the game
// rules those games rest on, through the first commit's GameInstance and GameRoundInstance.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;
using Code;
using Firebase;
using Xunit;
using static Play;
using static Crew;

/// <summary>
/// Helpers that drive a HostPlayer through the text it prints: Marks holds, for each player, how
/// far into its Output the tests have already read, so each See searches only text printed after
/// the previous match and an old screen is never matched twice.
/// </summary>
static class Play
{
    /// <summary>
    /// An offset into the player's Output; a player with no entry reads from 0 (GetValueOrDefault).
    /// </summary>
    static readonly Dictionary<HostPlayer, int> Marks = new Dictionary<HostPlayer, int>();

    /// <summary>
    /// Expected screen text is built from localization keys and their format arguments rather than
    /// from fixed wording.
    /// </summary>
    public static string L(string key, params object[] args) => MfUnity.Localization.Loc.Get(key, args);

    /// <summary>From here on, what the player prints is read by See.</summary>
    public static void Mark(HostPlayer p) => Marks[p] = p.Output.Length;

    /// <summary>HostPlayer.WaitFor, asking for the screen more often.</summary>
    public static string See(this HostPlayer p, params string[] texts)
    {
        var clock = Stopwatch.StartNew();
        // asked starts at -1000 so the first pass, with about 0 ms elapsed, is already 400 ms past
        // it and asks for the screen at once; after that a screen is asked for at most every 400
        // ms, while the output is checked every 100 ms.
        for (long asked = -1000; ; Thread.Sleep(100))
        {
            string since = p.Output.Substring(Marks.GetValueOrDefault(p));
            // Each text gives the index just past its first match, or int.MaxValue when absent,
            // and the largest is kept, so all texts must be present in any order; for unread
            // output "x A y B" and texts "A" and "B" the ends are 3 and 7, so 7 is used.
            int end = texts.Max(t => { int i = since.IndexOf(t, StringComparison.Ordinal); return i < 0 ? int.MaxValue : i + t.Length; });
            if (end != int.MaxValue)
            {
                // The mark moves past the furthest match, relative to the old mark, and the text
                // read up to there is returned so callers can parse it (CodeIn, Pick's last line).
                Marks[p] = Marks.GetValueOrDefault(p) + end;
                return since.Substring(0, end);
            }
            if (clock.Elapsed.TotalSeconds > 60)
            {
                // The message carries at most the last 3000 characters of the unread output.
                throw new TimeoutException("waited for " + string.Join(" + ", texts) + "; the player printed:\n" + since.Substring(Math.Max(0, since.Length - 3000)));
            }
            if (clock.ElapsedMilliseconds - asked >= 400)
            {
                p.Send("screen");
                asked = clock.ElapsedMilliseconds;
            }
        }
    }

    /// <summary>
    /// Targets are object paths with a handler, as the player prints them; clicking before the
    /// target shows up would miss it.
    /// </summary>
    public static void Await(this HostPlayer p, string target)
    {
        p.See(target);
        p.Click(target);
    }

    /// <summary>
    /// Waits for the warning popup showing exactly this message, then presses its OK.
    /// </summary>
    public static void Ok(this HostPlayer p, string message)
    {
        p.See(Msg(message));
        p.Click("WarningPopup.OnOkClicked");
    }

    /// <summary>
    /// The start of the printed stack of open sets; tests append set names and "\n" to match the
    /// whole stack, so At + "ScoreSet\n" matches only when ScoreSet is on top and not "... &gt;
    /// ScoreSet &gt; OptionsPopup".
    /// </summary>
    public const string At = "sets: HomeSet > ";

    public static string Msg(string text) => "WarningPopup/MessageText \"" + text + "\"";

    /// <summary>
    /// Six lowercase letters from the host screen's code line; with no match Groups[1].Value is "",
    /// not null.
    /// </summary>
    public static string CodeIn(string shown) => Regex.Match(shown, "HostGameSet/CodeText \"([a-z]{6})\"").Groups[1].Value;
}

/// <summary>A server, its players (stopped at the end) and their steps.</summary>
sealed class Crew : IDisposable
{
    public readonly TestServer Server;
    /// <summary>
    /// Set by Host and replaced by a second Host call; Join's default code and Game's paths both
    /// use it.
    /// </summary>
    public string Code;
    readonly List<HostPlayer> mPlayers = new List<HostPlayer>();
    /// <summary>
    /// The signed-up name of each player, used to build "by Name" answers and the host's expected
    /// player list; Restart copies it to the new player.
    /// </summary>
    readonly Dictionary<HostPlayer, string> mNames = new Dictionary<HostPlayer, string>();

    /// <summary>The static data with these game properties.</summary>
    public Crew(int mediumRounds = 8, int maxPlayers = 8)
    {
        // One SQL file per pair of settings, the shipped static data with an UPDATE appended;
        // Crew(mediumRounds: 4) writes psych-game-4-8.sql with MediumMaxRounds 4 and
        // MaxPlayersPerGame 8.
        var sql = Path.Combine(Path.GetTempPath(), "psych-game-" + mediumRounds + "-" + maxPlayers + ".sql");
        File.WriteAllText(sql, File.ReadAllText(Path.Combine(TestServer.Root, "data", "static-data.sql"))
            + "\nUPDATE GamePropertiesSD SET MediumMaxRounds = " + mediumRounds + ", MaxPlayersPerGame = " + maxPlayers + ";\n");
        Server = new TestServer(sql);
    }

    public HostPlayer[] SignUp(params string[] names)
    {
        var players = names.Select(n => new HostPlayer(Server)).ToArray();
        mPlayers.AddRange(players);
        // Names are keyed by the player SignUp returns.
        for (int i = 0; i < names.Length; i++) mNames[players[i].SignUp(names[i])] = names[i];
        // Marking after sign-up keeps later See calls from matching anything printed during it.
        foreach (var p in players) Mark(p);
        return players;
    }

    /// <summary>Stops the player's app and starts it again on the same device.</summary>
    public HostPlayer Restart(HostPlayer p)
    {
        // The old app is stopped before the new one starts on the same DataDir; the new player is
        // marked so See reads only what it prints from then on.
        p.Dispose();
        var again = new HostPlayer(Server, p.DataDir);
        mPlayers.Add(again);
        mNames[again] = mNames[p];
        Mark(again);
        return again;
    }

    public void Dispose()
    {
        // Players are stopped before the server they talk to.
        mPlayers.ForEach(p => p.Dispose());
        Server.Dispose();
    }

    /// <summary>
    /// The key of the first user whose profile name matches; First throws when none does, so names
    /// in one test must be unique.
    /// </summary>
    public string Id(string name) => Server.Get("Users").AsObject().First(u => (string)u.Value["Profile"]["Name"] == name).Key;

    public System.Text.Json.Nodes.JsonNode Game(string path) => Server.Get("Games/" + Code + "/" + path);

    /// <summary>Hosts the first owned deck ("movie", standard); the joiners join by the code shown.</summary>
    public void Host(HostPlayer host, params HostPlayer[] joiners)
    {
        // The first owned deck's button is tapped; the line after waits for the popup to be the
        // top set before pressing play.
        host.Await("HomeSet/OwnedDeckAnchor/DeckButton.OnClicked");
        // The popup's opening animation blocks taps until it ends.
        host.See(At + "DeckPopup\n");
        host.Click("DeckPopup/ContentAnchor/OpenDeck.OnPlayClicked");
        // The game code is read from the host screen once its game length line is printed.
        Code = CodeIn(host.See("HostGameSet/GameLengthText"));
        foreach (var p in joiners) Join(p);
        // The host's list holds the host and then each joiner, so with two joiners it waits for
        // PlayerItem#3 showing the last joiner's name.
        if (joiners.Length > 0) host.See("PlayerItem#" + (joiners.Length + 1) + "/NameText \"" + mNames[joiners.Last()] + "\"");
    }

    public void Join(HostPlayer p, string code = null, string expect = null)
    {
        p.Await("HomeSet.OnJoinGameClicked");
        p.See("JoinGameSet/InputField [type]");
        p.Send("type JoinGameSet/InputField " + (code ?? Code));
        p.Click("JoinGameSet.OnSubmitClicked");
        // By default a joiner waits for the host to start; a late joiner passes the
        // waiting-for-accept text instead.
        p.See(expect ?? L("join_game_ui__waiting_for_host_start"));
    }

    public static void Answer(HostPlayer p, string text)
    {
        // See needs both texts, so this waits until the answer set is the top set and its question
        // is printed.
        p.See(At + "QuestionAnswerSet\n", "QuestionAnswerSet/QuestionText");
        p.Send("type QuestionAnswerSet/InputField " + text);
        p.Click("QuestionAnswerSet.OnSubmitClicked");
    }

    /// <summary>Taps the answer item showing this (lowercased) text.</summary>
    public static void Pick(HostPlayer p, string answer)
    {
        string text = "/AnswerText \"" + answer.ToLower() + "\"", line;
        // See returns text up to the end of the match, so its last line is the item line ending in
        // the answer; matches whose line is not under QuestionAnswerSet are skipped and the next
        // one is awaited.
        while (!(line = p.See(text).Split('\n').Last().Trim()).StartsWith("QuestionAnswerSet/"))
        {
        }
        // Cutting the AnswerText part off the line leaves the item's path, e.g.
        // "QuestionAnswerSet/.../AnswerItem#2/AnswerText \"a goat\"" becomes a click on
        // "QuestionAnswerSet/.../AnswerItem#2.OnAnswerClicked".
        p.Click(line.Substring(0, line.Length - text.Length) + ".OnAnswerClicked");
    }

    /// <summary>The card's answer, or the AI player's, in the round in progress.</summary>
    public string TrueAnswer(bool ai = false)
    {
        var round = Game("GameRound");
        string deck = (string)round["DeckName"];
        // Deck "movie", question 3 gives key "movie__movie_3_answer"; with ai and
        // EllenAnswerNumber 2 it gives "movie__movie_3_norsavan_2". The round is read from the
        // server.
        return L(deck + "__" + deck + "_" + (long)round["QuestionNumber"] + (ai ? "_norsavan_" + (long)round["EllenAnswerNumber"] : "_answer"));
    }

    /// <summary>Each answers "by" its name, then picks the answer by the player named (or "true").</summary>
    public void Round(HostPlayer[] players, params string[] picks)
    {
        foreach (var p in players) Answer(p, "by " + mNames[p]);
        // picks[i] is the pick of players[i]; all players answer before anyone picks.
        for (int i = 0; i < players.Length; i++) Pick(players[i], picks[i] == "true" ? TrueAnswer() : "by " + picks[i]);
    }

    /// <summary>Every player on to the scores, where the first sees these rows ("Name +round=sum", by name).</summary>
    public static void ToScores(string rows, params HostPlayer[] players)
    {
        foreach (var p in players) p.Await("RoundEndSet.OnContinueClicked");
        foreach (var p in players) p.See(At + "ScoreSet\n");
        string shown = null;
        // With rows null the loop never runs and the assert compares null with null, so the scores
        // are not checked; otherwise the first player's scores are read again until they match or
        // 20 s pass.
        for (var clock = Stopwatch.StartNew(); rows != null && shown != rows && clock.Elapsed.TotalSeconds < 20;)
        {
            players[0].See(At + "ScoreSet\n");
            // Reads a print up to ScoreSet/QuitText and turns each result row into "name
            // round=sum", sorted so screen order does not matter: NameText "Alice", ScoreText "+3"
            // and SumText "3" give "Alice +3=3".
            shown = string.Join(", ", Regex.Matches(players[0].See("ScoreSet/QuitText"),
                    "PlayerResultsItem(#\\d+)?/NameText \"([^\"]*)\"\\s+\\S+ScoreText \"([^\"]*)\"\\s+\\S+TotalText \"[^\"]*\"\\s+\\S+SumText \"([^\"]*)\"")
                .Select(m => m.Groups[2].Value + " " + m.Groups[3].Value + "=" + m.Groups[4].Value).OrderBy(r => r));
        }
        Assert.Equal(rows, shown);
    }

    public static void Ready(params HostPlayer[] players)
    {
        foreach (var p in players) p.Await("ScoreSet.OnReadyClicked");
    }
}

/// <summary>
/// Each test starts its own server and player processes through Crew, stopped by the using
/// declaration when the test ends.
/// </summary>
public class GameTests
{
    [Fact]
    public void ThreePlayersPlayAGameWithTheAIPlayerToTheResults()
    {
        using var crew = new Crew(mediumRounds: 4);
        var p = crew.SignUp("Alice", "Bob", "Carol");
        HostPlayer a = p[0], b = p[1], c = p[2];
        crew.Host(a);
        a.Click("HostGameSet.OnGameLengthClicked", "HostGameSet/GameLengthAnchor/SelectorButton");
        // Turns the AI player on; it appears in the scores as Norsavan.
        a.Click("HostGameSet.OnNorsavanClicked", "true");
        crew.Join(b);
        crew.Join(c);
        a.See("PlayerItem#3/NameText \"Carol\"");
        a.Await("HostGameSet.OnStartClicked");

        // Round 1: an empty answer and one equal to another are refused, and so is picking your own.
        Answer(a, "!!!");
        a.Ok(L("in_play_ui__valid_answer_warning"));
        Answer(a, "a dinosaur");
        // The card's answer in capitals with "!" added is still refused as a duplicate, so case
        // and the added punctuation do not make an answer different.
        Answer(b, crew.TrueAnswer().ToUpper() + "!");
        b.Ok(L("in_play_ui__duplicate_answer_warning"));
        Answer(b, "a goat");
        Answer(c, "a whale");
        Pick(b, "a goat");
        b.Ok(L("in_play_ui__own_answer_body"));
        Pick(a, crew.TrueAnswer());
        Pick(b, "a dinosaur");
        Pick(c, crew.TrueAnswer(ai: true));
        b.See("RoundEndSet/PsychedText \"Alice fooled you!\"");
        // a picked the card's answer (2) and fooled b (1), giving 3; c picked the AI's answer,
        // which gives the AI 1.
        ToScores("Alice +3=3, Bob +0=0, Carol +0=0, Norsavan +1=1", a, b, c);
        Ready(a, b, c);

        // Round 2, the last: on to the winner and the results.
        crew.Round(p, "Bob", "true", "Bob");
        // a and c picked b's answer and b picked the card's answer, so b gets 1 + 1 + 2 = 4.
        ToScores("Alice +0=3, Bob +4=4, Carol +0=0, Norsavan +0=1", a, b, c);
        // The second round of two: the ready button now leads to the results.
        a.See(L("score_ui__round_counter", 2, 2), "ScoreSet/ReadyButtonText \"" + L("score_ui__results") + "\"");
        Ready(a, b, c);
        foreach (var x in p) x.See("WinnerSet/WinnerText \"Bob\"");
        foreach (var x in p) x.Await("WinnerSet.OnContinueClicked");
        string results = a.See("GameResultsSet/MostCorrectAnchor");
        Assert.Contains("GameResultsSet/PlayerScoresAnchor/PlayerStatItem/NameText \"Bob\"", results);
        Assert.Contains("GameResultsSet/MostPsychsAnchor/PlayerStatItem/NameText \"Bob\"", results);
        foreach (var x in p) x.See("GameResultsSet/CoinsRecieved \"+20\"");
        // Read from the server after the game's +20 coins.
        Assert.Equal(520, (long)crew.Server.Get("Users/" + crew.Id("Carol") + "/Coins"));
        // The final round counts in the stats: Bob picked the true answer and fooled Carol.
        Assert.Equal(1, (long)crew.Server.Get("Users/" + crew.Id("Bob") + "/History/TotalCorrectAnswers"));
        Assert.Equal(1, (long)crew.Server.Get("Users/" + crew.Id("Bob") + "/History/PlayersPsyched/" + crew.Id("Carol")));
    }

    [Fact]
    public void HostLetsOneLateJoinerInTurnsAnotherAwayAndChangesTheDeck()
    {
        using var crew = new Crew();
        var p = crew.SignUp("Alice", "Bob", "Carol", "Dave");
        HostPlayer a = p[0], b = p[1], c = p[2], d = p[3];
        crew.Host(a, b);
        a.Await("HostGameSet.OnStartClicked");
        crew.Round(new[] { a, b }, "Bob", "true");
        // null skips the score check; only reaching the scores matters here.
        ToScores(null, a, b);

        crew.Join(c, expect: L("join_game_ui__waiting_for_host_accept"));
        // Pressing OK on the host's popup accepts the late joiner, who then lands on the scores.
        a.Ok(L("score_ui__accept_player", "Carol"));
        c.See(At + "ScoreSet\n");
        crew.Join(d, expect: L("join_game_ui__waiting_for_host_accept"));
        a.See(Msg(L("score_ui__accept_player", "Dave")));
        a.Click("WarningPopup.OnCancelClicked");
        d.See(At + "WarningPopup\n", L("in_play_ui__kicked_from_game"));
        // The refusal is stored on the server as the player's state in the game.
        Assert.Equal("kicked_out", (string)crew.Game("Players/" + crew.Id("Dave")));

        // The deck for the next round: a locked deck is bought with coins in its popup, then played.
        a.Await("ScoreSet.OnChangeDeckClicked");
        a.Await("ChangeDeckSet/BuyDeckAnchor/DeckButton.OnClicked");
        a.See(At + "ScoreSet > ChangeDeckSet > DeckPopup\n", "OpenDeck/TitleText \"Wild Things\"");
        a.Click("DeckPopup/ContentAnchor/OpenDeck.OnPlayClicked");
        // The first tap buys the locked deck; once the button shows the play text a second tap
        // plays it.
        a.See("OpenDeck/PlayButtonText \"" + L("play") + "\"");
        a.Click("DeckPopup/ContentAnchor/OpenDeck.OnPlayClicked");
        a.See(At + "ScoreSet\n");
        // The server stores the deck's key ("animals") while the screens show its title.
        Assert.Equal("animals", (string)crew.Game("DeckName"));

        Ready(a, b, c);
        foreach (var x in new[] { a, b, c }) x.See("QuestionAnswerSet/TitleText \"Wild Things\"");
    }

    [Fact]
    public void HostSkipsAQuestionKicksAPlayerIsLeftAloneAndEndsAnotherGameFromTheOptions()
    {
        using var crew = new Crew();
        var p = crew.SignUp("Alice", "Bob", "Carol");
        HostPlayer a = p[0], b = p[1], c = p[2];
        crew.Host(a, b, c);
        a.Await("HostGameSet.OnStartClicked");
        a.See("QuestionAnswerSet/QuestionText");
        a.Await("QuestionAnswerSet.OnOptionsClicked");
        a.Await("OptionsPopup.OnSkipQuestionClicked");
        foreach (var x in p) x.See(At + "ScoreSet\n");

        a.Await("ScoreSet.OnOptionsClicked");
        a.Await("OptionsPopup.OnRemoveOptionClicked");
        // PlayerRemoveItem#3 is the third player, Carol; her removal is confirmed and then
        // announced with two OK popups.
        a.Await("OptionsPopup/PlayerAnchor/PlayerRemoveItem#3.OnClicked");
        a.Ok(L("popup_ui__kick_player_confirm", "Carol"));
        a.Ok(L("in_play_ui__player_kicked_msg", "Carol"));
        c.See(At + "WarningPopup\n", L("in_play_ui__kicked_from_game"));
        a.See(At + "ScoreSet > OptionsPopup\n");
        a.Send("back");
        a.Send("back");
        a.See(At + "ScoreSet\n");
        b.Await("ScoreSet.OnLeaveGameClicked");
        b.Ok(L("popup_ui__leave_game_confirm"));
        b.See("sets: HomeSet\n");
        // With Bob gone the host is the only player left, so the game ends for it too.
        a.Ok(L("popup_ui__not_enough_players"));
        Assert.Equal("game_ended", (string)crew.Game("GameState"));

        // Another game: the host removes itself, which ends the game for everyone.
        crew.Host(a, b);
        a.Await("HostGameSet.OnStartClicked");
        a.See("QuestionAnswerSet/QuestionText");
        a.Await("QuestionAnswerSet.OnOptionsClicked");
        a.Await("OptionsPopup.OnRemoveOptionClicked");
        // The unnumbered item is the first in the list, the host itself.
        a.Await("OptionsPopup/PlayerAnchor/PlayerRemoveItem.OnClicked");
        a.Ok(L("popup_ui__remove_player_warning"));
        b.See(At + "WarningPopup\n", L("popup_ui__game_ended"));
        a.See("sets: HomeSet\n");
    }

    [Fact]
    public void APlayerRestartedInARoundOrAtTheScoresReturnsThereAndAServerErrorLogsInAgain()
    {
        using var crew = new Crew();
        var p = crew.SignUp("Alice", "Bob");
        HostPlayer a = p[0], b = p[1];
        crew.Host(a, b);
        a.Await("HostGameSet.OnStartClicked");
        b.See("QuestionAnswerSet/QuestionText");
        b = crew.Restart(b);
        b.See(At + "QuestionAnswerSet\n");
        crew.Round(new[] { a, b }, "Bob", "Alice");
        ToScores("Alice +1=1, Bob +1=1", a, b);
        b = crew.Restart(b);
        // The restarted player comes back to the scores with his sum of 1 from the round just
        // played.
        b.See(At + "ScoreSet", "PlayerResultsItem#2/SumText \"1\"");
        b.See(Msg(L("popup_ui__enable_push_notifs")));
        b.Click("WarningPopup.OnCancelClicked");

        // The server refuses the host's next round: its popup; the retry logs in again and the round starts.
        string joined = "Users/" + crew.Id("Alice") + "/JoinedGame";
        // Clearing the host's JoinedGame on the server makes the server refuse the next round; it
        // is put back before the retry.
        crew.Server.Put(joined, "null");
        Ready(b, a);
        a.See("ServerErrorPopup/BodyText \"" + L("host_game_ui__host_game_error") + "\"");
        crew.Server.Put(joined, "\"" + crew.Code + "\"");
        // A refused request is not sent again for 3 s after its error: the player reads the popup first.
        Thread.Sleep(3500);
        a.Send("back");
        // The retry logs in again, shown by the login event being printed.
        a.See("swrve: PlayerLoginNew");
        foreach (var x in new[] { a, b }) x.See(At + "QuestionAnswerSet\n");

        // A game that has timed out is cleaned up at the next login.
        crew.Server.Put("Games/" + crew.Code + "/StartTime", "1");
        b = crew.Restart(b);
        string bob = "Users/" + crew.Id("Bob") + "/JoinedGame";
        // Polls the server for up to 30 s until the value is gone.
        Assert.True(SpinWait.SpinUntil(() => crew.Server.Get(bob) == null, 30000));
        b.See("sets: HomeSet\n");
    }

    [Fact]
    public void HostRestartsWithANamesAPlayerDeckAndTheInvitedPlayerJoins()
    {
        using var crew = new Crew(mediumRounds: 2);
        var p = crew.SignUp("Alice", "Bob");
        HostPlayer a = p[0], b = p[1];
        crew.Host(a);
        a.Click("HostGameSet.OnGameLengthClicked", "HostGameSet/GameLengthAnchor/SelectorButton");
        crew.Join(b);
        a.See("PlayerItem#2/NameText \"Bob\"");
        a.Await("HostGameSet.OnStartClicked");
        crew.Round(p, "Bob", "true");
        ToScores(null, a, b);
        Ready(a, b);
        // With MediumMaxRounds 2 and the shorter length picked, the game ends after this one
        // round.
        foreach (var x in p) x.Await("WinnerSet.OnContinueClicked");

        a.Await("GameResultsSet.OnRestartClicked");
        a.See("ChangeDeckSet/Title \"" + L("change_deck_ui__new_game") + "\"");
        // The second owned deck, whose key is checked below as "say".
        a.Await("ChangeDeckSet/OwnedDeckAnchor/DeckButton#2.OnClicked");
        a.See(At + "HostGameSet > ChangeDeckSet > DeckPopup\n");
        a.Click("DeckPopup/ContentAnchor/OpenDeck.OnPlayClicked");
        // The new game's code, distinct from Code, which still names the ended game.
        string next = CodeIn(a.See(At + "HostGameSet\n", "HostGameSet/GameLengthText"));
        b.See("NewGameInviteSet/NewGameText \"" + L("popup_ui__new_game_prompt_body", "Alice") + "\"");
        b.Click("NewGameInviteSet.OnYesClicked");
        b.See(At + "JoinGameSet\n", L("join_game_ui__waiting_for_host_start"));
        a.See("PlayerItem#2/NameText \"Bob\"");
        Assert.Equal("game_ended", (string)crew.Game("GameState"));
        Assert.Equal("say", (string)crew.Server.Get("Games/" + next + "/DeckName"));
        a.Await("HostGameSet.OnStartClicked");
        b.See("QuestionAnswerSet/AnswerPromptText \"" + L("in_play_ui__pick_best") + "\"");
    }
}

/// <summary>The rules, on games built in the test process (its player is "Tess").</summary>
[Collection("in-process game")]
public class InProcessGameTests
{
    /// <summary>
    /// One in-process game shared by the tests of this collection, so state such as the top set
    /// carries over between them.
    /// </summary>
    readonly InProcessGame Game;

    public InProcessGameTests(InProcessGame game) => Game = game;

    /// <summary>
    /// AnswerType values for a pick of another player's answer and of the card's answer; a pick of
    /// the AI's answer uses "ellen".
    /// </summary>
    const string O = "other_player", T = "correct_answer";

    const CoreFirebaseObject.UpdateTypes Complete = CoreFirebaseObject.UpdateTypes.Complete;

    static string Me => Player.PlayerID;

    /// <summary>
    /// The in-process player and player "a", both active.
    /// </summary>
    static Dictionary<string, object> Two => D(Me, "active", "a", "active");

    /// <summary>
    /// Sorted by key so the text does not depend on dictionary order, e.g. "a=3,b=1".
    /// </summary>
    static string S(Dictionary<string, long> scores) => string.Join(",", scores.OrderBy(k => k.Key).Select(k => k.Key + "=" + k.Value));

    static Dictionary<string, object> D(params object[] pairs)
    {
        var d = new Dictionary<string, object>();
        // Keys and values alternate; an odd count throws at pairs[i + 1], and a repeated key keeps
        // its last value.
        for (int i = 0; i < pairs.Length; i += 2) d[(string)pairs[i]] = pairs[i + 1];
        return d;
    }

    /// <summary>
    /// Only picks of another player's answer name whose answer (AnswerKey) was picked.
    /// </summary>
    static Dictionary<string, object> Pick(string type, string key = null) => key == null ? D("AnswerType", type) : D("AnswerType", type, "AnswerKey", key);

    static GameRoundInstance Round(string deck, Dictionary<string, object> picks, long ellen = 0)
    {
        var round = CoreFirebaseObject.CreateRootObject<GameRoundInstance>("Games/rules/GameRound", "GameRound");
        // Question 3 with the given deck, picks and AI answer number (0 unless given); this round
        // is only local and is not put on the server.
        round.UpdateLocalData(D("QuestionNumber", 3L, "EllenAnswerNumber", ellen, "DeckName", deck, "PlayerSelectedOptionsList", picks), Complete, false);
        return round;
    }

    /// <summary>A game (hosted by Tess unless host is given), also put on the server.</summary>
    GameInstance MakeGame(string state, Dictionary<string, object> players, Dictionary<string, object> more = null, string host = null)
    {
        // Each other player gets a profile whose name is its ID, so names can be looked up on the
        // server.
        foreach (var id in players.Keys.Where(k => k != Me)) Game.Server.Put("Users/" + id + "/Profile", "{\"PlayerId\":\"" + id + "\",\"Name\":\"" + id + "\"}");
        var data = D("HostId", host ?? Me, "DeckName", "movie", "GameKey", "rules", "StartTime", 1L, "MaxRounds", 3L, "GameState", state, "Players", players);
        // Entries in more replace or add to the base data, e.g. D("MaxRounds", 0L) replaces the 3.
        foreach (var pair in more ?? D()) data[pair.Key] = pair.Value;
        Game.Server.Put("Games/rules", JsonSerializer.Serialize(data));
        var game = CoreFirebaseObject.CreateRootObject<GameInstance>("Games/rules", "rules");
        // The same data is loaded locally as was put on the server, so both sides agree.
        game.UpdateLocalData(data, Complete, true);
        return game;
    }

    /// <summary>Validates the game; returns the message it went home with ("" for none).</summary>
    string Validate(GameInstance game, bool expected = false)
    {
        Player.GameInstance = game;
        Assert.Equal(expected, game.ValidateGameState());
        // Half a second lets a warning popup open; it is read, dismissed, and the run waits for
        // the home set before the game is cleared.
        Game.RunFor(0.5f);
        var popup = Game.Top as WarningPopup;
        string message = popup ? popup.MessageText.text : "";
        popup?.OnOkClicked();
        Game.RunUntil(() => Game.Top is HomeSet);
        Player.GameInstance = null;
        return message;
    }

    [Fact]
    public void RoundScoresForAStandardDeckANamesAPlayerTieAndTheAIPlayer()
    {
        var standard = Round("movie", D("a", Pick(T), "b", Pick(O, "a"), "c", Pick(O, "b")));
        // a picked the card's answer (2) and b picked a's (1), so a=3; c picked b's, so b=1.
        Assert.Equal("a=3,b=1", S(standard.GetScoresForRound()));

        // Two answers picked twice each: a point a pick and two more to each of the most picked.
        var names = Round("say", D("a", Pick(O, "b"), "b", Pick(O, "c"), "c", Pick(O, "b"), "d", Pick(O, "c")));
        Assert.Equal("b=4,c=4", S(names.GetScoresForRound()));
        // With the AI player on, a pick of its answer (which has no author) is no one's answer.
        var namesWithAi = Round("say", D("a", Pick(O, "b"), "b", Pick("ellen"), "c", Pick(O, "b")), ellen: 1);
        // b is picked twice (2) and is the only most picked answer (+2), giving 4; the AI pick
        // adds no row.
        Assert.Equal("b=4", S(namesWithAi.GetScoresForRound()));

        var ai = Round("movie", D("a", Pick("ellen"), "b", Pick(T), "c", Pick("ellen")), ellen: 2);
        // Only b picked the card's answer (2); the two picks of the AI's answer give the AI 2.
        Assert.Equal("b=2", S(ai.GetScoresForRound()));
        Assert.Equal(2, ai.GetEllensScore());
    }

    [Fact]
    public void FinalRoundCombinedScoresAndTheAIPlayersEarlierRounds()
    {
        var rounds = D("Round_1", D("DeckName", "movie", "QuestionNumber", 1L, "EllenAnswerNumber", 1L, "PlayerSelectedOptionsList", D("a", Pick("ellen"))),
                       "Round_2", D("DeckName", "movie", "QuestionNumber", 2L, "EllenAnswerNumber", 2L, "PlayerSelectedOptionsList", D("a", Pick("ellen"), "b", Pick("ellen"))),
                       "Round_3", D("DeckName", "movie", "QuestionNumber", 3L, "EllenAnswerNumber", 0L, "PlayerSelectedOptionsList", D("a", Pick(T))));
        var current = D("DeckName", "movie", "QuestionNumber", 4L, "PlayerSelectedOptionsList", D("a", Pick(T), Me, Pick(O, "a")));

        // MaxRounds is 3 from the base data: one stored round is not the final one and two are.
        Assert.False(MakeGame("round_in_progress", Two, D("GameRoundsList", D("Round_1", rounds["Round_1"]))).IsFinalRound());
        Assert.True(MakeGame("round_in_progress", Two, D("GameRoundsList", D("Round_1", rounds["Round_1"], "Round_2", rounds["Round_2"]))).IsFinalRound());
        Assert.True(MakeGame("game_ended", Two, D("MaxRounds", 0L)).IsFinalRound());
        Assert.False(MakeGame("round_ended", Two, D("MaxRounds", 0L, "GameRoundsList", rounds)).IsFinalRound());

        var game = MakeGame("round_ended", Two, D("GameRoundsList", rounds, "GameRound", current, "PlayerScores", D("a", 3L, "b", 1L)));
        // The current round adds 3 to a (2 for the card's answer, 1 for fooling the in-process
        // player), so a=6, b stays 1.
        Assert.Equal("a=6,b=1", S(game.CombinedScores()));
        // The stored scores are left at 3: the combined scores are only computed.
        Assert.Equal(3, game.PlayerScores["a"]);
        // Round_3 is the last in the history (the current round's copy once it ended): it is left out.
        Assert.Equal(3, game.GetEllensPreviousScore());
    }

    [Fact]
    public void ValidateGameStateKeepsARunningGameAndSendsTheOthersHomeWithTheirMessage()
    {
        // Validation is checked from the home set so the top set it ends on can be read.
        Game.RunUntil(() => Game.Top is HomeSet);
        Assert.Equal("", Validate(MakeGame("round_ended", Two), expected: true));
        Assert.Equal(L("in_play_ui__kicked_from_game"), Validate(MakeGame("round_ended", D(Me, "kicked_out", "a", "active", "b", "active"), host: "a")));
        Assert.Equal(L("popup_ui__game_ended"), Validate(MakeGame("game_ended", Two, host: "a")));
        Assert.Equal(L("popup_ui__not_enough_players"), Validate(MakeGame("game_ended", D(Me, "active", "a", "quit"), host: "a")));
        Assert.Equal(L("popup_ui__not_enough_players"), Validate(MakeGame("not_started", D(Me, "quit", "a", "active"))));
        var leaving = MakeGame("game_ended", Two, host: "a");
        leaving.RequestedToLeave = true;
        // A game the player asked to leave sends it home with no message, and the flag is cleared.
        Assert.Equal("", Validate(leaving));
        Assert.False(leaving.RequestedToLeave);

        // The host left alone in a running game ends it on the server, then goes home and is told why.
        string me = "Users/" + Me;
        Game.Server.Put(me + "/JoinedGame", "\"rules\"");
        // Waits until the player's local data has the joined game, so its removal on the server
        // can be seen below.
        Game.RunUntil(() => Player.PlayerPrivateInstance.JoinedGame == "rules");
        Player.GameInstance = MakeGame("round_ended", D(Me, "active", "a", "quit"));
        Assert.False(Player.GameInstance.ValidateGameState());
        Game.RunUntil(() => Game.Top is WarningPopup);
        Assert.Equal(L("popup_ui__not_enough_players"), ((WarningPopup)Game.Top).MessageText.text);
        Assert.Equal("game_ended", (string)Game.Server.Get("Games/rules/GameState"));
        Assert.Null(Game.Server.Get(me + "/JoinedGame"));
        ((WarningPopup)Game.Top).OnOkClicked();
        Game.RunUntil(() => Game.Top is HomeSet && Player.GameInstance == null);
    }

    [Fact]
    public void NamedPlayersCountsKeepTheActivePlayersAndCountTheNamedOnesUp()
    {
        Game.RunUntil(() => Game.Top is HomeSet);
        // "say" question 3 names two players: the first two active ones in the shuffled list.
        var round = D("DeckName", "say", "QuestionNumber", 3L, "ShuffledPlayerList", new List<object> { "c", "a", "b" });
        var game = MakeGame("round_in_progress", D("a", "active", "b", "active", "c", "active", "d", "quit"),
            D("DeckName", "say", "GameRound", round, "NamedPlayerPickedCount", D("a", 2L, "b", 1L, "d", 5L)));
        Player.GameInstance = game;
        game.UpdateNamedPlayersCount();
        // Waits until the server has dropped "d" and the player is home again.
        Game.RunUntil(() => Game.Server.Get("Games/rules/NamedPlayerPickedCount")?["d"] == null && Game.Top is HomeSet);
        // a goes from 2 to 3, c starts at 1, b keeps 1 as it was not named.
        Assert.Equal("{\"a\":3,\"b\":1,\"c\":1}", Game.Server.Get("Games/rules/NamedPlayerPickedCount").ToJsonString());
        Player.GameInstance = null;
    }
}
