/*
 * Runs the score screen shown between rounds of a multiplayer answer game. It shows how many
 * players picked each answer, who picked the local player's answer, the ranked scores, and the
 * ready-up controls. While the set is focused, each controlled update polls two version monitors,
 * one on the game instance and one on the profile cache, and redraws the scores only when one
 * reports a change. The same update runs a timer that reveals the ready button and then flashes
 * it. ShowPlayerScores also moves play forward: to the question set when a round is under way, to
 * the winners when the game has ended, or into the next round when the host sees everyone ready.
 * Rows are pooled in lists and reused by index, and any extra rows are hidden.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Firebase;
using Firebase.Tools;
using MfCommon.Extensions;
using MfCommon.Util;
using MfUnity.Extensions;
using MfUnity.Localization;
using MfUnity.UI.Set;
using MfUnity.UI.UIAnim;
using MfUnity.UI.Utility.Tween;
using UnityEngine;
using UnityEngine.UI;
using Code;

public class ScoreSet : Set
{
    /// <summary>
    /// Shared by every instance and lowered once per Initialize. It starts at -1, so the first
    /// score screen already tries to show an ad. A successful show resets it to the interstitial
    /// interval. With an interval of 3 it goes 3, 2, 1, 0, so the next ad comes on the third screen
    /// after the one that showed an ad.
    /// </summary>
    public static int MoPubRoundCount = -1;
    public GameObject ReadyButtonPanel;
    public GameObject PreviewEndedPanel;
    public GameObject PsychedPanel;
    public GameObject[] WaitingPanels;
    public GameObject ChangeDeckButton;
    public GameObject OptionsPanel;
    public RectTransform PlayerPsychedAnchor;
    public RectTransform AnswerAnchor;
    public RectTransform PlayerAnchor;
    public RectTransform DotsAnchor;
    public ScrollRect ContentScroll;

    public Text ReadyButtonText;
    public Text PreviewEndedText;
    public Text BuyWithCoinsText;
    public Text BuyWithHCText;
    public Text YouPsychedText;
    public Text LeaderText;
    public Text ReadyPreviewText;
    public Text RoundCounter;
    public Text QuitText;

    public UIAnim ShowReadyButtonAnim, FlashReadyButtonAnim;
    public UIAnimGroup UIAnimGroup;

    private List<PlayerItem> PlayerPsychedItems;
    private List<PlayerItem> PlayerItems;
    /// <summary>
    /// Set once the grouped score-row animation has played. Until then, new rows are collected into
    /// UIAnimGroup; afterwards, rows that appear animate on their own. ShowAnswerTimes clears it.
    /// </summary>
    private bool ScoreAnimTriggered;
    /// <summary>
    /// Set once the ready button's show animation has run, whether the timer, the scroll or an
    /// already-ready player started it. After that, the timer counts toward the flash instead.
    /// </summary>
    private bool ReadyAnimTriggered;
    /// <summary>
    /// Answer rows are reused by position across rounds, so a round with fewer options only hides
    /// the extra rows.
    /// </summary>
    private List<AnswerItem> AnswerItemsCache = new List<AnswerItem>();

    /// <summary>
    /// Seconds of focus before the ready button is shown. FlashReadyLimit is measured on the same
    /// running total, so a button shown at 5 s starts flashing 5 s later, at 10 s.
    /// </summary>
    private const float ShowReadyLimit = 5;
    private const float FlashReadyLimit = 10;
    private float ReadyButtonTime;

    private WarningPopup PendingPlayerPopup;
    /// <summary>
    /// Player id the open accept/reject popup refers to. The popup callbacks read this field when
    /// clicked; they do not use the profile captured when the popup opened.
    /// </summary>
    private string CurrentPendingPlayer;

    private Coroutine ScrollToCoroutine;

    /// <summary>
    /// Each monitor records a version of the object it watches, so a screen redraw happens only
    /// after a real change.
    /// </summary>
    private VersionTrackerMonitor GameInstanceMonitor;
    private VersionTrackerMonitor PlayerProfileCacheMonitor;

    private void AttemptToInitializeVersionMonitors()
    {
        // Called on every update, so the monitors are set up once the game instance and the
        // profile cache exist.
        VersionTrackerMonitor.SafeInitAndUpdate(ref GameInstanceMonitor, Player.GameInstance);
        VersionTrackerMonitor.SafeInitAndUpdate(ref PlayerProfileCacheMonitor, PlayerProfileCache.Inst);
    }

    private bool CheckAndUpdateVersionMonitors()
    {
        // Because || short-circuits, a change in the game instance leaves the profile monitor
        // unchecked and not updated. Its change is then reported on a later call.
        return GameInstanceMonitor.SafeCheckAndUpdateVersion() ||
               PlayerProfileCacheMonitor.SafeCheckAndUpdateVersion();
    }

    protected override void Initialize()
    {
        base.Initialize();

        GameObject animatedAnchor = ResourceCache.Inst.Create(UnixyPath.Combine("UI", "AnimatedDots"));
        animatedAnchor.transform.SetParent(DotsAnchor, false);
        animatedAnchor.SetActive(true);

        // The counter drops even when no ad is due, so each time this screen opens counts toward
        // the interval.
        MoPubRoundCount--;

        if (MoPubRoundCount <= 0)
        {
            if (Core.Ads.AdManager.Inst.ShowInterstitialAd() == true)
            {
                MoPubRoundCount = GameData.GamePropertyData.InterstitialInterval;
            }
            else
            {
                // The counter is not reset here, so it stays at zero or below and the next score
                // screen tries again.
                Core.Ads.AdManager.Inst.RequestInterstitialAd(); // try to cache a new ad
            }
        }

        PlayerProfileCache.Inst.RefreshAllPlayers();

        // The host ends the game for everyone, while other players only leave it.
        // OnLeaveGameClicked follows the same split.
        if (Player.GameInstance.HostId == Player.PlayerID)
        {
            QuitText.text = Loc.Get("popup_ui__end_game_button");
        }
        else
        {
            QuitText.text = Loc.Get("join_game_ui__leave_game");
        }
    }

    protected override void CloseSet()
    {
        base.CloseSet();
        // Any accept/reject popup belongs to this screen, so it is closed along with it.
        ClearCurrentPendingPlayer();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        // The scroll coroutine runs on the shared CoroutineRunner rather than on this object, so
        // it must be stopped here or it would keep scrolling a destroyed view.
        if (ScrollToCoroutine != null)
        {
            CoroutineRunner.StopCoroutine(ScrollToCoroutine);
            ScrollToCoroutine = null;
        }
    }

    public override void MfControlledUpdate()
    {
        base.MfControlledUpdate();

        // The monitors are set up before the focus check, so they exist even while another set
        // covers this one.
        AttemptToInitializeVersionMonitors();

        if (Manager.FocusedSet == this)
        {
            if (Player.GameInstance == null)
            {
                // With no game instance, ShowPlayerScores returns the player to the home set.
                ShowPlayerScores();
            }
            else
            {
                // This only checks the profile monitor; the call below is what records its
                // version. Running this first lets a deck unlock, for example after a purchase,
                // switch the preview deck in the same frame.
                if (PlayerProfileCacheMonitor.SafeCheckVersion())
                {
                    TryUpgradePreviewDeck();
                }

                if (CheckAndUpdateVersionMonitors() == true)
                {
                    ShowPlayerScores();
                }

                // Runs on every focused frame, so a pending joiner gets a popup as soon as the
                // current popup closes.
                UpdatePendingPlayerPopup();
            }

            // Timer phase one reveals the ready button after ShowReadyLimit seconds. Phase two
            // keeps adding time only while the flash is not playing, and starts the looping flash
            // at FlashReadyLimit.
            if (ReadyAnimTriggered == false)
            {
                ReadyButtonTime += Time.deltaTime;

                if (ReadyButtonTime >= ShowReadyLimit)
                {
                    ShowReadyButtonAnim.Animate();
                    ReadyAnimTriggered = true;
                }
            }
            else
            {
                if (FlashReadyButtonAnim.IsPlaying == false)
                {
                    ReadyButtonTime += Time.deltaTime;

                    if (ReadyButtonTime >= FlashReadyLimit)
                    {
                        FlashReadyButtonAnim.AnimateLooping(); // Show how to ready up
                    }
                }
            }
        }
    }

    private void ClearCurrentPendingPlayer()
    {
        if (PendingPlayerPopup)
        {
            Manager.CloseSet(PendingPlayerPopup);
        }

        CurrentPendingPlayer = null;
        PendingPlayerPopup = null;
    }

    private void UpdatePendingPlayerPopup()
    {
        if (Player.GameInstance == null)
        {
            return;
        }

        if (Player.GameInstance.HostId != Player.PlayerID)
        {
            return;
        }

        if (Player.GameInstance.IsFinalRound())
        {
            return;
        }

        // If the popup hasn't closed by itself, close it
        if (PendingPlayerPopup && !string.IsNullOrEmpty(CurrentPendingPlayer))
        {
            // If the popup is still open and its player is still pending, it is left alone. Any
            // other case, such as the popup closing itself or the player being accepted elsewhere,
            // falls through and clears it.
            if (Player.GameInstance.PlayersFirebase.GetOrDefault(CurrentPendingPlayer) == GameInstance.PlayerGameStatesMap[PlayerGameStates.Pending])
            {
                return;
            }
        }

        // Clearing here also closes a popup whose player is no longer pending, before the next one
        // is picked.
        ClearCurrentPendingPlayer();

        // Get the New Pending player
        PlayerProfileInstance nextPendingPlayer = Player.GameInstance.GetPlayerByState(PlayerGameStates.Pending).FindNoLinq(player => { return !player.HasTempData; });

        if (nextPendingPlayer == null)
        {
            return;
        }

        // Joiners flagged with temp data are skipped; the first remaining pending player is shown.
        CurrentPendingPlayer = nextPendingPlayer.PlayerId;

        // Open the popup
        PendingPlayerPopup = App.Inst.SetManager.OpenImmediate<WarningPopup>(set =>
        {
            // Both callbacks check again that the player is still pending, because the state can
            // change in the game data while the popup waits for a click.
            set.Confirm(Loc.Get("score_ui__accept_player", nextPendingPlayer.Name),
                        () =>
                        {
                            // Accept the player on purpose
                            if (Player.GameInstance != null &&
                                Player.GameInstance.PlayersFirebase.GetOrDefault(CurrentPendingPlayer) == GameInstance.PlayerGameStatesMap[PlayerGameStates.Pending])
                            {
                                Player.GameInstance.AcceptPendingPlayer(CurrentPendingPlayer);
                            }
                        }, 
                        () =>
                        {
                            if (Player.GameInstance != null &&
                                Player.GameInstance.PlayersFirebase.GetOrDefault(CurrentPendingPlayer) == GameInstance.PlayerGameStatesMap[PlayerGameStates.Pending])
                            {
                                // Reject the player on purpose
                                Player.GameInstance.RejectPendingPlayer(CurrentPendingPlayer);
                            }
                        }, 
                        okText: Loc.Get("score_ui__accept"),
                        cancelText: Loc.Get("score_ui__reject"));
        });
    }

    public void ShowAnswerTimes()
    {
        // This also checks that the player has not left the game before any round data is read.
        // A game that has ended goes on to the results, as in ShowPlayerScores.
        if (Player.GameInstance == null || (Player.GameInstance.GameState != GameStates.GameEnded && Player.GameInstance.CheckGameEnded(Player.GameInstance.GetPlayerState())))
        {
            // A game already in the ended state is not sent home here, so its results can still be
            // shown.
            GameInstance.ReturnToHomeSet(Loc.Get("popup_ui__game_ended"));
            return;
        }

        // Clearing this makes the new round's score rows gather into the group animation again, to
        // be played when the list is scrolled into view.
        ScoreAnimTriggered = false;

        // A player who readied up before this screen refreshed gets the ready animation at once.
        // Otherwise the show timer restarts from zero.
        if (IsPlayerReady(Player.PlayerID))
        {
            ShowReadyButtonAnim.Animate();
            ReadyAnimTriggered = true;
        }
        else
        {
            ReadyButtonTime = 0;
            ReadyAnimTriggered = false;
        }

        if (FlashReadyButtonAnim.IsPlaying)
        {
            FlashReadyButtonAnim.OnAnimateEnd(true, true);
        }

        // With no entered options, for example before anyone has answered, the answer and psych
        // panel stays hidden.
        if (Player.GameInstance.GameRound.PlayerEnteredOptionList.Count > 0)
        {
            // Counts how many players selected each answer, keyed by answer type and key. Three
            // players choosing the same made-up answer give that key a count of 3.
            Dictionary<AnswerTypes, string, int> pickCounts = new Dictionary<AnswerTypes, string, int>();

            foreach (var pair in Player.GameInstance.GameRound.PlayerSelectedOptionsList)
            {
                PlayerSelectedOptionInstance option = pair.Value;

                var key = new Tuple<AnswerTypes, string>(option.AnswerType, option.AnswerKey);

                pickCounts[key] = pickCounts.GetOrDefault(key, 0) + 1;
            }

            var allOptions = Player.GameInstance.GameRound.GetAllSelectableOptions();

            for (int iOption = 0; iOption < allOptions.Count; iOption++)
            {
                var option = allOptions[iOption];

                // Rows are created only when the cache is shorter than the option list; otherwise
                // the row at that index is reused.
                var item = AnswerItemsCache.GetOrDefault(iOption);

                if (!item)
                {
                    GameObject itemObject = ResourceCache.Inst.Create(UnixyPath.Combine("UI", "AnswerTimesItem"));

                    item = itemObject.GetComponent<AnswerItem>();
                    item.Initialize(AnswerAnchor);

                    AnswerItemsCache.Add(item);
                }

                item.SetAnswer(option);
                // Options that nobody selected get the default count.
                item.SetCount(pickCounts.GetOrDefault(option.AnswerType, option.AnswerKey));
                item.TryShowPlayerIcon();
                item.SetCorrect(option.AnswerType == AnswerTypes.CorrectAnswer);
                item.gameObject.SetActive(true);
            }

            // Hides the rows left over from a round that had more options.
            for (int iItem = allOptions.Count; iItem < AnswerItemsCache.Count; iItem++)
            {
                AnswerItemsCache[iItem].gameObject.SetActive(false);
            }

            ShowPsychedInfo();

            PsychedPanel.SetActive(true);
        }
        else
        {
            PsychedPanel.SetActive(false);
        }
    }

    private void ShowPsychedInfo()
    {
        IList<PlayerProfileInstance> psychedPlayers;

        // On player-names decks, the panel lists the players who liked the local player's answer.
        // On other decks it lists the players fooled by it. Counts of zero, one and more each use
        // their own text.
        if (Player.GameInstance.GameRound.DeckTemplate.DeckType == DeckTypes.NamesPlayer)
        {
            var matchCount = Player.GameInstance.GameRound.GetPlayersWhoLikedTheAnswer(Player.PlayerID).Count;

            if (matchCount <= 0)
            {
                YouPsychedText.text = Loc.Get("game_results_ui__answer_picked_none");
            }
            else if (matchCount == 1)
            {
                YouPsychedText.text = Loc.Get("game_results_ui__answer_picked_singular");
            }
            else
            {
                YouPsychedText.text = Loc.Get("game_results_ui__answer_picked_plural", matchCount);
            }

            psychedPlayers = Player.GameInstance.GameRound.GetPlayersWhoLikedTheAnswer(Player.PlayerID);
        }
        else
        {
            var psychCount = Player.GameInstance.GameRound.GetPsychsForRound(Player.PlayerID).Count;

            if (psychCount <= 0)
            {
                YouPsychedText.text = Loc.Get("score_ui__you_syched_text_nobody", psychCount);
            }
            else if (psychCount == 1)
            {
                YouPsychedText.text = Loc.Get("score_ui__you_psyched_text_singular", psychCount);
            }
            else
            {
                YouPsychedText.text = Loc.Get("score_ui__you_psyched_text", psychCount);
            }

            psychedPlayers = Player.GameInstance.GameRound.GetPsychsForRound(Player.PlayerID);
        }

        // Like the answer rows, psych rows are pooled by index and extra rows are hidden rather
        // than destroyed.
        if (PlayerPsychedItems == null)
        {
            PlayerPsychedItems = new List<PlayerItem>();
        }

        int index = 0;

        foreach (PlayerProfileInstance psychedPlayer in psychedPlayers)
        {
            PlayerItem item = PlayerPsychedItems.GetOrDefault(index++);

            if (item == null)
            {
                GameObject itemObject = ResourceCache.Inst.Create(UnixyPath.Combine("UI", "PlayerItem"));

                item = itemObject.GetComponent<PlayerItem>();
                item.Initialize(PlayerPsychedAnchor);

                PlayerPsychedItems.Add(item);
            }

            item.SetPlayer(psychedPlayer);
            item.Show();
        }

        for (; index < PlayerPsychedItems.Count; index++)
        {
            PlayerPsychedItems[index].Hide();
        }
    }

    private void SetRoundText()
    {
        // Combined scores include the current round. Each player whose total reaches the highest
        // value is a leader.
        Dictionary<string, long> combined = Player.GameInstance.CombinedScores();

        // The maximum starts at 0, so if every total is negative there are no leaders and the text
        // is left empty. If every total is 0, every player counts as a leader.
        long highest = 0;

        foreach (KeyValuePair<string, long> each in combined)
        {
            highest = Math.Max(highest, each.Value);
        }

        List<string> leaders = new List<string>();

        foreach (KeyValuePair<string, long> each in combined)
        {
            if (each.Value >= highest)
            {
                leaders.Add(each.Key);
            }
        }

        if (Player.GameInstance.IsFinalRound())
        {
            LeaderText.text = string.Empty;
        }
        else if (leaders.Count <= 0)
        {
            LeaderText.text = string.Empty;
        }
        else if (leaders.Count == 1)
        {
            LeaderText.text = Loc.Get("score_ui__one_player_lead", PlayerProfileCache.Inst.GetPlayerProfile(leaders[0]).Name);
        }
        else if (leaders.Count == 2)
        {
            string name1 = PlayerProfileCache.Inst.GetPlayerProfile(leaders[0]).Name;
            // Only reached with exactly two leaders, so Count - 1 is index 1.
            string name2 = PlayerProfileCache.Inst.GetPlayerProfile(leaders[leaders.Count - 1]).Name;

            LeaderText.text = Loc.Get("score_ui__tied_lead", name1, name2);
        }
        else
        {
            // Three or more tied leaders are shown as a count, not by name.
            LeaderText.text = Loc.Get("score_ui__big_tie", leaders.Count);
        }

        ReadyPreviewText.gameObject.SetActive(!Player.GameInstance.IsFinalRound());
        ReadyButtonText.text = Player.GameInstance.IsFinalRound() ? Loc.Get("score_ui__results") : Loc.Get("score_ui__ready");
    }

    private void UpdateRoundCounter()
    {
        // A MaxRounds of zero or less is treated as an endless game and shows only the current
        // round number.
        if (Player.GameInstance.MaxRounds > 0)
        {
            RoundCounter.text = Loc.Get("score_ui__round_counter", Player.GameInstance.CurrentRoundNumber, Player.GameInstance.MaxRounds);
        }
        else
        {
            RoundCounter.text = Loc.Get("score_ui__infinite_counter", Player.GameInstance.CurrentRoundNumber);
        }
    }

    private void ShowPlayerScores()
    {
        if (Player.GameInstance == null)
        {
            GameInstance.ReturnToHomeSet(Loc.Get("popup_ui__game_ended"));
            return;
        }

        // An ended game is frozen once, on its first redraw after it ends.
        if (Player.GameInstance.GameState == GameStates.GameEnded && Player.GameInstance.IsFrozen == false)
        {
            Player.GameInstance.FreezeObject();
        }

        // Brings both monitors up to date before redrawing, so the next update does not redraw
        // again for the same change.
        CheckAndUpdateVersionMonitors();

        // Ensure state
        if (Player.GameInstance.GameState != GameStates.GameEnded)
        {
            // For a game still in play, a failed validation stops the redraw and leaves the panels
            // as they were.
            if (!Player.GameInstance.ValidateGameState())
            {
                return;
            }
        }

        SetRoundText();
        UpdateRoundCounter();
        UpdateReadyUpPanel();

        OptionsPanel.SetActive(!Player.GameInstance.IsFinalRound());
        ChangeDeckButton.SetActive(Player.GameInstance.HostId == Player.PlayerID && !Player.GameInstance.IsFinalRound());

        // Any state other than round-ended or game-ended means the next round is under way, so the
        // screen hands over to the question set and stops here.
        if (Player.GameInstance.GameState != GameStates.GameEnded && Player.GameInstance.GameState != GameStates.RoundEnded)
        {
            // Closing this set and opening the question set are grouped, so the manager applies
            // them as one transition.
            using (Manager.AllTogether())
            {
                this.CloseSet();

                Manager.OpenSet<QuestionAnswerSet>(qaSet => qaSet.ClearOldAnswers());
            }

            return;
        }

        if (PlayerItems == null)
        {
            PlayerItems = new List<PlayerItem>();
        }

        // Only active players get rows. Pending players are left out of both the ranking and the
        // all-ready check below.
        var activePlayers = Player.GameInstance.GetPlayerByState(PlayerGameStates.Active);

        var gameRound = Player.GameInstance.GameRound;

        Dictionary<string, long> roundScores = gameRound.GetScoresForRound();

        // Each entry holds the profile, the score for this round and the score before this round.
        List<Tuple<PlayerProfileInstance, long, long>> sortedPlayers = new List<Tuple<PlayerProfileInstance, long, long>>();

        foreach (PlayerProfileInstance each in activePlayers)
        {
            sortedPlayers.Add(new Tuple<PlayerProfileInstance, long, long>(each,
                                                                           roundScores.GetOrDefault(each.PlayerId),
                                                                           Player.GameInstance.PlayerScores.GetOrDefault(each.PlayerId)));
        }

        // The Norsavan row uses the same round-plus-earlier layout as player rows.
        long ellensScore = gameRound.GetEllensScore();
        long norsavanOldScore = Player.GameInstance.GetEllensPreviousScore();

        // The Norsavan row is shown when it is switched on for the next round, or when it has any
        // round or earlier score.
        if (Player.GameInstance.AskNorsavanOnForNextRound || ellensScore + norsavanOldScore > 0)
        {
            sortedPlayers.Add(new Tuple<PlayerProfileInstance, long, long>(PlayerProfileInstance.GetNorsavanProfile(), ellensScore, norsavanOldScore));
        }

        // Sorted in descending order of round plus earlier score. Totals of 7, 12 and 3 give the
        // order 12, 7, 3.
        sortedPlayers.Sort((a, b) => (b.Item2 + b.Item3).CompareTo(a.Item2 + a.Item3));

        List<UIAnim> uiAnims = new List<UIAnim>();

        int index = 0;

        for (; index < sortedPlayers.Count; index++)
        {
            var pair = sortedPlayers[index];

            PlayerItem item = PlayerItems.GetOrDefault(index);

            if (item == null)
            {
                GameObject itemObject = ResourceCache.Inst.Create(UnixyPath.Combine("UI", "PlayerResultsItem"));

                item = itemObject.GetComponent<PlayerItem>();
                item.Initialize(PlayerAnchor);

                PlayerItems.Add(item);
            }

            item.SetPlayer(pair.Item1);
            item.SetScore(pair.Item2, pair.Item3);
            item.SetReady(pair.Item1.IsNorsavan || IsPlayerReady(pair.Item1.PlayerId));

            // Once the group animation has played, only rows that are newly shown animate, and
            // only if they are not already animating.
            if (ScoreAnimTriggered)
            {
                if (item.gameObject.activeSelf == false && item.UIAnim.IsPlaying == false)
                {
                    item.UIAnim.Animate();
                }
            }
            else
            {
                // Before the scroll trigger, every row's animation is collected so that all of
                // them play together.
                uiAnims.Add(item.UIAnim);
            }

            item.gameObject.SetActive(true);
        }


        for (; index < PlayerItems.Count; index++)
        {
            PlayerItems[index].Hide();
        }

        // Only the local player's ready state drives progress. A ready player in an ended game
        // goes straight to the winners.
        if (IsPlayerReady(Player.PlayerID))
        {
            if (Player.GameInstance.GameState == GameStates.GameEnded)
            {
                OnReadyClicked();
            }
            else if (Player.GameInstance.HostId == Player.PlayerID)
            {
                // The host starts the next round only when no joiner is pending, the next deck's
                // preview has not ended, and every active player is ready.
                bool readyForRound = true;

                if (Player.GameInstance.GetPlayerByState(PlayerGameStates.Pending).Count > 0)
                {
                    readyForRound = false;
                }
                else if (Player.GameInstance.HasDeckPreviewEnded(Player.GameInstance.DeckTemplateForNextRound))
                {
                    readyForRound = false;
                }
                else
                {
                    foreach (PlayerProfileInstance each in activePlayers)
                    {
                        if (!IsPlayerReady(each.PlayerId))
                        {
                            readyForRound = false;
                            break;
                        }
                    }
                }

                if (readyForRound)
                {
                    // This can run on many redraws while everyone is ready, and StartRoundOnce is
                    // the call used for it.
                    Player.GameInstance.StartRoundOnce();
                }
            }
        }

        // Called again because the ready state checked above may have moved the panel since the
        // first call.
        UpdateReadyUpPanel();

        if (!ScoreAnimTriggered)
        {
            UIAnimGroup.SetUIAnims(uiAnims.ToArray());
        }
    }

    /// <summary>
    /// A missing ready map means no player is ready yet.
    /// </summary>
    private bool IsPlayerReady(string playerId)
    {
        return playerId != null && Player.GameInstance.GameRound.PlayersReadyForNextRound != null && Player.GameInstance.GameRound.PlayersReadyForNextRound.ContainsKey(playerId);
    }

    private void UpdateReadyUpPanel()
    {
        // The preview-ended panel only ever shows for the host, and never once the game has ended.
        var previewEnded = Player.GameInstance != null &&
                           Player.GameInstance.IsHost &&
                           Player.GameInstance.GameState != GameStates.GameEnded &&
                           Player.GameInstance.HasDeckPreviewEnded(Player.GameInstance.DeckTemplateForNextRound);

        if (previewEnded)
        {
            // The full deck is the one whose row name matches the preview deck's PreviewFor.
            var upgradedDeck = GameData.DecksData.AllDecks.Find(deck => { return deck.RowName == Player.GameInstance.DeckTemplateForNextRound.PreviewFor; });

            PreviewEndedText.text = Loc.Get("popup_ui__preview_deck_done", upgradedDeck.GetLocalizedName());
            BuyWithCoinsText.text = Loc.Format(upgradedDeck.Cost);

            if (upgradedDeck.IsFreeToBuy)
            {
                BuyWithHCText.text = Loc.Get("popup_ui__free");
            }
            else
            {
                BuyWithHCText.text = IAPManager.GetPurchasePrice(GameData.IapData.GetProductIdFromDeck(upgradedDeck));
            }
        }

        PreviewEndedPanel.SetActive(previewEnded);

        var readyUp = IsPlayerReady(Player.PlayerID);

        // When the preview has ended, both the ready button and the waiting panels are hidden,
        // leaving only the purchase panel.
        ReadyButtonPanel.SetActive(!readyUp && !previewEnded);

        foreach (GameObject waiting in WaitingPanels)
        {
            waiting.SetActive(readyUp && !previewEnded);
        }
    }

    private void TryUpgradePreviewDeck()
    {
        if (!Player.GameInstance.IsHost)
        {
            return;
        }

        // A non-empty PreviewFor marks the next deck as a preview. Once its full deck is unlocked,
        // the host switches the next round to the full deck.
        if (Player.GameInstance.DeckNameForNextRound != null && Player.GameInstance.DeckTemplateForNextRound != null && !string.IsNullOrEmpty(Player.GameInstance.DeckTemplateForNextRound.PreviewFor))
        {
            var upgradedDeck = GameData.DecksData.AllDecks.Find(deck => { return deck.RowName == Player.GameInstance.DeckTemplateForNextRound.PreviewFor; });

            if (upgradedDeck != null && upgradedDeck.IsUnlocked)
            {
                Player.GameInstance.ChangeDeck(upgradedDeck.RowName);
            }
        }
    }

    /// <summary>
    /// Event from the inspector.
    /// </summary>
    public void OnContentScrolled()
    {
        if (!ScoreAnimTriggered)
        {
            // The lowest visible content point is the viewport height plus how far the content has
            // scrolled. With an 800 high viewport scrolled by 300 it is 1100, so an anchor at
            // -1000 (1000) counts as visible and the animation plays.
            float contentBottomLimit = ContentScroll.viewport.rect.height + ContentScroll.content.anchoredPosition.y;
            float myBottomPosition = Mathf.Abs(ContentScroll.ChildPosInContentRect(PlayerAnchor.gameObject).y);

            if (contentBottomLimit > myBottomPosition)
            {
                UIAnimGroup.Animate();
                // Set at once so the group animation plays only once per round.
                ScoreAnimTriggered = true;

                if (!ReadyAnimTriggered)
                {
                    ShowReadyButtonAnim.Animate();
                    ReadyAnimTriggered = true;
                }
            }
        }
    }

    /// <summary>
    /// Event from the inspector.
    /// </summary>
    public void OnReadyClicked()
    {
        // In an ended game, the same button opens the winners set instead of readying up.
        if (Player.GameInstance.GameState == GameStates.GameEnded)
        {
            using (Manager.AllTogether())
            {
                this.CloseSet();

                Manager.OpenSet<WinnerSet>(set => set.ShowWinners());

                // The rounds-based end event is only tracked when a fixed round limit was reached.
                if (Player.GameInstance.MaxRounds > 0 && Player.GameInstance.CurrentRoundNumber >= Player.GameInstance.MaxRounds)
                {
                    Core.Analytics.PsychAnalytics.TrackGameEndsFromRoundsNew(Player.GameInstance.DeckTemplateForNextRound.RowName);
                }
            }

            return;
        }

        if (!IsPlayerReady(Player.PlayerID))
        {
            // Marking ready more than once is avoided; a second click only repeats nothing.
            Player.GameInstance.GameRound.MarkReady();
            Core.Analytics.PsychAnalytics.TrackPlayerReadysUpNew(Player.GameInstance.DeckTemplateForNextRound.RowName, Player.GameInstance.AskNorsavanOnForNextRound.ToString(), Player.GameInstance.IsHost.ToString());

            if (!ScoreAnimTriggered)
            {
                // Scrolls to the scores when they have not been revealed yet. The handle is kept
                // so OnDestroy can stop the scroll.
                ScrollToCoroutine = CoroutineRunner.StartCoroutine("ScrollToScore: " + PlayerAnchor.gameObject.name, ContentScroll.ScrollToChildCoroutine(PlayerAnchor.gameObject, 0.3f));
            }
        }
    }

    public void OnChangeDeckClicked()
    {
        Manager.OpenSet<ChangeDeckSet>();
    }

    public void OnOptionsClicked()
    {
        Manager.OpenSet<OptionsPopup>();
    }

    public void OnLeaveGameClicked()
    {
        if (Player.GameInstance.HostId == Player.PlayerID)
        {
            Player.GameInstance.OnEndGameClicked();
        }
        else
        {
            Player.GameInstance.OnLeaveGameClicked();
        }
    }

    public void OnBuyWithCoinsClicked()
    {
        var upgradedDeck = GameData.DecksData.AllDecks.Find(deck => { return deck.RowName == Player.GameInstance.DeckTemplateForNextRound.PreviewFor; });

        // Buying is skipped when the full deck cannot be found or is already unlocked.
        // OnBuyWithHCClicked applies the same check.
        if (upgradedDeck != null && !upgradedDeck.IsUnlocked)
        {
            Player.PlayerPrivateInstance.BuyDeckWithCoins(upgradedDeck);
        }
    }
    public void OnBuyWithHCClicked()
    {
        var upgradedDeck = GameData.DecksData.AllDecks.Find(deck => { return deck.RowName == Player.GameInstance.DeckTemplateForNextRound.PreviewFor; });

        if (upgradedDeck != null && !upgradedDeck.IsUnlocked)
        {
            Player.PlayerPrivateInstance.BuyDeckWithCash(upgradedDeck);
        }
    }

    public override void OnBackClicked()
    {
        // On the final round, Back acts like the results button. Otherwise it opens the options.
        if (Player.GameInstance.IsFinalRound())
        {
            OnReadyClicked();
        }
        else
        {
            OnOptionsClicked();
        }
    }
}
