/*
 * Drives the booted game in-process through its home screen and checks what reaches the screen,
 * the console and the server. SideEffects swaps Console.Out and Console.Error for writers that
 * also copy into one buffer, so a test can assert on printed lines such as opened URLs or e-mails
 * while the block is open. HomeSteps adds extension helpers that return to home, wait on the top
 * screen, answer warning popups and read consent from the server. HomeTests shares one game
 * through an xunit collection and returns it to home in the constructor; most tests write player
 * data with Server.Put, then poll with RunUntil until the client has picked it up. The last three
 * tests start their own TestServer and HostPlayer instances and drive them by text commands and
 * screen text.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json.Nodes;
using Code;
using Core.Native;
using MfUnity.Localization;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>Copies what the game prints (the stand-ins' side effects, the logged errors) while it is open.</summary>
public sealed class SideEffects : IDisposable
{
    /// <summary>
    /// Captured when the object is built, so Dispose puts back whatever writers were in place
    /// before, even another capture's writers.
    /// </summary>
    readonly TextWriter mOld = Console.Out, mOldError = Console.Error;
    /// <summary>
    /// Both Tee writers append here; locking on it keeps those appends and the read in Text from
    /// interleaving.
    /// </summary>
    readonly StringBuilder mCopy = new StringBuilder();

    public SideEffects()
    {
        // The previous writer still receives every write, so output stays visible while it is
        // copied.
        Console.SetOut(new Tee(mOld, mCopy));
        Console.SetError(new Tee(mOldError, mCopy));
    }

    public string Text { get { lock (mCopy) return mCopy.ToString(); } }

    /// <summary>
    /// Only restores the writers; the text copied so far can still be read through Text afterwards.
    /// </summary>
    public void Dispose()
    {
        Console.SetOut(mOld);
        Console.SetError(mOldError);
    }

    /// <summary>
    /// Forwards each write to the wrapped writer and appends it to the shared copy. Other
    /// TextWriter overloads fall back to the base class, which calls down to Write(char) or
    /// Write(string), so they are copied too.
    /// </summary>
    sealed class Tee : TextWriter
    {
        readonly TextWriter mOut;
        readonly StringBuilder mCopy;
        public Tee(TextWriter output, StringBuilder copy) { mOut = output; mCopy = copy; }
        public override Encoding Encoding { get { return mOut.Encoding; } }
        public override void Write(char value) { mOut.Write(value); lock (mCopy) mCopy.Append(value); }
        public override void Write(string value) { mOut.Write(value); lock (mCopy) mCopy.Append(value); }
        /// <summary>
        /// Routed through Write(string), so the line and its newline reach the copy in one locked
        /// append; the wrapped writer gets a Write, not a WriteLine.
        /// </summary>
        public override void WriteLine(string value) { Write(value + Environment.NewLine); }
    }
}

/// <summary>Steps on the booted game shared by the home, shop and profile tests.</summary>
public static class HomeSteps
{
    /// <summary>
    /// Path of the signed-in player's record on the server; tests append field names such as /Coins
    /// to it.
    /// </summary>
    public static string Me { get { return "Users/" + Player.PlayerID; } }
    /// <summary>
    /// Game clock in whole seconds since the epoch, the same scale as the time fields the tests
    /// write.
    /// </summary>
    public static long Now { get { return (long)MfApp.Inst.EpochTimeInSeconds(); } }

    /// <summary>Back at home: a test that failed half-way leaves no screen open for the next one.</summary>
    public static void StartAtHome(this InProcessGame game)
    {
        // Navigates only when some other screen is on top, then pumps frames until home is the top
        // screen.
        if (!(game.Top is HomeSet)) App.Inst.SetManager.GoToSet<HomeSet>();
        game.RunUntil(() => game.Top is HomeSet);
    }

    public static HomeSet Home(this InProcessGame game)
    {
        game.RunUntil(() => game.Top is HomeSet);
        return (HomeSet)game.Top;
    }

    /// <summary>Home loses and regains focus (through the profile screen), as after any visit.</summary>
    public static void Refocus(this InProcessGame game)
    {
        // Opening the profile and going back takes focus from home and returns it; the tests rely
        // on this so home re-checks the daily bonus and rate-app prompts.
        game.Tap<HomeSet>(h => h.OnProfileClicked());
        game.Back<ProfileSet>();
    }

    /// <summary>Waits for the warning popup showing this message, then taps ok or cancel.</summary>
    public static void Answer(this InProcessGame game, string message, bool ok)
    {
        // Matches the exact message, so a popup showing other text is not answered.
        game.RunUntil(() => game.Top is WarningPopup && ((WarningPopup)game.Top).MessageText.text == message);
        var popup = (WarningPopup)game.Top;
        if (ok) popup.OnOkClicked(); else popup.OnCancelClicked();
        // One frame of 1/30 s lets the click take effect before the caller goes on.
        EngineLoop.Frame(1 / 30f);
    }

    public static T ChildNamed<T>(this Component root, string name) where T : Component
    {
        // Searches inactive children too; First throws if no component of that type has the name.
        return root.GetComponentsInChildren<T>(true).First(c => c.name == name);
    }

    public static DeckButton HomeDeck(this InProcessGame game, string rowName)
    {
        HomeSet home = game.Home();
        // Owned decks sit under OwnedDeckAnchor and decks for sale under BuyDeckAnchor; searching
        // both finds the button wherever it is now, and callers check its parent to see which list
        // holds it. Throws if neither holds the deck.
        return home.OwnedDeckAnchor.GetComponentsInChildren<DeckButton>().Concat(home.BuyDeckAnchor.GetComponentsInChildren<DeckButton>())
            .First(b => b.Deck.RowName == rowName);
    }

    /// <summary>The consent the server keeps for a device (this process's when none is named).</summary>
    public static JsonNode Consent(this TestServer server, string deviceId = null)
    {
        // Blocks on .Result for the JSON at /prod/gdpr/ plus the device id; with none passed, this
        // process's saved device id is used.
        using (var http = new HttpClient())
            return JsonNode.Parse(http.GetStringAsync(server.Address + "/prod/gdpr/" + (deviceId ?? DeviceBridge.GetSavedUdid())).Result);
    }
}

/// <summary>
/// Tests in the same collection share one InProcessGame and do not run in parallel, so each test
/// must leave the game usable for the next.
/// </summary>
[Collection("in-process game")]
public class HomeTests
{
    readonly InProcessGame Game;

    public HomeTests(InProcessGame game)
    {
        Game = game;
        // Every test begins at home, whatever the previous one left open.
        Game.StartAtHome();
    }

    [Fact]
    public void HomeRedrawsWhenTheServerChangesCoinsOrDecks()
    {
        // Writes straight into the player's server record; the client has to notice and redraw,
        // which RunUntil waits for.
        Game.Server.Put(HomeSteps.Me + "/Coins", "777");
        Game.RunUntil(() => Game.Home().CointsCountText.text == "777");
        // Owning the deck moves its button under OwnedDeckAnchor; writing null below clears the
        // owned list, so the button returns under BuyDeckAnchor.
        Game.Server.Put(HomeSteps.Me + "/OwnedDecks", "{\"law\":true}");
        Game.RunUntil(() => Game.HomeDeck("law").transform.parent == Game.Home().OwnedDeckAnchor);
        Game.Server.Put(HomeSteps.Me + "/OwnedDecks", "null");
        Game.Server.Put(HomeSteps.Me + "/Coins", "500");
        Game.RunUntil(() => Game.HomeDeck("law").transform.parent == Game.Home().BuyDeckAnchor && Game.Home().CointsCountText.text == "500");
    }

    [Fact]
    public void BackAsksToQuitAndNoStaysHome()
    {
        // Back on home opens the quit confirmation; cancel must leave the app running and home on
        // top.
        Game.Back<HomeSet>();
        Game.Answer(Loc.Get("home_ui__quit_confirm"), false);
        Game.RunFor(0.5f);
        // Uses the Unity object's implicit bool, which turns false once the object is destroyed.
        Assert.True(App.Inst);
        Assert.IsType<HomeSet>(Game.Top);
    }

    [Fact]
    public void DailyBonusComesADayAfterSignUpAndAddsTheNormalLoginBonus()
    {
        var me = Player.PlayerPrivateInstance;
        long loot = GameData.LootData.GetLootList("normal_login_bonus")[0].Amount;
        // Signed up just now with no bonus collected: too early, so the button is hidden and
        // clicking it opens nothing.
        Game.Server.Put(HomeSteps.Me + "/CreatedTime", HomeSteps.Now.ToString());
        Game.Server.Put(HomeSteps.Me + "/BonusCollectedTime", "null");
        // Waits until the client holds the new sign-up time (within the last minute) before
        // refocusing home.
        Game.RunUntil(() => me.CreatedTime > HomeSteps.Now - 60);
        Game.Refocus();
        Game.RunUntil(() => !Game.Home().DailyBonusButton.activeSelf);
        Game.Tap<HomeSet>(h => h.OnDailyBonusClicked());
        Game.RunFor(0.3f);
        Assert.IsType<HomeSet>(Game.Top);

        // 25 hours back is more than a day since sign-up, so the bonus becomes collectable.
        Game.Server.Put(HomeSteps.Me + "/CreatedTime", (HomeSteps.Now - 25 * 3600).ToString());
        Game.RunUntil(() => me.CanCollectLoginBonus());
        Game.Refocus();
        Game.RunUntil(() => Game.Home().DailyBonusButton.activeSelf);
        long coins = me.Coins;
        Game.Tap<HomeSet>(h => h.OnDailyBonusClicked());
        Game.Tap<LoginBonusSet>(s =>
        {
            // The bonus screen must show the first reward amount of normal_login_bonus, formatted
            // the way the client formats numbers.
            Assert.Equal(Loc.Format(loot), s.AmountText.text);
            s.OnCollectClicked();
        });
        Game.RunUntil(() => Game.Top is HomeSet && Game.Home().CointsCountText.text == Loc.Format(coins + loot));
        // The server total must match as well, showing the coins were written back and not only
        // drawn.
        Assert.Equal(coins + loot, (long)Game.Server.Get(HomeSteps.Me + "/Coins"));
        Game.RunUntil(() => !Game.Home().DailyBonusButton.activeSelf);
    }

    [Fact]
    public void VideoBonusAfterConfirmingAddsTheVideoLoot()
    {
        var me = Player.PlayerPrivateInstance;
        long loot = GameData.LootData.GetLootList("video_login_bonus")[0].Amount;
        long coins = me.Coins;
        // The prompt embeds the formatted reward, so matching it also checks the amount offered.
        string prompt = Loc.Get("popup_ui__video_watch_prompt", Loc.Format(loot));
        Game.Tap<HomeSet>(h => h.OnWatchAdClicked());
        // Cancel must leave the coins unchanged.
        Game.Answer(prompt, false);
        Game.RunFor(0.5f);
        Assert.Equal(coins, me.Coins);
        using (var tap = new SideEffects())
        {
            Game.Tap<HomeSet>(h => h.OnWatchAdClicked());
            Game.Answer(prompt, true);
            Game.RunUntil(() => Game.Top is HomeSet && me.Coins == coins + loot);
            // The printed line names the rewarded-video value from the settings credentials,
            // showing which ad was requested.
            Assert.Contains("ad: rewarded video " + global::Game.Settings.Credentials.MoPubRewardVideo, tap.Text);
        }
    }

    [Fact]
    public void RateAppPromptsThreePathsAreRecordedOnTheServer()
    {
        var stats = Player.PlayerPrivateInstance.RateAppStats;
        // Four days back (4 × 86400 s); the RunUntil below confirms this is far enough for the
        // prompt to be due.
        string old = (HomeSteps.Now - 4 * 86400).ToString();
        Game.Server.Put(HomeSteps.Me + "/CreatedTime", old);
        Game.Server.Put(HomeSteps.Me + "/RateAppStats", "null");
        Game.RunUntil(() => stats.ShouldShowRateApp());
        HomeSet.CanShowRateApp = true; // as a finished round or a purchase leaves it
        using (var tap = new SideEffects())
        {
            // Enjoying it, but not now: only the time is kept.
            Game.Refocus();
            // The start question comes first; yes leads to the positive question, no to the
            // negative one.
            Game.Answer(Loc.Get("popup_ui__rate_app_header_start"), true);
            Game.Answer(Loc.Get("popup_ui__rate_app_header_positive"), false);
            // Declining the positive question stores only the dismissal time, which must fall
            // within the last minute; DidRateApp stays unset.
            Game.RunUntil(() => Game.Server.Get(HomeSteps.Me + "/RateAppStats/LastPopupDismissedTime") != null && Game.Top is HomeSet);
            Assert.Null(Game.Server.Get(HomeSteps.Me + "/RateAppStats/DidRateApp"));
            Assert.InRange((long)Game.Server.Get(HomeSteps.Me + "/RateAppStats/LastPopupDismissedTime"), HomeSteps.Now - 60, HomeSteps.Now + 5);
            // Just dismissed, the prompt must not return on the next refocus.
            Game.Refocus();
            Game.RunFor(0.5f);
            Assert.IsType<HomeSet>(Game.Top);

            // Not enjoying it: feedback by e-mail counts as rated.
            Game.Server.Put(HomeSteps.Me + "/RateAppStats/LastPopupDismissedTime", old);
            // Moving the dismissal time back four days makes the prompt due again.
            Game.RunUntil(() => stats.ShouldShowRateApp());
            Game.Refocus();
            Game.Answer(Loc.Get("popup_ui__rate_app_header_start"), false);
            Game.Answer(Loc.Get("popup_ui__rate_app_header_negative"), true);
            Game.RunUntil(() => Game.Server.Get(HomeSteps.Me + "/RateAppStats/DidRateApp") != null && Game.Top is HomeSet);
            Assert.Contains("email: support@mail.example, " + Loc.Get("popup_ui__low_rating"), tap.Text);

            // Enjoying it and rating: the store page.
            Game.Server.Put(HomeSteps.Me + "/RateAppStats/DidRateApp", "null");
            // Clearing DidRateApp makes it due once more.
            Game.RunUntil(() => stats.ShouldShowRateApp());
            Game.Refocus();
            Game.Answer(Loc.Get("popup_ui__rate_app_header_start"), true);
            Game.Answer(Loc.Get("popup_ui__rate_app_header_positive"), true);
            Game.RunUntil(() => Game.Server.Get(HomeSteps.Me + "/RateAppStats/DidRateApp") != null && Game.Top is HomeSet);
            Assert.Contains("open url: " + GameData.GamePropertyData.AppStoreUrl, tap.Text);
        }
        // Reset so later tests on the shared game get no rate-app prompt.
        HomeSet.CanShowRateApp = false;
    }

    [Fact]
    public void InfoButtonsSupportAndMoreGamesOpenTheirPages()
    {
        // A local function, so each call reads the anchor of the home screen current at that
        // moment.
        InfoButton Info(int i) { return Game.Home().InfoButtonAnchors[i].GetComponentInChildren<InfoButton>(); }
        using (var tap = new SideEffects())
        {
            Game.Tap<HomeSet>(h => Info(0).OnClicked());
            // Previous on the first page keeps the first header, showing the pager stops at the
            // start.
            var rules = Game.Tap<HowToPlaySet>(s => s.OnPreviousClicked());
            Assert.Equal(Loc.Get("how_to_play_ui__header_01"), rules.HeaderText.text);
            // Three steps forward reach the last page, where the next button is hidden.
            rules.OnNextClicked();
            rules.OnNextClicked();
            rules.OnNextClicked();
            Assert.Equal(Loc.Get("how_to_play_ui__how_to_play_03"), rules.BodyText.text);
            Assert.False(rules.NextButton.activeSelf);
            Game.Back<HowToPlaySet>();

            Game.Tap<HomeSet>(h => Info(1).OnClicked());
            Assert.Contains("open url: http://www.facebook.com/ExampleGamePage", tap.Text);

            Game.Tap<HomeSet>(h => Info(2).OnClicked());
            // A Tap with an empty action only waits for the popup and returns it; PopupContent is
            // cast to the page that this info button opens.
            var about = (AboutPsych)Game.Tap<DeckPopup>(p => { }).PopupContent;
            Assert.Equal(global::Game.Settings.AppSettings.BundleVersion, about.BuildVersionText.text);
            Assert.Equal(GameData.LoadedDataVersion, about.DataVersionText.text);
            about.OnSolnolixClicked();
            Game.Back<DeckPopup>();
            Game.Tap<HomeSet>(h => Info(3).OnClicked());
            var legal = (LegalJargon)Game.Tap<DeckPopup>(p => { }).PopupContent;
            legal.OnTermsOfServiceClicked();
            legal.OnPrivacyPolicyClicked();
            Game.Back<DeckPopup>();
            Assert.Contains("open url: http://www.developer.example", tap.Text);
            Assert.Contains("open url: http://www.studio.example/terms", tap.Text);
            Assert.Contains("open url: http://www.studio.example/privacy-policy", tap.Text);

            Game.Tap<HomeSet>(h => h.OnContactCSClicked());
            Assert.Contains("email: support@mail.example, " + Loc.Get("home_ui__cs_button"), tap.Text);

            Game.Tap<HomeSet>(h => h.OnMoreGamesClicked());
            // Only active previews count, and there must be one for each entry in the games list.
            var items = Game.Tap<MoreGamesSet>(s => { }).GetComponentsInChildren<PreviewGameItem>().Where(i => i.gameObject.activeInHierarchy).ToList();
            Assert.Equal(GameData.MoreGamesData.GamesList.Count, items.Count);
            items.ForEach(i => i.OnClicked());
            foreach (var game in GameData.MoreGamesData.GamesList) Assert.Contains("open url: " + game.StoreUrl, tap.Text);
            Game.Back<MoreGamesSet>();
            // Waits for home to be on top again before the capture ends.
            Game.Home();
        }
    }

    [Fact]
    public void PrivacySettingsStartFromTheStoredConsentAndBackSavesTheToggle()
    {
        // The first pass flips the consent and the second flips it back, so the shared game ends
        // with the setting it started with.
        foreach (bool expected in new[] { !GDPRManager.ConsentedCrossPromotions, GDPRManager.ConsentedCrossPromotions })
        {
            Game.Tap<HomeSet>(h => h.InfoButtonAnchors[4].GetComponentInChildren<InfoButton>().OnClicked());
            // A click event built without an event system is passed straight to the slide button.
            Game.Tap<PrivacySettingsSet>(s => s.GetComponentInChildren<SlideButton>().OnPointerClick(new PointerEventData(null)));
            Game.Back<PrivacySettingsSet>();
            // Going back saves the toggle; the server's consent and the client flag must both show
            // it.
            Game.RunUntil(() => Game.Top is HomeSet && (bool)Game.Server.Consent()["CrossPromotions"] == expected);
            Assert.Equal(expected, GDPRManager.ConsentedCrossPromotions);
        }
    }

    [Fact]
    public void ANewStaticDataVersionSendsThePlayerBackThroughLogin()
    {
        string version = Player.SettingsInstance.StaticDataVersion;
        // Writing the version already loaded must not send the player back to login.
        Game.Server.Put("Settings/StaticDataVersion", "\"" + version + "\"");
        Game.RunFor(1f);
        Assert.IsType<HomeSet>(Game.Top);

        // The version is parsed as a number, so int.Parse throws if it is not one; one higher is a
        // new version, which sends the player through login and back home with the new data
        // loaded.
        string next = (int.Parse(version) + 1).ToString();
        Game.Server.Put("Settings/StaticDataVersion", "\"" + next + "\"");
        Game.RunUntil(() => Game.Top is LoginScreenSet);
        Game.RunUntil(() => Game.Top is HomeSet && GameData.LoadedDataVersion == next);
    }

    [Fact]
    public void MinimizedPastTheUsualTimeLogsInAgainButNotOnceAfterThePhotoPickersCall()
    {
        Game.Tap<HomeSet>(h => h.OnProfileClicked());
        Game.Tap<ProfileSet>(p => p.OnIconClicked());
        Environment.SetEnvironmentVariable("PSYCH_PHOTO", null);
        Game.Tap<PhotoOptionsPopup>(p => p.OnAlbumClicked());
        // A 61 s minimize right after the photo picker's call must not log in again; the second 61
        // s minimize must.
        EngineLoop.Minimize(61f);
        Game.RunFor(1f);
        Assert.IsType<ProfileSet>(Game.Top);
        EngineLoop.Minimize(61f);
        Game.RunUntil(() => Game.Top is LoginScreenSet);
        // Back from login lands on the profile screen here, then home is awaited.
        Game.Back<ProfileSet>();
        Game.Home();
    }

    [Fact]
    public void SwrveButtonsOpenADeckOrAUrlAndMalformedOnesDoNothing()
    {
        var sdk = SwrveUnity.SwrveComponent.Instance.SDK;
        Assert.Equal(global::Game.Settings.AppSettings.BundleVersion, sdk.Config.AppVersion); // started with the app
        using (var tap = new SideEffects())
        {
            // Each entry is missing its value, has an extra '=', names an unknown action, has no
            // action, or names a deck; after all of them home must still be on top.
            foreach (string bad in new[] { "goToDeck", "goToDeck=movie=2", "flyTo=movie", "=movie", "goToDeck=poetry", "goToDeck=nosuchdeck" })
            {
                sdk.PressCustomButton(bad);
            }
            Game.RunFor(0.5f);
            Assert.IsType<HomeSet>(Game.Top);

            sdk.PressCustomButton("openURL=https://news.example/psych");
            Assert.Contains("open url: https://news.example/psych", tap.Text);
        }
        Game.Tap<HomeSet>(h => h.OnProfileClicked());
        // Pressed while the profile screen is open, the deck popup still opens over it.
        sdk.PressCustomButton("goToDeck=movie");
        var popup = Game.Tap<DeckPopup>(p => { });
        Assert.Equal(GameData.DecksData.AllDecks.Find(d => d.RowName == "movie").GetLocalizedName(), ((OpenDeck)popup.PopupContent).TitleText.text);
        Game.Back<DeckPopup>();
        Game.Home();
    }

    /// <summary>Writes these values of the player's data on the server and waits for them here.</summary>
    void Set(long created, long? collected = null, bool? rated = null, long? dismissed = null)
    {
        var me = Player.PlayerPrivateInstance;
        Game.Server.Put(HomeSteps.Me + "/CreatedTime", created.ToString());
        // Unset values are written as JSON null, which the wait below expects the client to read
        // as 0.
        Game.Server.Put(HomeSteps.Me + "/BonusCollectedTime", collected.HasValue ? collected.ToString() : "null");
        // Rewrites the whole RateAppStats object, so any field not passed is cleared; rated false
        // is written as null, the same as not rated.
        Game.Server.Put(HomeSteps.Me + "/RateAppStats", "{\"DidRateApp\":" + (rated == true ? "true" : "null") + ",\"LastPopupDismissedTime\":" + (dismissed.HasValue ? dismissed.ToString() : "null") + "}");
        // Waits until every field has reached the client, so the assertions that follow read the
        // new values.
        Game.RunUntil(() => me.CreatedTime == created && me.BonusCollectedTime == (collected ?? 0)
            && me.RateAppStats.DidRateApp == (rated == true) && me.RateAppStats.LastPopupDismissedTime == (dismissed ?? 0));
    }

    [Fact]
    public void LoginBonusOpensAtTheResetTimeOnceADayHasPassedSinceSignUp()
    {
        var me = Player.PlayerPrivateInstance;
        long now = HomeSteps.Now;
        // Today's reset in epoch seconds: the date of now plus LoginBonusResetTime, minus the
        // epoch. With now at 10:00 and reset at 08:00 this gives today 08:00; with reset at 12:00
        // it lies ahead, so the next line moves it back one day.
        long reset = (long)(MfApp.Epoch.AddSeconds(now).Date.Add(GameData.GamePropertyData.LoginBonusResetTime) - MfApp.Epoch).TotalSeconds;
        if (reset > now) reset -= 86400;
        long dayAgo = now - 25 * 3600;

        // Collected a second before the last reset: collectable; a second after: not; never
        // collected: collectable; signed up 23 hours ago: too soon.
        Set(dayAgo, reset - 1);
        Assert.True(me.CanCollectLoginBonus());
        Set(dayAgo, reset + 1);
        Assert.False(me.CanCollectLoginBonus());
        Set(dayAgo);
        Assert.True(me.CanCollectLoginBonus());
        Set(now - 23 * 3600);
        Assert.False(me.CanCollectLoginBonus());
        // Leaves the shared player freshly signed up with today's bonus already taken.
        Set(now, now);
    }

    [Fact]
    public void RateAppIsAskedOnlyWhenUnratedAndTheWaitHasPassedSinceSignUpAndTheLastDismissal()
    {
        var stats = Player.PlayerPrivateInstance.RateAppStats;
        long now = HomeSteps.Now;
        long wait = GameData.GamePropertyData.RateAppPopupWaitDuration;
        // old lies a minute past the wait, recent a minute short of it.
        long old = now - wait - 60, recent = now - wait + 60;

        // Due only when unrated and both the sign-up and any dismissal are older than the wait; a
        // rating, a recent dismissal or a recent sign-up each block it.
        Set(old);
        Assert.True(stats.ShouldShowRateApp());
        Set(old, dismissed: old);
        Assert.True(stats.ShouldShowRateApp());
        Set(old, rated: true);
        Assert.False(stats.ShouldShowRateApp());
        Set(old, dismissed: recent);
        Assert.False(stats.ShouldShowRateApp());
        Set(recent, dismissed: old);
        Assert.False(stats.ShouldShowRateApp());
        // Leaves the shared player just signed up and just dismissed.
        Set(now, now);
    }

    [Fact]
    public void NewPlayersOptionalConsentIsSavedAndLoginGoesOnThenBackQuits()
    {
        // A fresh server and player, apart from the shared game, so this run makes a first login.
        using (var server = new TestServer())
        using (var player = new HostPlayer(server))
        {
            player.WaitFor("LoginScreenSet.OnOptionalConsentClicked");
            player.Click("LoginScreenSet.OnOptionalConsentClicked");
            player.WaitFor("GDPROptionalConsent/Button1/SlideButton.OnPointerClick");
            player.Click("GDPROptionalConsent/Button1/SlideButton.OnPointerClick");
            player.Send("back");
            player.WaitFor("ProfileSet/InputField [type]");
            // Single throws unless the server holds exactly one user, the account just created.
            var user = server.Get("Users").AsObject().Single().Value;
            Assert.False((bool)server.Consent((string)user["DeviceId"])["CrossPromotions"]);

            player.Send("type ProfileSet/InputField Olga");
            player.WaitFor("swrve: ChangeNameNew");
            // The trailing newline makes the match end the stack line, so a longer stack does not
            // match.
            player.WaitFor("sets: HomeSet > ProfileSet\n");
            player.Send("back");
            // Three tutorial pages are dismissed in turn.
            for (int i = 0; i < 3; i++)
            {
                player.WaitFor("TutorialSet.OnDismissClicked");
                player.Click("TutorialSet.OnDismissClicked");
            }
            player.WaitFor("swrve: OnboardingCompleteNew");
            player.WaitFor("sets: HomeSet\n");
            player.Send("back");
            player.WaitFor("WarningPopup/MessageText \"" + Loc.Get("home_ui__quit_confirm"));
            player.Click("WarningPopup.OnOkClicked");
            player.WaitFor("quit");
        }
    }

    /// <summary>Picks the first answer on the list that is not the player's own.</summary>
    static void Pick(HostPlayer player, string own)
    {
        // Waits until the player's own answer is listed, then takes the first answer line under
        // AnswerAnchor with other text; the path before /AnswerText names the item whose click
        // handler is called.
        player.WaitFor("/AnswerText \"" + own + "\"");
        string pick = player.Screen().Split('\n').Select(l => l.Trim())
            .First(l => l.StartsWith("QuestionAnswerSet/AnswerAnchor/") && l.Contains("/AnswerText ") && !l.EndsWith("\"" + own + "\""));
        player.Click(pick.Substring(0, pick.IndexOf("/AnswerText")) + ".OnAnswerClicked");
    }

    [Fact]
    public void TheInterstitialAskedForBeforeARoundIsShownWhenItsScoresOpen()
    {
        using (var server = new TestServer())
        using (var host = new HostPlayer(server).SignUp("Hana"))
        using (var guest = new HostPlayer(server).SignUp("Gus"))
        {
            host.Click("HomeSet/OwnedDeckAnchor/DeckButton.OnClicked");
            host.WaitFor("DeckPopup/ContentAnchor/OpenDeck.OnPlayClicked");
            host.Click("DeckPopup/ContentAnchor/OpenDeck.OnPlayClicked");
            host.WaitFor("HostGameSet.OnStartClicked");
            // The room code is six lowercase letters read from the host's screen text.
            var code = System.Text.RegularExpressions.Regex.Match(host.Screen(), "HostGameSet/CodeText \"([a-z]{6})\"");
            Assert.True(code.Success);
            guest.Click("HomeSet.OnJoinGameClicked");
            guest.WaitFor("JoinGameSet/InputField [type]");
            guest.Send("type JoinGameSet/InputField " + code.Groups[1].Value);
            guest.Click("JoinGameSet.OnSubmitClicked");
            host.WaitFor("PlayerItem#2/NameText \"Gus\"");
            host.Click("HostGameSet.OnStartClicked");
            foreach (var player in new[] { host, guest })
            {
                player.WaitFor("QuestionAnswerSet/InputField [type]");
                // Pick below looks for the lower-case form of this text among the listed answers.
                player.Send("type QuestionAnswerSet/InputField fib by " + (player == host ? "Hana" : "Gus"));
                player.Click("QuestionAnswerSet.OnSubmitClicked");
            }
            Pick(host, "fib by hana");
            Pick(guest, "fib by gus");
            host.WaitFor("RoundEndSet.OnContinueClicked");
            host.Click("RoundEndSet.OnContinueClicked");
            // Waits for both the interstitial line with the settings' interstitial value and the
            // score screen stacked over home.
            host.WaitFor("ad: interstitial " + global::Game.Settings.Credentials.MoPubInterstitial, "sets: HomeSet > ScoreSet");
        }
    }
}
