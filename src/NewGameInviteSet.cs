/*
 * Asks the player whether to join the host's next game. Initialize captures the host name, whether
 * the current game still has uncollected end-game coins, and the coin balance, and shows the coin
 * block only when coins are waiting. Yes collects those coins first, plays the collect animation
 * and joins when it ends. Joining closes this set and goes to HomeSet with JoinGameSet on top.
 * Both buttons are ignored while the collect animation is playing.
 */
using Code.UI;
using Firebase;
using Firebase.Tools;
using MfCommon.Diagnostics;
using MfUnity;
using MfUnity.Localization;
using MfUnity.UI.Set;
using UnityEngine;
using UnityEngine.UI;
using Code;

public class NewGameInviteSet : Set
{
    #region Members

    [Header("Set Components")]
    public Text NewGameText;
    public GameObject CoinsGO;
    public Text CoinsText;
    public UIAnim CoinsOnCollectAnim;

    /// <summary>
    /// Stays empty when the next game instance fails validation, so the prompt is formatted with an
    /// empty host name.
    /// </summary>
    private string HostName = string.Empty;
    private VersionTrackerMonitor PrivateProfileMonitor;
    private bool HasUncollectedEndGameCoins;
    /// <summary>
    /// Captured once in Initialize and not refreshed afterwards; OnReceivedEndGameCoins adds to
    /// this snapshot.
    /// </summary>
    private long CoinAmount;

    #endregion Members

    #region Methods

    protected override void Initialize()
    {
        base.Initialize();

        if (NextGameInstance.ValidateInstance(Player.NextGameInstance))
        {
            HostName = PlayerProfileCache.Inst.GetPlayerNameById(Player.NextGameInstance.HostId);
        }

        HasUncollectedEndGameCoins = (Player.GameInstance != null && !Player.GameInstance.HasCollectedCoins);
        if (Player.PlayerPrivateInstance != null)
        {
            CoinAmount = Player.PlayerPrivateInstance.Coins;
        }

        CoinsGO.SetActive(HasUncollectedEndGameCoins);

        RefreshUI();
    }

    private void RefreshUI()
    {
        NewGameText.text = Loc.Get("popup_ui__new_game_prompt_body", HostName);

        if (Player.PlayerPrivateInstance != null)
        {
            CoinsText.text = Loc.Format(CoinAmount);
        }
        else
        {
            Assert.Never("Attempted to coin amount with invalid PlayerPrivateInstance");
        }
    }

    private void JoinNextGame()
    {
        GameInstance.JoinNextGame(() =>
        {
            CloseSet();
            using (App.Inst.SetManager.AllTogether())
            {
                App.Inst.SetManager.GoToSet<HomeSet>();
                App.Inst.SetManager.OpenSet<JoinGameSet>();
            }
        }, null);
    }

    public void OnYesClicked()
    {
        if (CoinsOnCollectAnim.IsPlaying)
            return;

        if (Player.GameInstance != null && HasUncollectedEndGameCoins)
        {
            // The second callback joins straight away without the coin animation.
            Player.GameInstance.CollectEndGameCoins(coinsCollected => OnReceivedEndGameCoins(coinsCollected, JoinNextGame), () =>
            {
                JoinNextGame();
            });
        }
        else
        {
            JoinNextGame();
        }
    }

    public void OnNoClicked()
    {
        if (CoinsOnCollectAnim.IsPlaying)
            return;

        OnBackClicked();
    }

    private void OnReceivedEndGameCoins(long coinAmount, System.Action onAnimationEnd)
    {
        CoinsOnCollectAnim.Animate(onAnimationEnd);
        // The displayed total is the snapshot plus the amount collected; for example, 120 plus 30
        // shows 150.
        CoinsText.text = Loc.Format(CoinAmount + coinAmount);
    }

    #endregion Methods
}
