/*
 * Shop tests on the shared in-process game, each starting at home. Deck finds a template by row
 * name, Open taps a home deck and returns the popup's OpenDeck content, and Reset returns the
 * player to no owned decks and 500 coins. The tests cover what a deck popup shows, buying with
 * coins, cash purchases the store declines, a paid starter pack, and the unlocked and free-to-buy
 * flags.
 */
using System;
using Code;
using IAP.Billing;
using MfUnity.Localization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[Collection("in-process game")]
public class ShopTests
{
    readonly InProcessGame Game;

    public ShopTests(InProcessGame game)
    {
        Game = game;
        Game.StartAtHome();
    }

    static DeckTemplate Deck(string rowName)
    {
        // Find returns null when no deck has that row name.
        return GameData.DecksData.AllDecks.Find(d => d.RowName == rowName);
    }

    OpenDeck Open(string rowName)
    {
        Game.Tap<HomeSet>(h => h.OnDeckClicked(Game.HomeDeck(rowName)));
        return (OpenDeck)Game.Tap<DeckPopup>(p => { }).PopupContent;
    }

    /// <summary>Puts the player back as signed up: no decks bought, the starting coins.</summary>
    void Reset()
    {
        // Writing null removes the owned decks; the wait ensures the client has seen both changes
        // before going home.
        Game.Server.Put(HomeSteps.Me + "/OwnedDecks", "null");
        Game.Server.Put(HomeSteps.Me + "/Coins", "500");
        Game.RunUntil(() => Player.PlayerPrivateInstance.Coins == 500 && Player.PlayerPrivateInstance.OwnedDecks.Count == 0);
        Game.Home();
    }

    [Fact]
    public void TappingADeckShowsItsNameTextColoursPricesAndPreview()
    {
        DeckTemplate animals = Deck("animals");
        OpenDeck open = Open("animals");
        Color main;
        // The deck's HTML colour string is parsed to compare with the popup's first main-colour
        // graphic.
        ColorUtil.TryParseHtmlColor(animals.MainColor, out main);
        Assert.Equal(animals.GetLocalizedName(), open.TitleText.text);
        Assert.Equal(animals.GetLocalizedDescription(), open.BodyText.text);
        Assert.Equal(main, ((DeckPopup)Game.Top).MainColorGraphics[0].color);
        // A locked deck's play button shows its coin cost, and the cash price is shown beside it.
        Assert.Equal(Loc.Format(animals.Cost), open.PlayButtonText.text);
        Assert.Equal("$0.99", open.HCCostText.text);
        Assert.Equal(Loc.Format(Player.PlayerPrivateInstance.Coins), open.PlayerCoinsText.text);
        Assert.True(open.PreviewButton.activeSelf && open.HCButton.activeSelf && open.CoinsPanel.activeSelf);
        Game.Back<DeckPopup>();

        open = Open("movie");
        Assert.Equal(Loc.Get("play"), open.PlayButtonText.text);
        // An unlocked deck shows "play" and hides the preview, cash and coins panels.
        Assert.False(open.PreviewButton.activeSelf || open.HCButton.activeSelf || open.CoinsPanel.activeSelf);
        Game.Back<DeckPopup>();
        Game.Home();
    }

    [Fact]
    public void CoinsBuyALockedDeckTooFewAreRefusedAndAFreeDeckCostsNothing()
    {
        // Four hundred coins are too few for the law deck.
        Game.Server.Put(HomeSteps.Me + "/Coins", "400");
        Game.RunUntil(() => Player.PlayerPrivateInstance.Coins == 400);
        Open("law").OnPlayClicked();
        Game.Answer(Loc.Get("error_messages__not_enough_coins"), true);
        Game.Back<DeckPopup>();
        // The refused purchase writes no owned decks.
        Assert.Null(Game.Server.Get(HomeSteps.Me + "/OwnedDecks"));

        OpenDeck open = Open("animals");
        open.OnPlayClicked();
        Game.RunUntil(() => Game.Top is DeckPopup && open.PlayButtonText.text == Loc.Get("play"));
        // 400 − 100 left means the animals deck cost 300 coins.
        Assert.Equal(100, (long)Game.Server.Get(HomeSteps.Me + "/Coins"));
        Assert.True((bool)Game.Server.Get(HomeSteps.Me + "/OwnedDecks/animals"));
        Game.Back<DeckPopup>();
        // The bought deck moves to the owned anchor and the home coin count updates.
        Game.RunUntil(() => Game.HomeDeck("animals").transform.parent == Game.Home().OwnedDeckAnchor && Game.Home().CointsCountText.text == "100");

        // A free-to-buy deck shows "free" for cash, and buying it unlocks it without spending
        // coins.
        Assert.Equal(Loc.Get("popup_ui__free"), Open("proverbs").HCCostText.text);
        ((OpenDeck)((DeckPopup)Game.Top).PopupContent).OnPurchaseClicked();
        Game.RunUntil(() => Deck("proverbs").IsUnlocked);
        Assert.Equal(100, Player.PlayerPrivateInstance.Coins);
        Game.Back<DeckPopup>();
        Reset();
    }

    [Fact]
    public void PayingWithMoneyIsDeclinedAndGrantsNothingAndRestoreFindsNothing()
    {
        // SideEffects collects the text in which purchase and error lines are checked.
        using (var tap = new SideEffects())
        {
            Open("law").OnPurchaseClicked();
            Game.RunUntil(() => Game.Top is DeckPopup && tap.Text.Contains("error: Error purchasing deck"));
            // The unpaid law product appears as a purchase line, and the error is logged.
            Assert.Contains("purchase: com.example.psych.law unpaid", tap.Text);
            Game.Back<DeckPopup>();

            Game.Tap<HomeSet>(h => h.DeckPackPanel.OnClicked());
            var pack = Game.Tap<DeckPackPopup>(p => p.OnPurchaseClicked());
            Assert.Equal(Loc.Get("bundle_pack_ui__pack_title"), pack.ChildNamed<Text>("TitleText").text);
            // The pack's body lists the law deck's name in bold.
            Assert.Contains("<b>" + Deck("law").GetLocalizedName() + "</b>", pack.ChildNamed<Text>("BodyText").text);
            Assert.Equal("$3.99", pack.ChildNamed<Text>("HCCostText").text);
            Game.RunUntil(() => Game.Top is DeckPackPopup && tap.Text.Contains("purchase: com.example.psych.starter_pack unpaid"));
            Game.Back<DeckPackPopup>();

            Game.Tap<HomeSet>(h => h.OnRemoveAdsClicked());
            // Remove-ads fails, and restore finds nothing, so the remove-ads button stays and
            // nothing is written.
            Game.RunUntil(() => tap.Text.Contains("error: remove ads iap error"));
            Game.Tap<HomeSet>(h => h.OnRestorePurchasesClicked());
            Game.RunFor(0.5f);
        }
        Assert.IsType<HomeSet>(Game.Top);
        Assert.True(Game.Home().RemoveAdsObject.activeSelf);
        Assert.Null(Game.Server.Get(HomeSteps.Me + "/OwnedDecks"));
        Assert.Null(Game.Server.Get(HomeSteps.Me + "/RemoveAds"));
        Assert.Equal(500, (long)Game.Server.Get(HomeSteps.Me + "/Coins"));
    }

    [Fact]
    public void APaidStarterPackGrantsItsDecksAndCoinsAndIsOfferedNoMore()
    {
        Reset();
        // The store pays and the test server accepts receipts, so the whole grant path runs.
        GooglePlayBilling.AnswerPaidForTests = true;
        Game.Server.Server.AcceptReceipts = true;
        try
        {
            Game.Tap<HomeSet>(h => h.DeckPackPanel.OnClicked());
            var pack = Game.Tap<DeckPackPopup>(p => p.OnPurchaseClicked());
            Game.Answer(Loc.Get("popup_ui__purchase_success"), true);
            Game.RunUntil(() => Game.Top is HomeSet && !pack);
            Assert.True((bool)Game.Server.Get(HomeSteps.Me + "/OwnedDecks/law") && (bool)Game.Server.Get(HomeSteps.Me + "/OwnedDecks/poetry"));
            // Starting from 500 after Reset, 1000 means the pack adds 500 coins.
            Assert.Equal(1000, (long)Game.Server.Get(HomeSteps.Me + "/Coins"));
            Game.RunUntil(() => Game.HomeDeck("law").transform.parent == Game.Home().OwnedDeckAnchor);
            Assert.False(Game.Home().DeckPackPanel.gameObject.activeSelf);
            // Flags are reset in finally because they are static and shared.
            Assert.True(HomeSet.CanShowRateApp);
        }
        finally
        {
            GooglePlayBilling.AnswerPaidForTests = false;
            Game.Server.Server.AcceptReceipts = false;
            HomeSet.CanShowRateApp = false;
        }
        Reset();
        // After the decks are cleared again, the pack panel shows once more.
        Game.RunUntil(() => Game.Home().DeckPackPanel.gameObject.activeSelf);
    }

    [Fact]
    public void DecksAreUnlockedWhenCostlessOrOwnedAndFreeToBuyWhenFlagged()
    {
        // movie is unlocked with no cost; animals and law stay locked until owned; proverbs is
        // locked but free to buy.
        Assert.True(Deck("movie").IsUnlocked);
        Assert.False(Deck("animals").IsUnlocked);
        Assert.False(Deck("proverbs").IsUnlocked);
        Assert.True(Deck("proverbs").IsFreeToBuy);
        Assert.False(Deck("law").IsFreeToBuy);
        Assert.False(Deck("animals").IsFreeToBuy);
        // Owning animals on the server unlocks it and leaves law locked.
        Game.Server.Put(HomeSteps.Me + "/OwnedDecks", "{\"animals\":true}");
        Game.RunUntil(() => Deck("animals").IsUnlocked);
        Assert.False(Deck("law").IsUnlocked);
        Reset();
    }
}
