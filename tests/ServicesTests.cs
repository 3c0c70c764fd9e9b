/*
 * Service tests. GameServicesTests buys a deck with cash in the in-process game, with the store's
 * answer forced through AnswerPaidForTests, and checks that nothing is granted. ServicesTests
 * starts player processes several times on one test server, reusing one data directory. It checks
 * that consent is remembered until its version is outdated, and that the push prompt waits for
 * both launch and session thresholds.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using Code;
using Code.Plugins;
using IAP.Billing;
using MfUnity.Localization;
using UnityEngine;
using Xunit;

/// <summary>Buying with money against billing that is never paid for.</summary>
[Collection("in-process game")]
public class GameServicesTests
{
    readonly InProcessGame Game;

    public GameServicesTests(InProcessGame game)
    {
        Game = game;
    }

    [Theory]
    [InlineData(false)] // the store declines the payment
    [InlineData(true)]  // the store takes it, the server refuses the receipt
    public void DeckBoughtWithCashIsNotGrantedWhenUnpaid(bool paidAtStore)
    {
        var deck = GameData.DecksData.AllDecks.Single(d => d.RowName == "law");
        string user = "Users/" + Player.PlayerID;
        // Owned decks (as JSON, or null when none) and coins are saved to compare after the
        // attempt.
        string ownedBefore = Game.Server.Get(user + "/OwnedDecks")?.ToJsonString();
        long coinsBefore = (long)Game.Server.Get(user + "/Coins");
        var errors = new StringWriter();
        var stderr = Console.Error;
        // Standard error is redirected to capture the logged purchase error.
        Console.SetError(errors);
        GooglePlayBilling.AnswerPaidForTests = paidAtStore;
        try
        {
            Player.PlayerPrivateInstance.BuyDeckWithCash(deck);
            Assert.True(Game.Top is LoadingPopup);
            Game.RunUntil(() => !(Game.Top is LoadingPopup));
            // An extra second lets any late grant arrive before the checks.
            Game.RunFor(1);
        }
        finally
        {
            // The static flag and standard error are restored even on failure, since other tests
            // share them.
            GooglePlayBilling.AnswerPaidForTests = false;
            Console.SetError(stderr);
        }
        // The failure is only logged: no success popup, the loading popup gone, nothing granted.
        Assert.Contains("Error purchasing deck", errors.ToString());
        Assert.True(Game.Top is HomeSet);
        Assert.False(deck.IsUnlocked);
        Assert.Equal(ownedBefore, Game.Server.Get(user + "/OwnedDecks")?.ToJsonString());
        Assert.Equal(coinsBefore, (long)Game.Server.Get(user + "/Coins"));
        Assert.Equal(coinsBefore, Player.PlayerPrivateInstance.Coins);
    }
}

/// <summary>Consent and the push-notification prompt across starts of one device.</summary>
public class ServicesTests
{
    static readonly HttpClient Http = new HttpClient();

    static string Prompt
    {
        get { return "WarningPopup/MessageText \"" + Loc.Get("popup_ui__enable_push_notifs") + "\""; }
    }

    /// <summary>
    /// Builds the consent address from the DeviceId of the only user; Single throws unless there is
    /// exactly one.
    /// </summary>
    static string ConsentUrl(TestServer server)
    {
        var users = server.Get("Users").AsObject();
        return server.Address + "/prod/gdpr/" + (string)users.Single().Value["DeviceId"];
    }

    [Fact]
    public void ConsentGivenOnceIsFoundAtTheNextLoginUntilItsVersionIsOutOfDate()
    {
        using (var server = new TestServer())
        {
            string data;
            using (var first = new HostPlayer(server))
            {
                first.SignUp("Cleo");
                data = first.DataDir;
            }
            // After sign-up, the server's consent record should carry the current kConsentVersion.
            Assert.Contains("\"Version\":\"" + GDPRManager.kConsentVersion + "\"", Http.GetStringAsync(ConsentUrl(server)).Result);

            // The panel is shown by hiding the loading panel; a kept consent goes on without it.
            using (var again = new HostPlayer(server, data))
            {
                Assert.DoesNotContain("LoadingPanel(hidden)", again.WaitFor("sets: HomeSet\n"));
            }

            // Posting version "0" outdates the stored consent, so the next start hides the loading
            // panel and needs a continue tap.
            Http.PostAsync(ConsentUrl(server), new StringContent("{\"Version\":\"0\",\"CrossPromotions\":false}")).Result.EnsureSuccessStatusCode();
            using (var outdated = new HostPlayer(server, data))
            {
                outdated.WaitFor("LoadingPanel(hidden)");
                outdated.Click("LoginScreenSet.OnContinueClicked");
                outdated.WaitFor("sets: HomeSet");
            }
        }
    }

    [Fact]
    public void PushPromptComesOnlyPastBothThresholdsAndTheYesIsKept()
    {
        // LaunchThresholdForPushNotifs is 2: both this device's launches and the player's sessions must pass it.
        string data;
        using (var server = new TestServer())
        {
            using (var first = new HostPlayer(server))
            {
                first.SignUp("Pia");
                Assert.DoesNotContain(Prompt, first.Screen());
                data = first.DataDir;
            }
            string sessions = "Users/" + server.Get("Users").AsObject().Single().Key + "/SessionCount";
            // A count of 5 means the device's launches fall short on the second start. A count of
            // 1 means the sessions fall short on the third.
            foreach (var sessionCount in new[] { "5", "1" }) // 2nd start: launches short; 3rd start: sessions short
            {
                server.Put(sessions, sessionCount);
                using (var next = new HostPlayer(server, data))
                {
                    next.WaitFor("sets: HomeSet\n");
                    Assert.DoesNotContain(Prompt, next.Screen());
                }
            }
            // On the fourth start both counts pass, so the prompt appears.
            using (var fourth = new HostPlayer(server, data))
            {
                fourth.WaitFor(Prompt);
                fourth.Click("WarningPopup.OnOkClicked");
                fourth.WaitFor("swrve: AcceptPushNotificatio");
            }
        }
        // Read from that device's saved settings.
        string own = Application.persistentDataPath;
        try
        {
            // Pointing persistentDataPath at that device's directory makes Enabled read its saved
            // settings; finally restores the path.
            Application.persistentDataPath = data;
            Assert.True(SwrvePushNotifications.Enabled);
        }
        finally
        {
            Application.persistentDataPath = own;
        }
    }
}
