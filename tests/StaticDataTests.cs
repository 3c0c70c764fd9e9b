using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Code;
using Xunit;

/// <summary>The shipped static data and strings as the booted game synced them.</summary>
[Collection("in-process game")]
public class StaticDataTests
{
    /// <summary>
    /// Read once and shared by every test; a missing key throws KeyNotFoundException, which fails
    /// the test.
    /// </summary>
    static readonly Dictionary<string, string> En = JsonSerializer.Deserialize<Dictionary<string, string>>(
        File.ReadAllText(Path.Combine(TestServer.Root, "src", "Resources", "Loc", "en.json")));

    /// <summary>
    /// The one game shared by the whole collection, so a test that changes its state must put it
    /// back.
    /// </summary>
    readonly InProcessGame Game;

    public StaticDataTests(InProcessGame game)
    {
        Game = game;
    }

    /// <summary>
    /// Single throws when no deck, or more than one, has this row name.
    /// </summary>
    static DeckTemplate Deck(string rowName)
    {
        return GameData.DecksData.AllDecks.Single(deck => deck.RowName == rowName);
    }

    [Fact]
    public void DecksForDisplayAreSortedAndLeaveOutHiddenDecks()
    {
        var shown = GameData.DecksData.GetSortedDecksForDisplay().Select(deck => deck.RowName);
        // Any deck not listed here, such as animals_preview, must be left out.
        Assert.Equal(new[] { "movie", "say", "animals", "law", "proverbs" }, shown);
    }

    /// <summary>
    /// The preview deck takes its name, prompt and description from the full deck's keys, but its
    /// cards from its own prefix, e.g. card 2 reads animals_preview__animals_preview_2_question.
    /// </summary>
    [Theory]
    [InlineData("animals_preview", "animals__animals_", "animals_preview__animals_preview_")]
    [InlineData("animals", "animals__animals_", "animals__animals_")]
    public void DeckTextsComeFromItsOwnOrItsFullDecksKeys(string rowName, string deckPrefix, string cardPrefix)
    {
        var deck = Deck(rowName);
        Assert.Equal(En[deckPrefix + "name"], (string)deck.GetLocalizedName());
        Assert.Equal(En[deckPrefix + "prompt"], (string)deck.GetLocalizedPrompt());
        Assert.Equal(En[deckPrefix + "description"], (string)deck.GetLocalizedDescription());
        // Questions is the number of cards shipped: each has its texts, and there is no card after the last.
        for (int i = 1; i <= deck.NumberOfQuestions; i++)
        {
            Assert.Equal(En[cardPrefix + i + "_question"], (string)deck.GetLocalizedQuestion(i));
            Assert.Equal(En[cardPrefix + i + "_answer"], (string)deck.GetLocalizedAnswer(i));
            Assert.Equal(En[cardPrefix + i + "_norsavan_3"], (string)deck.GetLocalizedNorsavanAnswer(i, 3));
        }
        // Guards the count from above: no key exists past the last card.
        Assert.False(En.ContainsKey(cardPrefix + (deck.NumberOfQuestions + 1) + "_question"));
    }

    [Theory]
    [InlineData("say", 1, 1)]
    [InlineData("say", 3, 2)]
    [InlineData("movie", 1, 0)]
    public void QuestionNeedsAsManyPlayersAsItNames(string rowName, int question, int needed)
    {
        // For example, say question 3 needs 2 players and movie question 1 needs none.
        Assert.Equal(needed, Deck(rowName).GetPlayersNeededForQuestion(question));
    }

    [Fact]
    public void StarterPackCountsAsOwnedOnceOneOfItsDecksIsOwned()
    {
        string owned = "Users/" + Player.PlayerID + "/OwnedDecks/";
        // "null" stands for an absent key, so writing it back in finally removes the key again.
        var before = new[] { "law", "poetry" }.ToDictionary(name => name, name => Game.Server.Get(owned + name)?.ToJsonString() ?? "null");
        var pack = GameData.IapData.GetIapItemByRowName("starter_pack");
        try
        {
            Game.Server.Put(owned + "law", "null");
            Game.Server.Put(owned + "poetry", "null");
            // Server writes reach the game only as frames run, so wait before asserting.
            Game.RunUntil(() => !Player.PlayerPrivateInstance.OwnedDecks.ContainsKey("law") && !Player.PlayerPrivateInstance.OwnedDecks.ContainsKey("poetry"));
            Assert.False(GameData.DecksData.HasAnyDeckInBundle(pack));

            Game.Server.Put(owned + "poetry", "true");
            Game.RunUntil(() => Player.PlayerPrivateInstance.OwnedDecks.ContainsKey("poetry"));
            // Owning poetry alone is enough for the pack to count.
            Assert.True(GameData.DecksData.HasAnyDeckInBundle(pack));
        }
        finally
        {
            foreach (var deck in before)
            {
                Game.Server.Put(owned + deck.Key, deck.Value);
            }
            // Restored once each deck's presence matches the snapshot, where "null" means absent.
            Game.RunUntil(() => before.All(deck => Player.PlayerPrivateInstance.OwnedDecks.ContainsKey(deck.Key) == (deck.Value != "null")));
        }
    }
}
