/*
 * Checks that game, player, deck, loot and IAP response enum values translate to and from the text
 * stored on the server through DBEnumMap, in both directions, and that unknown or null text reads
 * as None while None maps to null.
 */
using MfCommon.Util;
using Xunit;

public class StoredStatesTests
{
    [Theory]
    [InlineData(GameStates.NotStarted, "not_started")]
    [InlineData(GameStates.RoundInProgress, "round_in_progress")]
    [InlineData(GameStates.RoundEnded, "round_ended")]
    [InlineData(GameStates.GameEnded, "game_ended")]
    public void GameStatesMapToAndFromTheServerText(GameStates state, string text)
    {
        // The state indexer gives the stored text; the string indexer maps it back.
        var map = new DBEnumMap<GameStates>();
        Assert.Equal(text, map[state]);
        Assert.Equal(state, map[text]);
    }

    [Theory]
    [InlineData(PlayerGameStates.Active, "active")]
    [InlineData(PlayerGameStates.Pending, "pending")]
    [InlineData(PlayerGameStates.KickedOut, "kicked_out")]
    [InlineData(PlayerGameStates.Quit, "quit")]
    public void PlayerStatesMapToAndFromTheServerText(PlayerGameStates state, string text)
    {
        var map = new DBEnumMap<PlayerGameStates>();
        Assert.Equal(text, map[state]);
        Assert.Equal(state, map.GetEnumValue(text, true));
    }

    [Fact]
    public void UnknownOrMissingTextIsNone()
    {
        var map = new DBEnumMap<PlayerGameStates>();
        // Text that names no state yields None rather than throwing.
        Assert.Equal(PlayerGameStates.None, map.GetEnumValue("left", true));
        Assert.Equal(PlayerGameStates.None, map.GetEnumValue(null, true));
        Assert.Null(map[PlayerGameStates.None]);
    }

    [Fact]
    public void LootAndDeckTypesReadTheirStoredText()
    {
        Assert.Equal(LootTypes.Decks, Loot.LootTypesMap["deck"]);
        Assert.Equal(DeckTypes.NamesPlayer, new DBEnumMap<DeckTypes>()["names_player"]);
        // Here the stored text has the same casing as the member name.
        Assert.Equal(Game.Network.IAPResponseTypes.Unknown, new DBEnumMap<Game.Network.IAPResponseTypes>()["Unknown"]);
    }
}
