/*
 * Runs one round's question screen: the player types an answer, waits for the others, then picks a
 * favourite among everyone's answers. While the set is focused, MfControlledUpdate re-runs
 * RefreshAnswers whenever the game or the profile cache changes version. RefreshAnswers picks one
 * of three panels: input, waiting statuses or the answer list. Once the round is no longer in
 * progress it hands off to RoundEndSet, and a missing game sends the player home. The host also
 * skips rounds whose named players are gone and ends the round once every active player has
 * picked. Answer and player items are created on demand and cached for reuse.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using Firebase;
using Firebase.Tools;

using MfCommon.Diagnostics;

using Core.Ads;
using Core.Analytics;
using Core.Logging;

using MfUnity.Localization;
using MfUnity.UI.UIAnim;
using MfUnity.UI.Utility.Tween;

using MfUnity.Extensions;
using Code;

public class QuestionAnswerSet : Set
{
    /// <summary>
    /// Budget behind the remaining-characters counter in OnAnswerValueChanged.
    /// </summary>
    const int kMaxAnswerLength = 180;

    public Image[] ColoredElements;

    /// <summary>
    /// Empty by default, so the loops over it do nothing when no images are assigned.
    /// </summary>
    public Image[] QuestionPlayerImages = EmptyArray<Image>.Inst;    

    public GameObject AnswerInputPanel;
    public GameObject WaitingPanel;
    public GameObject AnswerSelectPanel;
    public GameObject TextEntrySpace;
    public GameObject DisabledPanel;
    public RectTransform WaitingAnchor;
    public RectTransform WaitingAnimAnchor;
    public RectTransform AnswerAnchor;
    public ScrollRect AnswerScroll;
    public Text TitleText;
    public Text QuestionText;
    public NativeEditBox InputField;
    public Text InputFieldPrompt;
    public Text InputCountText;
    public Text AnswerPromptText;
    public Text QuitText;
    public UIAnimGroup UIAnimGroup;
    public UIAnim ShowStartAnim;
    public UIAnim ShowFinishAnim;

    /// <summary>
    /// Latest text from the box. It is set back to null after a submit, so a second press sends
    /// nothing.
    /// </summary>
    string AnswerSubmitted = null;
    List<PlayerItem> PlayerItemsCache = new List<PlayerItem>(); 
    List<AnswerItem> AnswerItemsCache = new List<AnswerItem>(); 

    VersionTrackerMonitor GameInstanceMonitor;
    VersionTrackerMonitor PlayerProfileCacheMonitor;

    // ---------------------
    // Lifecycle -----------
    // ---------------------

    void AttemptToInitializeVersionMonitors()
    {
        // Called on every update, ahead of CheckAndUpdateVersionMonitors, which uses both
        // monitors.
        VersionTrackerMonitor.SafeInitAndUpdate(ref GameInstanceMonitor, Player.GameInstance);
        VersionTrackerMonitor.SafeInitAndUpdate(ref PlayerProfileCacheMonitor, PlayerProfileCache.Inst);
    }

    bool CheckAndUpdateVersionMonitors()
    {
        // Because of ||, the profile cache monitor is checked only when the game monitor shows no
        // change, so changes to both can be reported over two calls.
        return GameInstanceMonitor.SafeCheckAndUpdateVersion()
            || PlayerProfileCacheMonitor.SafeCheckAndUpdateVersion();
    }

    protected override void Initialize()
    { 
        base.Initialize();

        var waiting_diamonds = ResourceCache.Inst.Create(UnixyPath.Combine("UI", "AnimatedDiamonds"));
        waiting_diamonds.transform.SetParent(WaitingAnimAnchor, false);
        waiting_diamonds.SetActive(true);

        // The wordup deck turns off the keyboard dictionary for the answer box.
        if (Player.GameInstance.GameRound.DeckTemplate.RowName == "wordup")
        {
            InputField.DisableDictionary = true;
        }

        // The box starts empty and reports each edit to OnAnswerValueChanged. It is set up only
        // once.
        if (!InputField.IsInitialized) {
            InputField.Initialize(string.Empty, OnAnswerValueChanged);
        }

        AdManager.Inst.RequestInterstitialAd();

        // The host's button ends the game and everyone else's leaves it, matching the branch in
        // OnLeaveGameClicked.
        if (Player.GameInstance.HostId == Player.PlayerID) {
            QuitText.text = Loc.Get("popup_ui__end_game_button");
        }
        else {
            QuitText.text = Loc.Get("join_game_ui__leave_game");
        }
    }

    public override void MfControlledUpdate()
    {
        base.MfControlledUpdate();

        AttemptToInitializeVersionMonitors();
        
        // Refreshes only while this set has focus, and OnSetFocus refreshes on regaining it. A
        // null game refreshes on every update so that RefreshAnswers can send the player home.
        if (Manager.FocusedSet == this) {
            if (Player.GameInstance == null) {
                RefreshAnswers();
            } else if (CheckAndUpdateVersionMonitors()) {
                RefreshAnswers();
            }
        }

        // Shows the typing area once the box enters edit mode; ClearOldAnswers hides it again.
        if (!TextEntrySpace.gameObject.activeSelf && InputField.EditMode)
        {
            TextEntrySpace.SetActive(true);
        }
    }

    public override void OnSetFocus()
    {
        base.OnSetFocus();

        RefreshAnswers();
    }

    public override void OnSetFocusOut()
    {
        base.OnSetFocusOut();
    }

    public override void OnDestroy()
    {
       base.OnDestroy();
    }

    /// <summary>
    /// Resets for a new answer: it clears the text and the pending answer, hides the typing area
    /// and shows the disabled panel.
    /// </summary>
    public void ClearOldAnswers()
    {
        InputField.SetText(string.Empty);
        AnswerSubmitted = null;

        TextEntrySpace.SetActive(false);        
        DisabledPanel.SetActive(true);
    }

    /// <summary>
    /// Filters a typed character. Letters come back lower case. Digits, punctuation other than '.',
    /// and whitespace other than CR and LF come back unchanged. Anything else becomes (char)0. For
    /// example, 'Q' gives 'q', '?' gives '?' and '.' gives (char)0.
    /// </summary>
    static public char ValidateChar(char addedChar) {
        if (Char.IsLetter(addedChar)) {
            if (Char.IsUpper(addedChar)) {
                return Char.ToLower(addedChar);
            }

            return addedChar;
        }

        if ((Char.IsPunctuation(addedChar) && addedChar != '.') || Char.IsDigit(addedChar) ||
            (Char.IsWhiteSpace(addedChar) && addedChar != '\r' && addedChar != '\n')) {
            return addedChar;
        }

        return (char)0;
    }

    // ---------------------
    // Controls ------------
    // ---------------------

    void ShowContent(GameObject target)
    {
        // Only the panel equal to target stays active; passing any other object hides all three.
        AnswerInputPanel.SetActive(AnswerInputPanel == target);
        WaitingPanel.SetActive(WaitingPanel == target);
        AnswerSelectPanel.SetActive(AnswerSelectPanel == target);
    }

    void RefreshAnswers()
    { 
        // A missing game returns to the home set with a game-ended message.
        if (Player.GameInstance == null) {
            GameInstance.ReturnToHomeSet(Loc.Get("popup_ui__game_ended"));
            return;
        }

        // Brings the monitors up to what is about to be drawn, so the next update doesn't redraw
        // for the same change.
        CheckAndUpdateVersionMonitors();

        // A game ended by its final round goes on to that round's results below; any other end
        // is validated here and goes home.
        bool finalRoundEnded = Player.GameInstance.GameState == GameStates.GameEnded && Player.GameInstance.MaxRounds > 0 && Player.GameInstance.CurrentRoundNumber >= Player.GameInstance.MaxRounds;
        // Example: with MaxRounds 5, CurrentRoundNumber 5 and the game ended, validation is
        // skipped and the next check opens the results. With MaxRounds 0, no round counts as
        // final.
        if (!finalRoundEnded && !Player.GameInstance.ValidateGameState())
            return;

        // Any state other than a round in progress closes this set and opens RoundEndSet showing
        // the player's results, with the close and the open grouped under Manager.AllTogether.
        if (Player.GameInstance.GameState != GameStates.RoundInProgress) {
            using (Manager.AllTogether()) {
                CloseSet();
                Manager.OpenSet<RoundEndSet>((set) => {
                    set.ShowYourResults();
                });
            }
            return;
        }

        // A names-player question with no selected players can't be answered. Only the host skips
        // it, and the warning shows only when SkipRound returns true; everyone else just returns.
        if (Player.GameInstance.GameRound.DeckTemplate.DeckType == DeckTypes.NamesPlayer &&
            Player.GameInstance.GameRound.GetSelectedPlayersForRound().Count == 0)
        {
            if (Player.GameInstance.IsHost) {
                if (Player.GameInstance.SkipRound()) {
                    Manager.OpenSet<WarningPopup>((set) => {
                        set.Ok(Loc.Get("in_play_ui__focal_player_left_game"));
                    });
                }
            }
            return;
        }

        UpdateQuestionUI();

        // Keyed by player ID. If this player has no entry yet, the input panel is shown.
        var player_list = Player.GameInstance.GameRound.PlayerEnteredOptionList; // <AnswerKey, Answer>
        if (!player_list.ContainsKey(Player.PlayerID)) {
            ShowContent(AnswerInputPanel);
        }
        else {
            var active_players = Player.GameInstance.GetPlayerByState(PlayerGameStates.Active); // <PlayerId, PlayerProfileInstance>
            var player_selected_list = Player.GameInstance.GameRound.PlayerSelectedOptionsList;

            // Stays true only when every active player has an entry, and an empty active list
            // leaves it true.
            bool haveAllAnswers = true;
            foreach (var profile in active_players) {
                if (!player_list.ContainsKey(profile.PlayerId)) {
                    haveAllAnswers = false;
                    break;
                }
            }

            // Once all answers are in and this player hasn't picked, the list is built. If it is
            // already showing, the rebuild is skipped so the order isn't reshuffled and the
            // animation isn't replayed.
            if (haveAllAnswers && !player_selected_list.ContainsKey(Player.PlayerID)) {
                if (AnswerSelectPanel.activeSelf) {
                    return;
                }
                ShowOptions();
            }
            else {
                // Before all answers are in, the statuses mark who has answered; after that, they
                // mark who has picked.
                ShowPlayerStatuses(haveAllAnswers);
            }

            // Check to see if someone left the game, only the host can do this
            if (player_selected_list.Count >= active_players.Count && Player.GameInstance.HostId == Player.PlayerID) {
                Player.GameInstance.EndRoundOnce();
            }
        }
    }

    void UpdateQuestionUI()
    {
        var deck_template = Player.GameInstance.GameRound.DeckTemplate;

        // Color
        Color color;
        // The deck's colour tints each element while keeping that element's own alpha.
        ColorUtil.TryParseHtmlColor(deck_template.QuestionColor, out color);
        foreach (var img in ColoredElements) {
            img.color = new Color(color.r, color.g, color.b, img.color.a);
        }

        // Recolours the images under the anchor's first child, where Initialize places the
        // diamonds; these take the full colour, alpha included.
        if (WaitingAnimAnchor.childCount > 0) {
            var anim_group_trans = WaitingAnimAnchor.GetChild(0);
            if (anim_group_trans) {
                for (int i = 0; i < anim_group_trans.childCount; ++i) {
                    var img = anim_group_trans.GetChild(i).GetComponent<Image>();
                    if (img) {
                        img.color = color;
                    }
                }
            }
        }

        // Deck Name
        string localized_text = deck_template.GetLocalizedName();
        // Names longer than 18 characters get font size 40, and shorter ones keep the current
        // size.
        if (localized_text.Length > 18) {
            TitleText.fontSize = 40;
        }
        TitleText.text = localized_text;

        // Question
        if (Player.GameInstance.GameRound.DeckTemplate.DeckType == DeckTypes.NamesPlayer) {
            var selectedPlayers = Player.GameInstance.GameRound.GetSelectedPlayersForRound();
            var selected_names = new string[selectedPlayers.Count];
            // Declared outside the loop so the next loop hides images from the first unused index
            // on. For example, 2 players and 4 images hide images 2 and 3.
            int i;
            for (i = 0; i < selectedPlayers.Count; ++i) {
                PlayerProfileInstance player = selectedPlayers[i];
                selected_names[i] = player.Name;

                Image image = QuestionPlayerImages.GetOrDefault(i, null);
                // Expects one image per selected player. If one is missing, the name is still used
                // in the question text.
                MfAssert.IsTrue(image, 
                    "Not enough player images for Know you Friends question. selectedPlayers: {0}, " +
                    "QuestionPlayerImages: {1}, Question number: {2}",
                    selectedPlayers.Count, QuestionPlayerImages.Length, Player.GameInstance.GameRound.QuestionNumber);

                if (image) {
                    image.SetSprite(player.GetProfilePictureSprite());
                    image.gameObject.SetActive(true);
                }

            }

            // Hide any unused images
            for (; i < QuestionPlayerImages.Length; ++i) {
                QuestionPlayerImages[i].gameObject.SetActive(false);
            }

            QuestionText.text = deck_template.GetLocalizedQuestion(Player.GameInstance.GameRound.QuestionNumber, selected_names);
            QuestionText.alignment = TextAnchor.MiddleLeft;
            InputFieldPrompt.text = deck_template.GetLocalizedPrompt(selected_names);
            AnswerPromptText.text = Loc.Get("in_play_ui__pick_best");
        }
        else {
            for (int i = 0; i < QuestionPlayerImages.Length; ++i) {
                QuestionPlayerImages[i].gameObject.SetActive(false);
            }

            QuestionText.text = deck_template.GetLocalizedQuestion(Player.GameInstance.GameRound.QuestionNumber);
            QuestionText.alignment = TextAnchor.MiddleCenter;
            InputFieldPrompt.text = deck_template.GetLocalizedPrompt();
            AnswerPromptText.text = Loc.Get("in_play_ui__answer_prompt");
        }
    }

    /// <summary>
    /// Lays out every selectable answer in random order and animates the items in one by one. Item
    /// i goes to a random sibling slot from 0 to i, and its animation is inserted at the same list
    /// index, so the list follows the on-screen order. For example, options A, B, C may end up as
    /// B, C, A. The list is then reversed and framed by the start and finish animations.
    /// </summary>
    void ShowOptions()
    {
        // Stays unrestricted while the items animate; OnShowAnswer switches to Elastic when
        // ShowFinishAnim plays.
        AnswerScroll.movementType = ScrollRect.MovementType.Unrestricted;

        Color color;
        ColorUtil.TryParseHtmlColor(Player.GameInstance.GameRound.DeckTemplate.QuestionColor, out color);

        List<UIAnim> anim_list = new List<UIAnim>();

        var options = Player.GameInstance.GameRound.GetAllSelectableOptions();

        for (int i = 0; i < options.Count; ++i)
        {
            var answerItem = AnswerItemsCache.GetOrDefault(i, null);
            if (!answerItem) {
                answerItem = ResourceCache.Inst.Create(UnixyPath.Combine("UI", "AnswerItem")).GetComponent<AnswerItem>();
                answerItem.Initialize(AnswerAnchor, OnSelectAnswer);

                AnswerItemsCache.Add(answerItem);
            }

            int sibling_index = UnityEngine.Random.Range(0, i + 1);
            answerItem.transform.SetSiblingIndex(sibling_index);

            anim_list.Insert(sibling_index, answerItem.ShowUIAnim);
        
            answerItem.SetAnswer(options[i]);
            answerItem.SetColor(color);
            // Snaps each item's hide animation to its end before the show animation runs.
            answerItem.HideUIAnim.ForceLerp(1);
            answerItem.gameObject.SetActive(true);
        }

        // Cached items beyond the current option count are hidden, not destroyed.
        for (int i = options.Count; i < AnswerItemsCache.Count; ++i)
        {
            AnswerItemsCache[i].gameObject.SetActive(false);
        }

        ShowContent(AnswerSelectPanel);

        anim_list.Reverse();
        anim_list.Insert(0, ShowStartAnim);
        anim_list.Add(ShowFinishAnim);

        UIAnimGroup.SetUIAnims(anim_list.ToArray());
        UIAnimGroup.Animate(OnShowAnswer);
    }

    void ShowPlayerStatuses(bool haveAllAnswers)
    {
        var player_list = Player.GameInstance.GetPlayerByState(PlayerGameStates.Active);
        var player_submit_list = Player.GameInstance.GameRound.PlayerEnteredOptionList;
        var player_select_list = Player.GameInstance.GameRound.PlayerSelectedOptionsList;

        for (int i = 0; i < player_list.Count; ++i)
        {
            var profile = player_list[i];

            var playerItem = GetOrCreatePlayerItem(i);
            playerItem.SetPlayer(profile);
            playerItem.SetReady(haveAllAnswers ? player_select_list.ContainsKey(profile.PlayerId) : player_submit_list.ContainsKey(profile.PlayerId));
            playerItem.Show();
        }

        // Slots after the active players hold the optional Norsavan item and then hidden
        // leftovers.
        int write_index = player_list.Count;        
        // Adds a slot after the players for Norsavan when IsAskEllenOn is set. For example, 3
        // players use slots 0 to 2, Norsavan uses slot 3, and any cached slots from 4 on are
        // hidden.
        if (Player.GameInstance.GameRound.IsAskEllenOn) {
            // Show Norsavan's Answer Image
            var playerItem = GetOrCreatePlayerItem(write_index++);
            playerItem.SetPlayer(PlayerProfileInstance.GetNorsavanProfile());
            playerItem.Show();
        }

        for (; write_index < PlayerItemsCache.Count; ++write_index) {
            PlayerItemsCache[write_index].Hide();
        }

        ShowContent(WaitingPanel);
    }

    /// <summary>
    /// Reuses items by index; a missing one is created and appended. The appended item lands at the
    /// requested index only because callers ask for indexes in order from 0.
    /// </summary>
    PlayerItem GetOrCreatePlayerItem(int index)
    {
        var playerItem = PlayerItemsCache.GetOrDefault(index, null);
        if (!playerItem) {
            playerItem = ResourceCache.Inst.Create(UnixyPath.Combine("UI", "PlayerReadyItem")).GetComponent<PlayerItem>();
            playerItem.Initialize(WaitingAnchor);

            PlayerItemsCache.Add(playerItem);
        }

        return playerItem;
    }

    void OnShowAnswer(UIAnim anim)
    {
        if (anim == ShowStartAnim) {
            // Example: 3 answers give 5 animations, so the content moves up 1000 units before the
            // items animate in.
            AnswerScroll.content.anchoredPosition = Vector2.up * (UIAnimGroup.UIAnims.Length * 200);
        }
        else if (anim == ShowFinishAnim) {
            AnswerScroll.movementType = ScrollRect.MovementType.Elastic;
        }
        else {
            foreach (var answerItem in AnswerItemsCache)
            {
                if (anim == answerItem.ShowUIAnim) {
                    // Scrolls over 0.3 seconds to the item whose animation just played.
                    CoroutineRunner.StartCoroutine("ScrollToAnswerItem: " + answerItem.gameObject.name, AnswerScroll.ScrollToChildCoroutine(answerItem.gameObject, 0.3f, null));
                    break;
                }
            }

            PsychAudio.Inst.PlayOnce("ScoreCardCorrect");
        }
    }

    // ---------------------
    // Callbacks -----------
    // ---------------------

    public override void OnBackClicked()
    {
        // Back opens the options popup instead of closing the set.
        OnOptionsClicked();
    }

    public void OnAnswerValueChanged(string text)
    {
        // Example: 30 typed characters show 150. An empty box shows the disabled panel.
        InputCountText.text = Loc.Format(kMaxAnswerLength - text.Length);
        DisabledPanel.SetActive(text.Length == 0);

        AnswerSubmitted = text;
    }

    public void OnSubmitClicked()
    {
        // Empty while nothing is typed and null after a submit, so repeated presses do nothing
        // until the text changes.
        if (string.IsNullOrEmpty(AnswerSubmitted))
            return;

        PsychAudio.Inst.PlayOnce("ShortcutsDown");
        
        // Sends the answer first, then the two analytics events, the second of which carries the
        // answer text.
        Player.GameInstance.GameRound.AddPlayerEnteredOption(AnswerSubmitted);

        PsychAnalytics.TrackAnswerSetNew
		(
			Player.GameInstance.GameRound.DeckTemplate.RowName, 
			Player.GameInstance.GameRound.IsAskEllenOn.ToString(), 
			Player.GameInstance.IsHost.ToString()
		);

		PsychAnalytics.TrackCollectAnswerSetNew
		(
			Player.GameInstance.GameRound.DeckTemplate.RowName, 
			Player.GameInstance.GameRound.QuestionNumber.ToString(), 
			AnswerSubmitted
		);

        AnswerSubmitted = null;
    }

    public void OnSelectAnswer(AnswerItem answerItem)
    {
        // An answer keyed by this player's ID is the player's own and can't be picked, so a
        // warning is shown instead.
        if (answerItem.AnswerOption.AnswerKey == Player.PlayerID) {
            Manager.OpenSet<WarningPopup>((set) => {
                set.Ok(Loc.Get("in_play_ui__own_answer_body"));
            });
        } else {
            PsychAudio.Inst.PlayOnce("CorrectChime");
            
            Player.GameInstance.GameRound.SelectOption(answerItem.AnswerOption);
            
            PsychAnalytics.TrackAnswerSelectedNew
			(
				Player.GameInstance.GameRound.DeckTemplate.RowName, 
				Player.GameInstance.GameRound.IsAskEllenOn.ToString(), 
				Player.GameInstance.IsHost.ToString()
			);

			PsychAnalytics.TrackCollectAnswerSelectedNew
			(
				Player.GameInstance.GameRound.DeckTemplate.RowName, 
				Player.GameInstance.GameRound.QuestionNumber.ToString(), 
				answerItem.AnswerOption.Answer
			);
        }
    }

    public void OnOptionsClicked()
    {
        Manager.OpenSet<OptionsPopup>();
    }

    public void OnLeaveGameClicked()
    {
        // The host ends the game, and other players only leave it.
        if (Player.GameInstance.HostId == Player.PlayerID) {
            Player.GameInstance.OnEndGameClicked();
        } else {
            Player.GameInstance.OnLeaveGameClicked();
        }
    }

}
