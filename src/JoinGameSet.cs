using System.Collections.Generic;
using Firebase;
using MfUnity.Localization;
using UnityEngine;
using UnityEngine.UI;
using Code;

/// <summary>
/// Joining a game by its code, then waiting for the host: to start the game, or to accept a player
/// who joined after it started. What is shown follows Player.GameInstance: the code entry while
/// there is none, the waiting panel once joined.
/// </summary>
public class JoinGameSet : Set
{
    public GameObject CodePanel;
    public Text CodePromptText;
    public NativeEditBox InputField;
    public SubmitButton SubmitButton;
    public Text SubmitText;
    public GameObject WaitingPanel;
    public Text WaitingText;
    public Text PlayersText;
    public RectTransform PlayerAnchor;
    public Text LeaveText;
    public RectTransform CountdownAnchor;

    private string EnteredCode = string.Empty;
    private List<PlayerItem> PlayerItems = new List<PlayerItem>();
    private CountdownPanel Countdown;
    private bool IsCountingDown;

    /// <summary>
    /// The instance last drawn, so joining a game (a new Player.GameInstance) redraws at once.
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
        return GameInstanceMonitor.SafeCheckAndUpdateVersion() ||
               PlayerProfileCacheMonitor.SafeCheckAndUpdateVersion();
    }

    protected override void Initialize()
    {
        base.Initialize();

        CodePromptText.text = Loc.Get("join_game_ui__join_code_prompt");
        SubmitText.text = Loc.Get("join_game_ui__submit");
        PlayersText.text = Loc.Get("join_game_ui__players_colon");

        if (!InputField.IsInitialized)
        {
            InputField.Initialize(EnteredCode, OnCodeValueChanged);
        }

        SubmitButton.OnClick.AddListener(OnSubmitClicked);

        Countdown = ResourceCache.Inst.Create(UnixyPath.Combine("UI", "CountdownPanel")).GetComponent<CountdownPanel>();
        Countdown.Initialize(CountdownAnchor);
        Countdown.gameObject.SetActive(false);
    }

    public void ResetInputField()
    {
        EnteredCode = string.Empty;
        InputField.SetText(string.Empty);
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
        else if (Player.GameInstance != ShownGameInstance || CheckAndUpdateVersionMonitors())
        {
            RefreshContent();
        }
    }

    private void RefreshContent()
    {
        ShownGameInstance = Player.GameInstance;

        bool joined = Player.GameInstance != null;
        CodePanel.SetActive(!joined);
        WaitingPanel.SetActive(joined);
        LeaveText.text = joined ? Loc.Get("join_game_ui__leave_game") : Loc.Get("join_game_ui__cancel_game");

        if (!joined)
        {
            return;
        }

        // Syncs the monitors so this refresh is not repeated on the next frame.
        CheckAndUpdateVersionMonitors();

        // Joining writes this player's entry without updating the local copy, so the state reads
        // None until the listener brings it. That is waited for, not taken as having left.
        PlayerGameStates myState = Player.GameInstance.GetPlayerState();
        if (myState == PlayerGameStates.None)
        {
            return;
        }

        // An ended game, or a player the host refused or removed, goes home with its message.
        if (!Player.GameInstance.ValidateGameState())
        {
            return;
        }

        if (myState == PlayerGameStates.Active)
        {
            // The round has started: the countdown plays, then MfControlledUpdate moves to the
            // question.
            if (Player.GameInstance.GameState == GameStates.RoundInProgress)
            {
                if (!IsCountingDown)
                {
                    IsCountingDown = true;
                    Countdown.gameObject.SetActive(true);
                    Countdown.StartCountdown();
                }

                return;
            }

            // Accepted between rounds: the scores, where this player readies up with the others.
            if (Player.GameInstance.GameState == GameStates.RoundEnded)
            {
                using (Manager.AllTogether())
                {
                    this.CloseSet();

                    Manager.OpenSet<ScoreSet>(scoreSet => scoreSet.ShowAnswerTimes());
                }
                return;
            }
        }

        WaitingText.text = myState == PlayerGameStates.Pending ? Loc.Get("join_game_ui__waiting_for_host_accept") : Loc.Get("join_game_ui__waiting_for_host_start");

        int index = 0;
        foreach (PlayerProfileInstance profile in Player.GameInstance.GetPlayerByState(PlayerGameStates.Active))
        {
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

        for (; index < PlayerItems.Count; index++)
        {
            PlayerItems[index].Hide();
        }
    }

    public void OnCodeValueChanged(string text)
    {
        EnteredCode = text;
    }

    /// <summary>
    /// A refused code leaves Player.GameInstance unset, so the code entry stays on screen.
    /// </summary>
    public void OnSubmitClicked()
    {
        // The options popup shows the code as "abcd ef"; the space is not part of the key.
        string code = EnteredCode.Replace(" ", string.Empty);

        if (Player.GameInstance != null || string.IsNullOrEmpty(code))
        {
            return;
        }

        GameInstance.JoinPublicGame(code);
    }

    public void OnLeaveClicked()
    {
        if (Player.GameInstance == null)
        {
            CloseSet();
        }
        else
        {
            Player.GameInstance.OnLeaveGameClicked();
        }
    }

    public override void OnBackClicked()
    {
        OnLeaveClicked();
    }
}
