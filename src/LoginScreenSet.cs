/*
 * Runs the startup login as a state machine that moves one step per frame. Each MfControlledUpdate
 * call advances CurrentStep through GDPR consent, waiting for the REST connection, fetching
 * settings, starting the web services, syncing static data with a minimum-version check, syncing
 * the private player record, and looking up the joined game. Steps that start asynchronous work
 * first switch to WaitForCallback, so later frames do nothing until a success callback names the
 * next step. Error callbacks and the static network error handlers registered in SelectServer call
 * FailAndShowPopup, whose OK button usually calls InitLoginProcess to restart from Init. Once the
 * joined game is resolved, the screen closes; on first load it also opens HomeSet and replays the
 * action chosen by GetActionToRestoreGameInstance.
 */
using System;
using Code.Game.Networking;
using Code.UI;
using Core.Analytics;
using Core.Logging;
using Core.Native;
using Firebase;
using MfCommon.Diagnostics;
using MfCommon.Util;
using MfUnity.Extensions;
using MfUnity.Localization;
using MfUnity.ThirdParty.Fabric;
using MfUnity.UI.Set;
using MfUnity.Util;
using UnityEngine;
using UnityEngine.UI;
using Code;

public class LoginScreenSet : Set
{
    #region Members

    /// <summary>
    /// Read when the joined game comes back, to choose between the restore path and simply
    /// attaching the game. CloseLoginScreen resets it to false, so any later login takes the plain
    /// path.
    /// </summary>
    public static bool FirstLoad;

    /// <summary>
    /// Only OnAuthError requests this address, to tell a missing connection apart from a
    /// server-side auth failure.
    /// </summary>
    private const string kPublicInternetUrl = "https://www.google.com";

    public RectTransform LogoAnchor;
    public RectTransform DotsAnchor;
    public Text LoadingText;
    public Text BuildInfoText;
    public GameObject GDPR;
    public GameObject LoadingPanel;
    public UIAnim GDPROff;

    /// <summary>
    /// Invoked and then cleared in CloseLoginScreen, so a subscribed handler fires at most once per
    /// close.
    /// </summary>
    public Action OnLoginScreenComplete;

    /// <summary>
    /// Static, so a logo set opened by one login screen is still known to later ones; ShowLoginLogo
    /// closes it before opening a new one.
    /// </summary>
    private static LoginLogoSet LoginLogo;
    /// <summary>
    /// Holds the warning popup while it is open, so FailAndShowPopup never stacks a second one; the
    /// popup's OK handler sets it back to null.
    /// </summary>
    private WarningPopup LoginFailedPopup;

    private DataStep _CurrentStep = DataStep.Init;

    /// <summary>
    /// Static, so StartGDPRFlow shows the consent panel at most once per run of the app, even when
    /// login restarts.
    /// </summary>
    private static bool GDPRFlowShouldShow = true;

    #endregion Members

    #region Methods

    /// <summary>
    /// Restarts the flow on an existing login screen, or opens a new one. If a LoginScreenSet is
    /// already queued, it does nothing and leaves that screen's Initialize to start the flow.
    /// </summary>
    public static void CreateAndInitLoginProcess()
    {
        LoginScreenSet loginScreen = App.Inst.SetManager.GetSetByTypeTopmost<LoginScreenSet>(false);
        if (loginScreen)
        {
            loginScreen.InitLoginProcess();
        }
        else if (!App.Inst.SetManager.IsSetQueued<LoginScreenSet>())
        {
            App.Inst.SetManager.OpenImmediate<LoginScreenSet>(null);
        }
    }

    public override bool UseSoftClose()
    {
        return false;
    }

    /// <summary>
    /// Everything runs inside one AllTogether block, so a set opened by onClose, such as HomeSet,
    /// is grouped with this close. The order is: mark REST ready for gameplay, close, fire the
    /// stored completion handler, then fire onClose.
    /// </summary>
    public void CloseLoginScreen(Action onClose = null)
    {
        using (Manager.AllTogether())
        {
            RESTWrapper.SetInitializedForGameplay(true);
            CloseSet();
            OnLoginScreenComplete.SafeInvoke();
            OnLoginScreenComplete = null;
            onClose.SafeInvoke();
            FirstLoad = false;
        }
    }

    /// <summary>
    /// Calls to this method are removed by the compiler unless the NOT_ANDROID symbol is defined.
    /// It clears the static logo reference so ShowLoginLogo will not try to close a set that is
    /// already finished.
    /// </summary>
    [System.Diagnostics.Conditional("NOT_ANDROID")]
    public void LoginLogoCompleted()
    {
        LoginLogo = null;
    }

    public override void OnBackClicked()
    {
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void OnSetFocus()
    {
        SetRandomLoadingText();
    }

    public override void OnSetFocusOut()
    {
    }

    public void ReEnterFocus()
    {
    }

    public override void MfControlledUpdate()
    {
        base.MfControlledUpdate();

        // One state-machine step per frame; the machine sits idle in WaitForCallback, Failed and
        // Completed.
        UpdateDataLogin();
    }

    protected override void Initialize()
    {
        base.Initialize();

        // Resetting comes first so the step is Init before RESTWrapper is initialized below. The
        // first update then moves on to GDPRConsent.
        InitLoginProcess();

        GameObject logo = ResourceCache.Inst.Create(UnixyPath.Combine("UI", "TitleLogo"));
        logo.transform.SetParent(LogoAnchor, false);
        logo.SetActive(true);

        GameObject dots = ResourceCache.Inst.Create(UnixyPath.Combine("UI", "AnimatedDots"));
        dots.transform.SetParent(DotsAnchor, false);
        dots.SetActive(true);

        SelectServer(Game.Settings.Credentials.FirebaseDBUrl, Game.Settings.Credentials.FirebaseAPIKey, Game.Settings.Credentials.MfWebServiceUrl);
    }

    /// <summary>
    /// Asserts that all three values are non-null. It hands the Firebase URL and key, the saved
    /// device id and both static error handlers to RESTWrapper.
    /// </summary>
    public void SelectServer(string selectedUrl, string urlApiKey, string webServiceUrl)
    {
        Assert.IsNotNull(selectedUrl, "Firebase url cannot be null");
        Assert.IsNotNull(urlApiKey, "Firebase api key cannot be null");
        Assert.IsNotNull(webServiceUrl, "Web service url cannot be null");

        RESTWrapper.Initialize(urlApiKey, selectedUrl, DeviceBridge.GetSavedUdid(), OnAuthError, OnUnhandledNetworkError);
    }

    /// <summary>
    /// Does nothing more if a ServerErrorPopup is already open or queued. With a login screen, it
    /// sets Failed so the update loop stops, then probes a public address: on success it restarts
    /// at once; otherwise it shows a no-connection popup whose OK restarts. Without a login screen,
    /// it opens one or restarts the queued flow.
    /// </summary>
    private static void OnAuthError(NetworkError error)
    {
        error.Consume();

        if (App.Inst.SetManager.IsSetOnStackOrQueued<ServerErrorPopup>())
            return;

        LoginScreenSet loginScreen = App.Inst.SetManager.GetSetByTypeTopmost<LoginScreenSet>(false);
        if (loginScreen)
        {
            loginScreen.CurrentStep = DataStep.Failed;

            // Check whether there is an internet connection at all before retrying
            CoroutineRunner.WwwGet(kPublicInternetUrl, resultWWW =>
            {
                if (string.IsNullOrEmpty(resultWWW.error))
                {
                    loginScreen.InitLoginProcess();
                }
                else
                {
                    loginScreen.FailAndShowPopup(Loc.Get("error_messages__no_net_connection"), loginScreen.InitLoginProcess);
                }
            });
        }
        else
        {
            CreateAndInitLoginProcess();
        }
    }

    /// <summary>
    /// With a login screen, it shows the error body text and restarts on OK. Otherwise it shows a
    /// ServerErrorPopup, unless one is already open or queued.
    /// </summary>
    private static void OnUnhandledNetworkError(NetworkError error)
    {
        error.Consume();

        LoginScreenSet loginScreen = App.Inst.SetManager.GetSetByTypeTopmost<LoginScreenSet>(false);
        if (loginScreen)
        {
            loginScreen.FailAndShowPopup(error.BodyMessage, loginScreen.InitLoginProcess);
        }
        else if (!App.Inst.SetManager.IsSetOnStackOrQueued<ServerErrorPopup>())
        {
            ServerErrorPopup.Create(error);
        }
    }

    private DataStep CurrentStep
    {
        get { return _CurrentStep; }
        // Writes only when the value changes; readers see the same result as a plain assignment.
        set
        {
            if (value != _CurrentStep)
            {
                _CurrentStep = value;
            }
        }
    }

    /// <summary>
    /// Also compiled only under NOT_ANDROID. It closes any earlier logo set, opens a fresh one and
    /// links it back to this screen.
    /// </summary>
    [System.Diagnostics.Conditional("NOT_ANDROID")]
    private void ShowLoginLogo()
    {
        if (LoginLogo != null)
        {
            App.Inst.SetManager.CloseSet(LoginLogo);
        }

        LoginLogo = App.Inst.SetManager.OpenImmediate<LoginLogoSet>(null);
        if (LoginLogo)
        {
            LoginLogo.LoginSet = this;
        }
    }

    /// <summary>
    /// Clears static data, marks REST as disconnected and not ready for gameplay, and returns to
    /// Init. AuthenticateFirebase will then wait until the state reads Connected again.
    /// </summary>
    public void InitLoginProcess()
    {
        GameData.StaticData.Reset();
        RESTWrapper.State = RESTWrapper.ConnectionStates.Disconnected;
        RESTWrapper.SetInitializedForGameplay(false);
        CurrentStep = DataStep.Init;
    }

    /// <summary>
    /// Failed has no case in UpdateDataLogin, so all step work stops until the callback restarts
    /// it. If a popup is already open, a second failure keeps the first popup's text and callback.
    /// </summary>
    private void FailAndShowPopup(Localized bodyText, Action onOkCallback)
    {
        CurrentStep = DataStep.Failed;

        if (!LoginFailedPopup)
        {
            LoginFailedPopup = Manager.OpenImmediate<WarningPopup>(set =>
            {
                set.Ok(bodyText, () =>
                {
                    onOkCallback.SafeInvoke();
                    LoginFailedPopup = null;
                }, null);
            });
        }
    }

    private void SetRandomLoadingText()
    {
        // The int overload of Range excludes its maximum, so the index is 1 to 4, giving keys
        // login_ui__random_loading_1 through _4.
        int textIndex = UnityEngine.Random.Range(1, 5);
        LoadingText.text = Loc.Get("login_ui__random_loading_" + textIndex);
    }

    private void UpdateDataLogin()
    {
        // Checked every frame before the switch. Once it fires, the step is Failed, so the check
        // cannot fire again until a restart.
        if (CurrentStep != DataStep.Failed && App.IsOutOfSpace)
        {
            FailAndShowPopup(Loc.Get("login_ui__insufficient_space", App.DiskAdditionalSpaceRequired), InitLoginProcess);
        }

        switch (CurrentStep)
        {
            case DataStep.Init:
                CurrentStep = DataStep.GDPRConsent;
                break;

            // Waits until the GDPR client is logged in. The flow moves on only after accepted
            // consents arrive, swapping the consent panel for the loading panel. If consent is out
            // of date, it waits for the show animation to finish and then opens the consent panel.
            case DataStep.GDPRConsent:
                if (GDPRManager.IsClientLoggedIn)
                {
                    if (GDPRManager.ReceivedClientAcceptedConsents)
                    {
                        CurrentStep = DataStep.AuthenticateFirebase;
                        GDPR.SetActive(false);
                        LoadingPanel.SetActive(true);
                    }
                    else if (!GDPRManager.IsConsentUpToDate)
                    {
                        if (OnShowAnim.IsPlaying)
                            break;

                        StartGDPRFlow();
                    }
                }
                break;

            case DataStep.AuthenticateFirebase:
                // Polled each frame until RESTWrapper reports Connected.
                if (RESTWrapper.State == RESTWrapper.ConnectionStates.Connected)
                {
                    CurrentStep = DataStep.GetStaticDataVersion;
                }
                break;

            case DataStep.GetStaticDataVersion:
                // WaitForCallback is set before the request, so frames that pass while waiting do
                // not send it again. The Settings root object is created and listened to only
                // once.
                CurrentStep = DataStep.WaitForCallback;

                if (Player.SettingsInstance == null)
                {
                    Player.SettingsInstance = CoreFirebaseObject.CreateRootObject<SettingsInstance>("Settings", "Settings");
                    Player.SettingsInstance.AddListener();
                }

                Player.SettingsInstance.RefreshDataFromServer("Get_Settings", () =>
                {
                    CurrentStep = DataStep.GetPlayerId;
                }, error =>
                {
                    error.Consume();
                    FailAndShowPopup(Loc.Get("error_messages__static_data_failed"), InitLoginProcess);
                });
                break;

            case DataStep.GetPlayerId:
                // Uses the web service URL from settings; success moves on to static data sync,
                // and failure shows a popup that restarts.
                CurrentStep = DataStep.WaitForCallback;

                string webServiceUrl = Game.Settings.Credentials.MfWebServiceUrl;
                MfWebServices.Initialize(webServiceUrl, () =>
                {
                    CurrentStep = DataStep.SyncingStaticData;
                }, error =>
                {
                    error.Consume();
                    FailAndShowPopup(Loc.Get("error_messages__player_data_failed"), InitLoginProcess);
                });
                break;

            case DataStep.SyncingStaticData:
                StaticData staticData = GameData.StaticData;
                // Starts the sync only when it is neither running nor finished, then polls until
                // both static and game data report synced.
                if (!staticData.SyncInProgress && !staticData.IsSynced)
                {
                    staticData.Sync();
                }

                if (staticData.IsSynced && GameData.IsSynced)
                {
                    string minClientVersion = GameData.GamePropertyData.MinClientVersion;
                    // An empty minimum version skips the check. Otherwise the bundle version must
                    // compare at or above the minimum. A lower result opens a forced-update popup
                    // whose OK opens the store URL without restarting, so login stays Failed.
                    if (string.IsNullOrEmpty(minClientVersion) || BundleVersionUtil.CompareBundleVersions(Game.Settings.AppSettings.BundleVersion, minClientVersion) >= 0)
                    {
                        CurrentStep = DataStep.SyncingAppStore;
                    }
                    else
                    {
                        Localized updateText = Loc.Get("error_messages__forced_update_android");
                        FailAndShowPopup(updateText, () =>
                        {
                            Application.OpenURL(GameData.GamePropertyData.AppStoreUrl);
                        });
                    }
                }
                break;

            case DataStep.SyncingAppStore:
                // Passes straight through to the player sync.
                CurrentStep = DataStep.SyncPlayerState;
                break;

            case DataStep.SyncPlayerState:
                CurrentStep = DataStep.WaitForCallback;

                if (Player.PlayerPrivateInstance == null)
                {
                    Player.PlayerPrivateInstance = CoreFirebaseObject.CreateRootObject<PlayerPrivateInstance>(PlayerPrivateInstance.GetPathFromPlayerID(Player.PlayerID), Player.PlayerID);
                    Player.PlayerPrivateInstance.AddListener();
                }

                // On success the step moves on first, then onboarding, login analytics, the
                // crash-report user name and the session count are updated from the synced player.
                Player.PlayerPrivateInstance.Sync(() =>
                {
                    string operatingSystem = SystemInfo.operatingSystem;
                    CurrentStep = DataStep.SyncJoinedGameInstance;
                    Player.Onboarding.Initialize();
                    PsychAnalytics.TrackPlayerLoginNew(operatingSystem);
                    MfCrashlyticsGlue.setUserName(Player.Profile.Name);
                    Player.PlayerPrivateInstance.IncrementSessionCount();
                }, error =>
                {
                    error.Consume();
                    FailAndShowPopup(Loc.Get("error_messages__player_data_failed"), InitLoginProcess);
                });
                break;

            case DataStep.SyncJoinedGameInstance:
                CurrentStep = DataStep.WaitForCallback;

                GameInstance.GetFromJoinedGame(newGameInst =>
                {
                    // On first load, a restorable game is attached and listened to. A game that
                    // cannot be restored is either left (when another player hosts it) or ended
                    // (when this player is the host). HomeSet opens after closing, and then the
                    // restore action runs.
                    if (FirstLoad)
                    {
                        Action actionToRestore = GetActionToRestoreGameInstance(newGameInst);
                        if (actionToRestore != null)
                        {
                            Player.GameInstance = newGameInst;
                            Player.GameInstance.AddListener();
                            NextGameInstance.UpdateNextGameInstance(true);
                        }
                        else if (newGameInst != null)
                        {
                            if (newGameInst.HostId != Player.PlayerID)
                            {
                                Player.PlayerPrivateInstance.ClearJoinedGame(null, null);
                            }
                            else
                            {
                                newGameInst.EndGame(false, null, null);
                            }
                        }

                        CloseLoginScreen(() =>
                        {
                            Manager.OpenSet<HomeSet>(null);
                            actionToRestore.SafeInvoke();
                        });
                    }
                    else
                    {
                        // On a later login, any joined game, null included, is attached without
                        // restoring a screen.
                        Player.GameInstance = newGameInst;
                        if (Player.GameInstance != null)
                        {
                            Player.GameInstance.AddListener();
                            NextGameInstance.UpdateNextGameInstance(true);
                        }

                        CloseLoginScreen(null);
                    }

                    // Set after CloseLoginScreen has already run inside this callback.
                    CurrentStep = DataStep.Completed;
                }, error =>
                {
                    error.Consume();
                    FailAndShowPopup(Loc.Get("error_messages__sync_game_failed"), InitLoginProcess);
                });
                break;
        }
    }

    /// <summary>
    /// Returns null when there is no game, when it has timed out, ended or has state None, when the
    /// player is not listed, or when the player is None, KickedOut or Quit. Otherwise it maps the
    /// game state and player state to a screen. For example, a Pending player in RoundInProgress
    /// gets JoinGameSet with a cleared input field. Unknown combinations assert and return null.
    /// </summary>
    public Action GetActionToRestoreGameInstance(GameInstance gameInst)
    {
        PlayerGameStates playerState = PlayerGameStates.None;

        if (gameInst != null && gameInst.IsTimedOut())
            return null;

        if (gameInst == null
            || gameInst.GameState == GameStates.GameEnded
            || gameInst.GameState == GameStates.None
            || !gameInst.PlayersFirebase.ContainsKey(Player.PlayerID))
            return null;

        // The ContainsKey check above guarantees this key exists; the stored value is mapped
        // through PlayerGameStatesMap to the enum.
        playerState = GameInstance.PlayerGameStatesMap[gameInst.PlayersFirebase[Player.PlayerID]];
        if (playerState == PlayerGameStates.None || playerState == PlayerGameStates.KickedOut || playerState == PlayerGameStates.Quit)
            return null;

        switch (gameInst.GameState)
        {
            case GameStates.NotStarted:
                // In a game that has not started, the host returns to the hosting screen and every
                // other player returns to the join screen.
                if (gameInst.HostId == Player.PlayerID)
                {
                    return () => Manager.OpenSet<HostGameSet>(null);
                }
                return () => Manager.OpenSet<JoinGameSet>(set => set.ResetInputField());

            case GameStates.RoundInProgress:
                switch (playerState)
                {
                    case PlayerGameStates.Active:
                        return () => Manager.OpenSet<QuestionAnswerSet>(set => set.ClearOldAnswers());
                    case PlayerGameStates.Pending:
                        return () => Manager.OpenSet<JoinGameSet>(set => set.ResetInputField());
                    default:
                        Assert.Never(LC.Game, "Unknown PlayerGameStates when trying to recover game. PlayerGameStates: {0}", playerState);
                        return null;
                }

            case GameStates.RoundEnded:
                switch (playerState)
                {
                    case PlayerGameStates.Active:
                        return () => Manager.OpenSet<ScoreSet>(set => set.ShowAnswerTimes());
                    case PlayerGameStates.Pending:
                        return () => Manager.OpenSet<JoinGameSet>(set => set.ResetInputField());
                    default:
                        Assert.Never(LC.Game, "Unknown PlayerGameStates when trying to recover game. PlayerGameStates: {0}", playerState);
                        return null;
                }

            default:
                Assert.Never(LC.Game, "Unknown GameState when trying to recover game. GameState: {0}", gameInst.GameState);
                return null;
        }
    }

    /// <summary>
    /// Records account info with false and swaps the consent panel for the loading panel. The
    /// GDPRConsent step still waits for accepted consents before moving on.
    /// </summary>
    public void OnContinueClicked()
    {
        GDPRManager.SetAccountInfo(false);
        GDPR.SetActive(false);
        LoadingPanel.SetActive(true);
    }

    public void OnOptionalConsentClicked()
    {
        Manager.OpenSet<GDPROptionalConsent>();
    }

    public void OnToSClicked()
    {
        Application.OpenURL("http://www.studio.example/privacy/terms.html");
    }

    public void OnPrivacyPolicyClicked()
    {
        Application.OpenURL("https://policies.studio.example/privacy");
    }

    private void StartGDPRFlow()
    {
        // The static flag makes the panel appear at most once per run, even though the GDPRConsent
        // step calls this every frame.
        if (GDPRFlowShouldShow)
        {
            GDPR.SetActive(true);
            LoadingPanel.SetActive(false);
            GDPRFlowShouldShow = false;
        }
    }

    #endregion Methods

    /// <summary>
    /// Values run from 100 to 112. WaitForCallback, Failed and Completed make UpdateDataLogin do
    /// nothing. Only the async callbacks, the error paths and InitLoginProcess move the machine out
    /// of them.
    /// </summary>
    private enum DataStep
    {
        [DBString("Init")]
        Init = 100,
        [DBString("GDPRConsent")]
        GDPRConsent = 101,
        [DBString("AuthenticateFirebase")]
        AuthenticateFirebase = 102,
        [DBString("GetStaticDataVersion")]
        GetStaticDataVersion = 103,
        [DBString("GetPlayerId")]
        GetPlayerId = 104,
        [DBString("SyncingStaticData")]
        SyncingStaticData = 105,
        [DBString("SyncingAppStore")]
        SyncingAppStore = 106,
        [DBString("SyncPlayerState")]
        SyncPlayerState = 107,
        [DBString("SyncJoinedGameInstance")]
        SyncJoinedGameInstance = 108,
        [DBString("ReadyToEnterGame")]
        ReadyToEnterGame = 109,
        [DBString("Completed")]
        Completed = 110,
        [DBString("WaitForCallback")]
        WaitForCallback = 111,
        [DBString("Failed")]
        Failed = 112,
    }
}
