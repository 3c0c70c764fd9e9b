/*
 * Draws the host's lobby from Player.GameInstance. While this set is focused, each
 * MfControlledUpdate either waits for the countdown to finish or redraws when the instance was
 * replaced or a version monitor reports a change. RefreshContent fills in the code, the length
 * buttons, the AI toggle, the player rows and the start button. Once the game state reads
 * RoundInProgress it starts the countdown instead, and when the countdown completes the update
 * closes this set and opens QuestionAnswerSet. Length and start clicks only call into the game
 * instance; the screen changes when the next refresh picks the change up.
 */
using System.Collections.Generic;
using Firebase;
using MfUnity.Localization;
using UnityEngine;
using UnityEngine.UI;
using Code;

/// <summary>
/// The host's lobby: the code to share, the players who have joined, the game length and the AI
/// player toggle. The round can be started once enough players are active; the 3-2-1 countdown
/// then plays before the question screen.
/// </summary>
public class HostGameSet : Set
{
    public Text TitleText;
    public Text CodeTitleText;
    public Text CodePromptText;
    public Text CodeText;
    public Text GameLengthText;
    public RectTransform GameLengthAnchor;
    public GameObject NorsavanPanel;
    public Text NorsavanText;
    public RectTransform PlayerAnchor;
    public GameObject StartButton;
    public Text StartText;
    public Text WaitingText;
    public RectTransform CountdownAnchor;

    /// <summary>
    /// Round counts offered for the game length, matched by index with LengthButtons. 0 means no
    /// round limit.
    /// </summary>
    private long[] LengthChoices;
    private List<SelectorButton> LengthButtons = new List<SelectorButton>();
    private SlideButton NorsavanButton;
    private List<PlayerItem> PlayerItems = new List<PlayerItem>();
    private CountdownPanel Countdown;
    /// <summary>
    /// Set when the countdown starts. While it is set, updates skip RefreshContent and
    /// OnStartClicked ignores clicks.
    /// </summary>
    private bool IsCountingDown;

    /// <summary>
    /// The instance last drawn. Starting a round replaces Player.GameInstance with a new object,
    /// which is redrawn even if its version matches.
    /// </summary>
    private GameInstance ShownGameInstance;
    private VersionTrackerMonitor GameInstanceMonitor;
    private VersionTrackerMonitor PlayerProfileCacheMonitor;

    private void AttemptToInitializeVersionMonitors()
    {
        VersionTrackerMonitor.SafeInitAndUpdate(ref GameInstanceMonitor, Player.GameInstance);
        VersionTrackerMonitor.SafeInitAndUpdate(ref PlayerProfileCacheMonitor, PlayerProfileCache.Inst);
    }

    private bool CheckAndUpdateVersionMonitors()
    {
        // The || short-circuits: when the game-instance monitor reports a change, the
        // profile-cache monitor is not checked on that call, so a change there is picked up on a
        // later call.
        return GameInstanceMonitor.SafeCheckAndUpdateVersion() ||
               PlayerProfileCacheMonitor.SafeCheckAndUpdateVersion();
    }

    protected override void Initialize()
    {
        base.Initialize();

        TitleText.text = Loc.Get("host_game_ui__your_game");
        CodeTitleText.text = Loc.Get("host_game_ui__secret_code");
        CodePromptText.text = Loc.Get("host_game_ui__code_prompt");
        GameLengthText.text = Loc.Get("host_game_ui__game_length");
        NorsavanText.text = Loc.Get("host_game_ui__add_norsavan");
        StartText.text = Loc.Get("host_game_ui__start_game");
        WaitingText.text = Loc.Get("host_game_ui__waiting_for_players");

        // Short, medium (the default a new game gets), long and no limit.
        long mediumRounds = GameData.GamePropertyData.MediumMaxRounds;
        // Integer division rounds the short choice down. A medium of 10 gives {5, 10, 20, 0}, and
        // a medium of 7 gives {3, 7, 14, 0}.
        LengthChoices = new long[] { mediumRounds / 2, mediumRounds, mediumRounds * 2, 0 };

        for (int i = 0; i < LengthChoices.Length; i++)
        {
            string text = LengthChoices[i] > 0 ? Loc.Get("host_game_ui__number_rounds", LengthChoices[i]) : Loc.Get("host_game_ui__infinite_rounds");

            SelectorButton button = ResourceCache.Inst.Create(UnixyPath.Combine("UI", "SelectorButton")).GetComponent<SelectorButton>();
            // Buttons are created in LengthChoices order, so a button's index in LengthButtons is
            // its choice's index, which OnGameLengthClicked relies on.
            button.Initialize(GameLengthAnchor, text, OnGameLengthClicked);
            button.gameObject.SetActive(true);

            LengthButtons.Add(button);
        }

        NorsavanButton = ResourceCache.Inst.Create(UnixyPath.Combine("UI", "SlideButton")).GetComponent<SlideButton>();
        NorsavanButton.Initialize(NorsavanPanel.transform, OnNorsavanClicked);
        NorsavanButton.gameObject.SetActive(true);

        Countdown = ResourceCache.Inst.Create(UnixyPath.Combine("UI", "CountdownPanel")).GetComponent<CountdownPanel>();
        Countdown.Initialize(CountdownAnchor);
        // Kept hidden until RefreshContent sees a round in progress.
        Countdown.gameObject.SetActive(false);
    }

    public override void OnSetFocus()
    {
        base.OnSetFocus();

        RefreshContent();
    }

    public override void MfControlledUpdate()
    {
        base.MfControlledUpdate();

        AttemptToInitializeVersionMonitors();

        // The monitors are still initialised on every update, but nothing is redrawn while another
        // set has focus.
        if (Manager.FocusedSet != this)
        {
            return;
        }

        if (IsCountingDown)
        {
            if (Countdown.CountdownCompleted)
            {
                // Cleared so the move is asked for once: it is applied on a later frame.
                IsCountingDown = false;

                using (Manager.AllTogether())
                {
                    this.CloseSet();

                    Manager.OpenSet<QuestionAnswerSet>(qaSet => qaSet.ClearOldAnswers());
                }
            }
        }
        else if (Player.GameInstance == null || Player.GameInstance != ShownGameInstance || CheckAndUpdateVersionMonitors())
        {
            // Also runs when there is no instance, so that RefreshContent sends the player home.
            RefreshContent();
        }
    }

    private void RefreshContent()
    {
        if (Player.GameInstance == null)
        {
            GameInstance.ReturnToHomeSet();
            return;
        }

        // Recorded before validation, so a failed validation is not retried on every frame because
        // of an instance mismatch.
        ShownGameInstance = Player.GameInstance;

        // Syncs the monitors so this refresh is not repeated on the next frame.
        CheckAndUpdateVersionMonitors();

        if (!Player.GameInstance.ValidateGameState())
        {
            return;
        }

        // The round has started: the countdown plays, then MfControlledUpdate moves to the question.
        if (Player.GameInstance.GameState == GameStates.RoundInProgress)
        {
            // OnSetFocus can call RefreshContent during the countdown, and this guard keeps it
            // from restarting the countdown.
            if (!IsCountingDown)
            {
                IsCountingDown = true;
                Countdown.gameObject.SetActive(true);
                Countdown.StartCountdown();
            }

            return;
        }

        CodeText.text = Player.GameInstance.GameKey;

        for (int i = 0; i < LengthButtons.Count; i++)
        {
            // Every button whose choice equals MaxRounds is lit. With a medium of 1, the choices
            // are {0, 1, 2, 0}, so a MaxRounds of 0 lights both the short and the no-limit button.
            LengthButtons[i].SetState(Player.GameInstance.MaxRounds == LengthChoices[i]);
        }

        // The AI player is offered only for a deck that has one.
        NorsavanPanel.SetActive(Player.GameInstance.DeckTemplateForNextRound.AskNorsavan);
        NorsavanButton.SetState(Player.GameInstance.AskNorsavanOnForNextRound);

        IList<PlayerProfileInstance> players = Player.GameInstance.GetPlayerByState(PlayerGameStates.Active);

        int index = 0;
        foreach (PlayerProfileInstance profile in players)
        {
            // Rows are reused by position, and a new one is created only when the active players
            // outnumber the existing rows.
            PlayerItem item = PlayerItems.GetOrDefault(index++);
            if (item == null)
            {
                item = ResourceCache.Inst.Create(UnixyPath.Combine("UI", "PlayerItem")).GetComponent<PlayerItem>();
                item.Initialize(PlayerAnchor);
                PlayerItems.Add(item);
            }

            item.SetPlayer(profile);
            item.Show();
        }

        // Rows left over from a larger player list are hidden rather than destroyed, so they can
        // be reused later.
        for (; index < PlayerItems.Count; index++)
        {
            PlayerItems[index].Hide();
        }

        // For example, with a minimum of 3 and 2 active players, the start button is hidden and
        // the waiting text is shown.
        bool canStart = players.Count >= Player.GameInstance.GetMinimumPlayers();
        StartButton.SetActive(canStart);
        WaitingText.gameObject.SetActive(!canStart);
    }

    public void OnGameLengthClicked(SelectorButton button)
    {
        int index = LengthButtons.IndexOf(button);

        if (Player.GameInstance == null || index < 0)
        {
            return;
        }

        Player.GameInstance.SetMaxRounds(LengthChoices[index]);
    }

    public void OnNorsavanClicked(bool isOn)
    {
        if (Player.GameInstance == null || !Player.GameInstance.DeckTemplateForNextRound.AskNorsavan)
        {
            return;
        }

        // The toggle is updated at once, so it shows the tap before the next refresh redraws it.
        NorsavanButton.SetState(isOn);
        Player.GameInstance.SetAskNorsavan(isOn);
    }

    public void OnStartClicked()
    {
        if (Player.GameInstance == null || IsCountingDown)
        {
            return;
        }

        // The player count is checked again because the start button reflects the last refresh,
        // which may be older than the current player list.
        if (Player.GameInstance.GetPlayerByState(PlayerGameStates.Active).Count < Player.GameInstance.GetMinimumPlayers())
        {
            return;
        }

        // The countdown is not started here; it starts when a refresh sees the state change to
        // RoundInProgress.
        Player.GameInstance.StartRoundOnce();
    }

    public void OnLeaveClicked()
    {
        Manager.OpenSet<WarningPopup>(set =>
        {
            set.Confirm(Loc.Get("host_game_ui__leave_game_body"), () =>
            {
                if (Player.GameInstance == null)
                {
                    GameInstance.ReturnToHomeSet();
                    return;
                }

                // Home is opened from the callback, only after EndGame has finished.
                Player.GameInstance.EndGame(false, () => GameInstance.ReturnToHomeSet());
            });
        });
    }

    public override void OnBackClicked()
    {
        // Back goes through the same confirmation popup as the leave button.
        OnLeaveClicked();
    }
}
