/*
 * Builds and drives the home screen. On setup it places the title logo, five coloured info buttons
 * and the deck buttons. It then keeps the coin count, starter bundle panel, deck buttons and
 * remove-ads button in step with player data by polling a version number on each controlled
 * update. Each time the screen gains focus it may redirect to profile entry or the rate-app
 * prompt, refreshes the daily bonus and sale banners, and requests an interstitial and a reward
 * video. The banner ad, reward video and scroll coroutine are held in fields so that focus loss
 * and destruction can release them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using UnityEngine.UI;

using MfUnity.Extensions;
using MfUnity.Localization;
using MfUnity.UI;
using MfUnity.UI.UIAnim;
using MfUnity.UI.Utility.Tween;

using Core.Ads;
using Core.Analytics;
using Code.Game.Networking;

using static Code.Plugins.Ads.MoPubPlugin;

using Mf = MfUnity;
using Code;


public class HomeSet : Set
{
    /// <summary>
    /// Used by CreateInfoButton in Initialize; each colour is given as RGB floats in the 0 to 1
    /// range, with alpha defaulting to 1.
    /// </summary>
    public static Color	HowToPlayColor = new Color(0.58f, 0.765f, 0.318f);
    public static Color	FacebookColor = new Color(1f, 0.46f, 0.341f);
    public static Color AboutColor = new Color(0.635f, 0.306f, 0.58f);
    public static Color LegalColor = new Color(0.106f, 0.612f, 0.663f);
    public static Color SettingsColor = new Color(0.106f, 0.212f, 0.663f);
    /// <summary>
    /// Static, so it is shared by all HomeSet instances; it starts false and is set true only in
    /// the remove-ads purchase success callback, so OnSetFocus never shows the rate-app prompt
    /// before then.
    /// </summary>
    public static bool CanShowRateApp = false;

    public ScrollRect HomeScroll;

    public RectTransform LogoAnchor;
	public RectTransform OwnedDeckAnchor;
	public RectTransform BuyDeckAnchor;

    public RectTransform[] InfoButtonAnchors;

    // User Profile Info
    public Image ProfileImage;
    public Text CointsCountText;

    // boost pack
    public DeckPackButton DeckPackPanel;

    /// <summary>
    /// Sized once from the full deck count and filled lazily; slots past the length of the sorted
    /// display list stay null, which GetDeckButtonByDeckName skips.
    /// </summary>
    DeckButton[] DeckButtons;

    /// <summary>
    /// Player data version seen at the last RefreshPlayerStats; MfControlledUpdate compares it with
    /// the live version to decide when to rebuild.
    /// </summary>
    int PlayerPrivateVersion;

    // Onboarding
    public GameObject OnboardingTitleBorder;
    public GameObject OnboardingPlaySubtext;
    public GameObject OnboardingJoinAGame;

    // iOS remove ads
    public GameObject RemoveAdsObject;

    [Header("Banners")]
    public GameObject DailyBonusButton;
    public MfUnity.UI.UIAnim.UIAnim ShowDailyBonusAnim;
    public MfUnity.UI.UIAnim.UIAnim HideDailyBonusAnim;

    public GameObject PackSaleGO;
    public Image[] PackSaleCards; // only matches the deck cards in the item loot list
    public MfUnity.UI.UIAnim.UIAnim ShowPackSaleAnim;
    public MfUnity.UI.UIAnim.UIAnim HidePackSaleAnim;

    /// <summary>
    /// Created by ShowMoPubBanner and released by HideMoPubBanner; null means no banner exists.
    /// </summary>
    Banner MoPubBanner;
    RewardVideo MoPubVideo;
    LoadingPopup MoPubBIP;

    /// <summary>
    /// Handle to the scroll started by OnPackSaleClicked, kept so a later tap or OnDestroy can stop
    /// it.
    /// </summary>
    Coroutine ScrollToCoroutine;

    protected override void Initialize()
    {
        base.Initialize();

        // Passing false to SetParent keeps the prefab's local layout values instead of preserving
        // its world position, so it sits relative to the anchor.
        GameObject logo = ResourceCache.Inst.Create(UnixyPath.Combine("UI", "TitleLogo"));
        logo.transform.SetParent(LogoAnchor, false);
        logo.SetActive(true);

        // Indexes 0 to 4 require InfoButtonAnchors to hold at least five anchors, otherwise
        // CreateInfoButton throws.
        CreateInfoButton(0, Loc.Get("home_ui__tutorial_button"), HowToPlayColor, OnHowToPlayClicked);
        CreateInfoButton(1, Loc.Get("home_ui__facebook_button"), FacebookColor, OnFacebookLikeClicked);
        CreateInfoButton(2, Loc.Get("home_ui__about_button"), AboutColor, OnAboutClicked);
        CreateInfoButton(3, Loc.Get("home_ui__legal_button"), LegalColor, OnLegalClicked);
        CreateInfoButton(4, Loc.Get("home_ui__settings_button"), SettingsColor, OnSettingsClicked);

        // Runs once here to create the deck buttons and set the version cache before the first
        // update poll.
        RefreshPlayerStats();

        // mopub
        MoPubVideo = new RewardVideo(Game.Settings.Credentials.MoPubRewardVideo, null);
    }

    /// <summary>
    /// Instantiates the InfoButton prefab under the anchor at the given index and wires its label,
    /// colour and click handler; an index outside the anchor array throws.
    /// </summary>
    void CreateInfoButton(int index, string text, Color color, Action<InfoButton> onClicked)
    {
        InfoButton button = ResourceCache.Inst.Create(UnixyPath.Combine("UI", "InfoButton")).GetComponent<InfoButton>();
        button.transform.SetParent(InfoButtonAnchors[index], false);
        button.SetInfo(text, color, onClicked);
        button.gameObject.SetActive(true);
    }

    public override void OnSetFocus()
    {
        base.OnSetFocus();

        // Until the first tutorial is satisfied, no profile redirect, rate prompt or banner
        // refresh happens.
        if (Player.Onboarding.IsFirstTutorialSatisfied())
        {
            // An empty name takes precedence over the rate prompt, so both never open on the same
            // focus.
            if (string.IsNullOrEmpty(Player.Profile.Name))
            {
                Manager.OpenSet<ProfileSet>();
            }
            else if (HomeSet.CanShowRateApp && Player.PlayerPrivateInstance.RateAppStats.ShouldShowRateApp())
            {
                ShowRateAppPopup();
            }

            // Runs whether or not the profile screen was opened.
            RefreshBanners();
        }

        // Requested on every focus, so returning from any other set asks for a fresh interstitial.
        AdManager.Inst.RequestInterstitialAd();

        ProfileImage.SetSprite(Player.Profile.GetProfilePictureSprite());

        // Null once OnDestroy has disposed the video; otherwise a new load is requested so the
        // watch button can find one ready.
        if (MoPubVideo != null)
        {            
            MoPubVideo.RequestVideo();
        }
    }

    public override void OnSetFocusOut()
    {
        base.OnSetFocusOut();

        // Only the banner is released here; the reward video object is kept for the next focus.
        HideMoPubBanner();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        HideMoPubBanner();
        HideMoPubVideo();

        // Stopping it here keeps the coroutine from scrolling the view after this set is
        // destroyed.
        if (this.ScrollToCoroutine != null)
        {
            CoroutineRunner.StopCoroutine(this.ScrollToCoroutine);
            this.ScrollToCoroutine = null;
        }
    }

    public override void MfControlledUpdate()
    {
        base.MfControlledUpdate();

		// An integer comparison each update; the full refresh runs only when player data has
		// changed.
		if (PlayerPrivateVersion != Player.PlayerPrivateInstance.Version)
		{
            RefreshPlayerStats();
            PlayerPrivateVersion = Player.PlayerPrivateInstance.Version;
		}
    }

    /// <summary>
    /// Both banners are re-evaluated here and again from the end callback of each hide animation.
    /// </summary>
    void RefreshBanners()
    {
        // daily bonus
        ShowDailyBonusBanner(Player.PlayerPrivateInstance.CanCollectLoginBonus());

        // sale banner
        ShowPackSaleBanner(null);
    }

    /// <summary>
    /// Showing only acts when the button is inactive and hiding only when it is active, so repeated
    /// calls with the same value do nothing.
    /// </summary>
    void ShowDailyBonusBanner(bool show)
    {
        if (show)
        {
            if (!DailyBonusButton.activeSelf)
            {
                DailyBonusButton.SetActive(true);

                if (!ShowDailyBonusAnim.IsPlaying)
                {
                    ShowDailyBonusAnim.Animate();
                }
            }
        }
        else
        {
            if (DailyBonusButton.activeSelf)
            {
                if (ShowDailyBonusAnim.IsPlaying)
                {
                    // Cuts a running show animation short before the hide starts, so the two do
                    // not play at once.
                    ShowDailyBonusAnim.OnAnimateEnd(true, false);
                }

                if (!HideDailyBonusAnim.IsPlaying)
                {
                    // The callback deactivates the button and then calls RefreshBanners, so if the
                    // bonus became collectable during the hide it is shown again right away; if
                    // not, the button is already inactive and nothing further runs.
                    HideDailyBonusAnim.Animate(() =>
                    {
                        DailyBonusButton.SetActive(false);

                        RefreshBanners();
                    });
                }
            }
        }
    }

    /// <summary>
    /// A null pack hides the banner; a non-null pack fills the sale cards from its loot list and
    /// plays the show animation, with the same activity guards as the daily bonus banner.
    /// </summary>
    void ShowPackSaleBanner(IapItem pack)
    {
        if (pack != null)
        {
            if (!PackSaleGO.activeSelf)
            {
                PackSaleGO.SetActive(true);

                if (!ShowPackSaleAnim.IsPlaying)
                {
                    List<Loot> lootList = GameData.LootData.GetLootList(pack.LootListName);

                    List<DeckTemplate> decks = new List<DeckTemplate>();
                    // For each loot entry, the first deck whose row name equals the loot name is
                    // taken, and only entries of the deck loot type count, so other loot adds
                    // nothing.
                    foreach (Loot loot in lootList)
                    {
                        for (int i = 0; i < GameData.DecksData.AllDecks.Count; i++)
                        {
                            if (GameData.DecksData.AllDecks[i].RowName == loot.LootName &&
                                loot.LootType == LootTypes.Decks)
                            {
                                decks.Add(GameData.DecksData.AllDecks[i]);
                                break;
                            }
                        }
                    }

                    // Cards past the matched deck count are hidden and decks past the card count
                    // are dropped; for example, three cards and two matched decks fill cards 0 and
                    // 1 and hide card 2.
                    for (int i = 0; i < PackSaleCards.Length; i++)
                    {
                        if (i >= decks.Count)
                        {
                            PackSaleCards[i].gameObject.SetActive(false);
                            continue;
                        }

                        PackSaleCards[i].SetSprite(ResourceCache.Inst.LoadDeckSprite(decks[i]));
                        PackSaleCards[i].gameObject.SetActive(true);
                    }

                    ShowPackSaleAnim.Animate();
                }
            }
        }
        else
        {
            if (PackSaleGO.activeSelf)
            {
                if (ShowPackSaleAnim.IsPlaying)
                {
                    ShowPackSaleAnim.OnAnimateEnd(true, false);
                }

                if (!HidePackSaleAnim.IsPlaying)
                {
                    // As with the daily bonus, the end callback deactivates the banner and re-runs
                    // RefreshBanners.
                    HidePackSaleAnim.Animate(() =>
                    {
                        PackSaleGO.SetActive(false);

                        RefreshBanners();
                    });
                }
            }
        }
    }

	void RefreshPlayerStats()
	{
		// Updated first so the next update poll does not start a second refresh for the same
		// version.
		PlayerPrivateVersion = Player.PlayerPrivateInstance.Version;

		CointsCountText.text = Loc.Format(Player.PlayerPrivateInstance.Coins);

        // decks
        IapItem pack = IAPManager.GetBuyStarterPackBundle();
        // With a bundle whose loot list is empty, neither branch touches the panel, so it keeps
        // its previous active state.
        if (pack != null)
        {
            List<Loot> lootList = GameData.LootData.GetLootList(pack.LootListName);
            if (lootList.Count > 0)
            {
                DeckPackPanel.gameObject.SetActive(true);

                DeckPackPanel.SetPack(pack);
            }
        }
        else
        {
            DeckPackPanel.gameObject.SetActive(false);
        }

        // Created once; later refreshes reuse the same buttons and only rebind them.
        if (DeckButtons == null)
        {
            DeckButtons = new DeckButton[GameData.DecksData.AllDecks.Count];
        }

        List<DeckTemplate> decks = GameData.DecksData.GetSortedDecksForDisplay();

        // The index addresses DeckButtons directly, so the sorted display list must be no longer
        // than AllDecks.
        for (int i = 0; i < decks.Count; ++i)
        {
            DeckTemplate deck = decks[i];

            if (DeckButtons[i] == null)
            {
                DeckButtons[i] = ResourceCache.Inst.Create(UnixyPath.Combine("UI", "DeckButton")).GetComponent<DeckButton>();
            }

            DeckButtons[i].SetDeck(deck, OnDeckClicked); 
            // Reparenting on every refresh moves a button from the buy area to the owned area once
            // its deck becomes unlocked.
            DeckButtons[i].transform.SetParent(deck.IsUnlocked ? OwnedDeckAnchor : BuyDeckAnchor, false);
            DeckButtons[i].gameObject.SetActive(true);
        }

        // Hidden once the player's RemoveAds flag is set.
        RemoveAdsObject.SetActive(!Player.PlayerPrivateInstance.RemoveAds);
	}

    /// <summary>
    /// Chains three popups. The first only routes: its confirm opens a follow-up that opens the
    /// store page and marks the app rated, while its other choice opens a follow-up that starts an
    /// email draft with the low-rating text and also marks it rated. Declining either follow-up
    /// records the dismissal time instead.
    /// </summary>
    void ShowRateAppPopup()
    {
		Manager.OpenSet<WarningPopup>(
            set =>
            {                    
                set.Confirm(Loc.Get("popup_ui__rate_app_header_start"),
                    () =>
                    {
                        Manager.OpenSet<WarningPopup>(
                            yeah =>
                            {
                                yeah.Confirm(Loc.Get("popup_ui__rate_app_header_positive"),
                                    () =>
                                    {
                                        Application.OpenURL(GameData.GamePropertyData.AppStoreUrl);
                                        Player.PlayerPrivateInstance.RateAppStats.SetDidRateApp();
                                    },
                                    () =>
                                    {
                                        Player.PlayerPrivateInstance.RateAppStats.SetLastPopupDismissedTime();
                                    },
                                    Loc.Get("popup_ui__rate_app_yes_positive"),
                                    Loc.Get("popup_ui__rate_app_no_positive"));
                            });
                    },
                    () =>
                    {
                        Manager.OpenSet<WarningPopup>(
                            meh =>
                            {
                                meh.Confirm(Loc.Get("popup_ui__rate_app_header_negative"),
                                    () =>
                                    {
                                        MfEmail.ShowEmailClient("support@mail.example", Loc.Get("popup_ui__low_rating"), Loc.Get("popup_ui__low_rating_body"));
                                        Player.PlayerPrivateInstance.RateAppStats.SetDidRateApp();
                                    },
                                    () =>
                                    {
                                        Player.PlayerPrivateInstance.RateAppStats.SetLastPopupDismissedTime();
                                    },
                                    Loc.Get("popup_ui__rate_app_yes_negative"),
                                    Loc.Get("popup_ui__rate_app_no_negative"));
                            });
                    },
                    Loc.Get("popup_ui__rate_app_yes_start"),
                    Loc.Get("popup_ui__rate_app_no_start"));
            });
    }

    /// <summary>
    /// Linear search that skips empty slots and returns the first button whose deck row name
    /// matches, or null when none does.
    /// </summary>
    DeckButton GetDeckButtonByDeckName(string deckName)
    {
        foreach (DeckButton deckButton in DeckButtons)
        {
            if (deckButton != null && deckButton.Deck.RowName == deckName)
            {
                return deckButton;
            }
        }

        return null;
    }

    void OnHowToPlayClicked(InfoButton button)
    {
        Core.Analytics.PsychAnalytics.TrackButtonTapsNew("HowToPlay");

        Manager.OpenSet<HowToPlaySet>();
    }

    void OnFacebookLikeClicked(InfoButton button)
    {
        Core.Analytics.PsychAnalytics.TrackButtonTapsNew("OpenFacebook");

        // Application.OpenURL hands the address to the system to open outside the app.
        Application.OpenURL("http://www.facebook.com/ExampleGamePage");
    }

    void OnAboutClicked(InfoButton button)
    {
        Core.Analytics.PsychAnalytics.TrackButtonTapsNew("AboutPsych");

        Manager.OpenSet<DeckPopup>(
            set =>
            {
                // The popup animates from the tapped info button before showing the about content.
                set.PlayInfoUIAnim(button);
                set.ShowContent<AboutPsych>();
            });
    }

    void OnLegalClicked(InfoButton button)
    {
        Core.Analytics.PsychAnalytics.TrackButtonTapsNew("LegalJargon");

        Manager.OpenSet<DeckPopup>(
            set =>
            {
                set.PlayInfoUIAnim(button);
                set.ShowContent<LegalJargon>();
            });
    }

    void OnSettingsClicked(InfoButton button)
    {
        Manager.OpenSet<PrivacySettingsSet>();
    }

    /// <summary>
    /// Back on the home screen asks for confirmation and quits the app only when confirmed.
    /// </summary>
    public override void OnBackClicked()
    {
        Manager.OpenSet<WarningPopup>(
            set =>
            {
                set.Confirm(Loc.Get("home_ui__quit_confirm"),
                    () => App.Inst.Quit());
            });
    }

    /// <summary>
    /// Unknown names are ignored because the lookup returns null.
    /// </summary>
    public void OnDeckOpenByName(string deckName)
    {
        DeckButton deckButton = GetDeckButtonByDeckName(deckName);
        if (deckButton != null)
        {
            OnDeckClicked(deckButton);
        }
    }

    public void OnDeckClicked(DeckButton deckButton)
    {
        Manager.OpenSet<DeckPopup>(
            set =>
            {
                // The popup animates from the deck button's transform, and the OpenDeck content
                // receives a callback that opens HostGameSet.
                set.PlayDeckUIAnim(deckButton.transform);
                var open = set.ShowContent<OpenDeck>();
                open.SetDeck(
                    deckButton.Deck,
                    () => Manager.OpenSet<HostGameSet>());

				// bool.ToString gives "True" or "False", so the unlock state is logged as text.
				PsychAnalytics.TrackDeckSelectedNew(deckButton.Deck.RowName, deckButton.Deck.IsUnlocked.ToString());
            });
    }

    public void OnProfileClicked()
    {
        Manager.OpenSet<ProfileSet>();
    }

    public void OnRestorePurchasesClicked()
    {
        PsychAnalytics.TrackButtonTapsNew("Restore Purchases");

        IAPManager.RestoreCompletedTransactions();
    }

    public void OnJoinGameClicked()
    {
        PsychAnalytics.TrackTapJoinGameNew();

        // The join screen's input field is reset each time it opens from here.
        Manager.OpenSet<JoinGameSet>(set => set.ResetInputField());
    }

    public void OnRemoveAdsClicked()
    {
        IAPManager.PurchaseProduct(
            GameData.IapData.GetIapItemByRowName("remove_ads"),
            (IAP.Events.Purchase purchase) =>
            {
                // Enables the rate-app prompt for later focus events.
                HomeSet.CanShowRateApp = true;

                App.Inst.SetManager.OpenSet<WarningPopup>(
                    set =>
                    {
                        set.Ok(Loc.Get("popup_ui__ads_removed"),
                            null,
                            null);
                    });

                // The banner is hidden and the stats refreshed at once, so the remove-ads button's
                // visibility follows the player's flag without waiting for the update poll.
                HideMoPubBanner();

                RefreshPlayerStats();
            },
            (bool cancelled) =>
            {
                // Cancellation is silent; any other failure only logs an error and shows the
                // player nothing.
                if (!cancelled)
                {
                    Debug.LogError("remove ads iap error");
                }
            });       
    }

    public void OnContactCSClicked()
    {
        MfEmail.ShowEmailClient("support@mail.example", Loc.Get("home_ui__cs_button"), CsEmailInfo.GetCSInfo());
        PsychAnalytics.TrackButtonTapsNew("Contact CS");
    }

    public void OnMoreGamesClicked()
    {
        Manager.OpenSet<MoreGamesSet>();
    }

    /// <summary>
    /// Creates and shows a banner only when none exists, so repeated calls do not stack banners.
    /// </summary>
    void ShowMoPubBanner()
    {
        if (MoPubBanner == null)
        {
            MoPubBanner = new Banner(Game.Settings.Credentials.MoPubBanner320x50);
            MoPubBanner.Show(true);
        }
    }

    /// <summary>
    /// Hides, disposes and clears the banner, so ShowMoPubBanner can create a new one later.
    /// </summary>
    void HideMoPubBanner()
    {
        if (MoPubBanner != null)
        {
            MoPubBanner.Show(false);
            MoPubBanner.Dispose();
            MoPubBanner = null;
        }
    }

    void ShowMoPubVideo()
    {
        // The bonus is collected only when the callback reports a completed watch; either way a
        // new video is requested for the next tap.
        MoPubVideo.Show((did_watch) =>
        {
            if (did_watch)
            {
                Player.PlayerPrivateInstance.CollectVideoLoginBonus();

                PsychAnalytics.TrackLoginVideoWatchedNew();
            }

            MoPubVideo.RequestVideo();
        });
    }

    /// <summary>
    /// After this MoPubVideo is null, so OnSetFocus skips its video request.
    /// </summary>
    void HideMoPubVideo()
    {
        if (MoPubVideo != null)
        {
            MoPubVideo.Dispose();
            MoPubVideo = null;
        }
    }

    public void OnWatchAdClicked()
    {
        // A load is requested before the check, so a failed check can succeed on a later tap.
        MoPubVideo.RequestVideo();

        if (!this.MoPubVideo.CanPlayVideo || !this.MoPubVideo.VideoLoaded)
        {
            Manager.OpenSet<WarningPopup>(
                set =>
                {
                    set.Ok(Loc.Get("popup_ui__video_check_later"),
                        null,
                        null);
                });
        }
        else
        {
            Loot loot = GameData.GamePropertyData.GetVideoLoginBonusLoot();
            Manager.OpenSet<WarningPopup>(
                set =>
                {
                    // The prompt includes the formatted reward amount; confirming plays the video
                    // through ShowMoPubVideo.
                    set.Confirm(Loc.Get("popup_ui__video_watch_prompt", Loc.Format(loot.Amount)),
                        ShowMoPubVideo,
                        null,
                        null,
                        null);
                });
        }
    }

    public void OnDailyBonusClicked()
    {        
        // Eligibility is checked again at tap time, so a tap on a still-visible banner after the
        // bonus is gone does nothing.
        if (Player.PlayerPrivateInstance.CanCollectLoginBonus())
        {
            App.Inst.SetManager.OpenSet<LoginBonusSet>();
        }
    }

    public void OnPackSaleClicked()
    {
        // The scroll targets DeckPackPanel and starts only when a starter bundle exists, the same
        // condition under which RefreshPlayerStats shows that panel.
        IapItem pack = IAPManager.GetBuyStarterPackBundle();
        if (pack != null)
        {
            // Keep a handle to the coroutine so OnDestroy can stop it. A second tap stops the
            // first scroll before it replaces the stored handle.
            if (this.ScrollToCoroutine != null)
                CoroutineRunner.StopCoroutine(this.ScrollToCoroutine);
            this.ScrollToCoroutine = CoroutineRunner.StartCoroutine("ScrollTo Sale Pack", this.HomeScroll.ScrollToChildCoroutine(this.DeckPackPanel.gameObject, 0.6f));
        }
    }
}
