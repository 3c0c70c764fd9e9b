/*
 * Login tests that run a real test server with player processes. One covers a new sign-up reaching
 * home with the server's starting coins. One covers a returning player restored from the first
 * run's data directory. One covers a client forced to update after the server's minimum version is
 * raised.
 */
using System.IO;
using Xunit;

public class LoginTests
{
    [Fact]
    public void NewPlayerPassesConsentAndOnboardingAndSeesTheCoinsTheServerGave()
    {
        using (var server = new TestServer())
        using (var player = new HostPlayer(server))
        {
            player.WaitFor("LoginScreenSet.OnContinueClicked", "LoginScreenSet/LoadingText");
            // The 500 coins shown at home come from the server's answer to the sign-up.
            player.SignUp("Alice");
            player.WaitFor("HomeSet/CointsCountText \"500\"", "HomeSet/OwnedDeckAnchor/DeckButton/Text", "HomeSet/BuyDeckAnchor/DeckButton/Text");
        }
    }

    [Fact]
    public void ReturningPlayerGoesStraightHome()
    {
        using (var server = new TestServer())
        {
            string data;
            using (var first = new HostPlayer(server))
            {
                first.SignUp("Bob");
                data = first.DataDir;
            }
            // Passing the first player's data directory reuses that device's saved state, so the
            // same account logs in again without signing up.
            using (var again = new HostPlayer(server, data))
            {
                // No tap on the consent panel: the login goes on by itself, and no onboarding video plays.
                string shown = again.WaitFor("sets: HomeSet\n");
                Assert.DoesNotContain("video:", shown);
            }
        }
    }

    [Fact]
    public void ClientOlderThanTheMinimumVersionGetsTheForcedUpdatePopup()
    {
        var sql = File.ReadAllText(Path.Combine(TestServer.Root, "data", "static-data.sql"));
        var newer = Path.Combine(Path.GetTempPath(), "psych-min-version.sql");
        // Appending an UPDATE to a temporary copy of the static data sets the minimum version to
        // 99.0.0, so the server should require any client here to update.
        File.WriteAllText(newer, sql + "\nUPDATE GamePropertiesSD SET MinClientVersion = '99.0.0';\n");
        using (var server = new TestServer(newer))
        using (var player = new HostPlayer(server))
        {
            player.WaitFor("LoginScreenSet.OnContinueClicked");
            player.Click("LoginScreenSet.OnContinueClicked");
            player.WaitFor("WarningPopup/MessageText \"" + Loc("error_messages__forced_update_android"));
            player.Click("WarningPopup.OnOkClicked");
            // Pressing OK on the forced-update popup is expected to open the store address.
            player.WaitFor("open url: https://play.example/");
        }
    }

    static string Loc(string key)
    {
        return MfUnity.Localization.Loc.Get(key);
    }
}
