// Issue 9: the lobbies, HostGameSet and JoinGameSet, with players as host processes (helpers in GameTests.cs).
using Xunit;
using static Play;

/// <summary>
/// Each test drives players as separate processes through one Crew, checking both their screens and
/// the server's game and user nodes.
/// </summary>
public class LobbyTests
{
    [Fact]
    public void HostingShowsTheCodeSetsLengthAndAIAndStartsOnlyWithEnoughPlayers()
    {
        using var crew = new Crew();
        var p = crew.SignUp("Alice", "Bob");
        HostPlayer a = p[0], b = p[1];
        // Hosting writes the game code as the host's JoinedGame.
        crew.Host(a);
        Assert.Equal(crew.Code, (string)crew.Server.Get("Users/" + crew.Id("Alice") + "/JoinedGame"));
        a.See(" StartButton(hidden) StartText WaitingText ", "HostGameSet/WaitingText \"" + L("host_game_ui__waiting_for_players") + "\"");
        // A start click while alone is ignored; the game stays not_started until the second player
        // joins, as checked after the join.
        a.Click("HostGameSet.OnStartClicked");

        // Lengths: half, the medium default, double and no limit.
        a.See("SelectorButton#4/Text \"" + L("host_game_ui__infinite_rounds") + "\"");
        // The fourth selector is expected to set MaxRounds to 16, as checked after the join.
        a.Click("HostGameSet.OnGameLengthClicked", "HostGameSet/GameLengthAnchor/SelectorButton#3");
        a.Click("HostGameSet.OnNorsavanClicked", "true");
        crew.Join(b);
        // With a second player in, the start button shows and the waiting text hides.
        a.See(" StartButton StartText WaitingText(hidden) ", "PlayerItem#2/NameText \"Bob\"");
        Assert.Equal("not_started", (string)crew.Game("GameState"));
        Assert.Equal(16, (long)crew.Game("MaxRounds"));
        Assert.True((bool)crew.Game("AskNorsavanOn"));

        a.Click("HostGameSet.OnStartClicked");
        // Every player, the host included, reaches the question screen, and the round gets a
        // positive answer number.
        foreach (var x in p) x.See(At + "QuestionAnswerSet\n", "QuestionAnswerSet/QuestionText");
        Assert.True((long)crew.Game("GameRound/EllenAnswerNumber") > 0);
    }

    [Fact]
    public void JoiningByCodeRefusesABadCodeAndAFullGame()
    {
        using var crew = new Crew(maxPlayers: 2);
        var p = crew.SignUp("Alice", "Bob", "Carol");
        HostPlayer a = p[0], b = p[1], c = p[2];
        crew.Host(a);
        // A wrong code shows the bad-code warning, which must be dismissed before the join screen
        // is used again.
        crew.Join(b, "nocode", Msg(L("join_game_ui__bad_code_error")));
        b.Click("WarningPopup.OnOkClicked");
        b.See(At + "JoinGameSet\n", "JoinGameSet.OnSubmitClicked");
        // The code as the options popup shows it, in capitals.
        b.Send("type JoinGameSet/InputField " + crew.Code.ToUpper().Insert(4, " "));
        b.Click("JoinGameSet.OnSubmitClicked");
        b.See(L("join_game_ui__waiting_for_host_start"), "PlayerItem#2/NameText \"Bob\"");
        a.See("PlayerItem#2/NameText \"Bob\"");

        // With maxPlayers 2 the third join gets the full-game message, and no player entry is
        // written.
        crew.Join(c, expect: Msg(L("popup_ui__full_game")));
        Assert.Null(crew.Game("Players/" + crew.Id("Carol")));
    }
}
