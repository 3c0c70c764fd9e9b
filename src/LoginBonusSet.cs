using MfUnity.Localization;
using UnityEngine.UI;
using Code;

/// <summary>
/// The daily bonus: shows the coins the normal login bonus gives and collects them. The set closes
/// once the collection reaches the player's data, so home redraws its banner when it regains focus.
/// </summary>
public class LoginBonusSet : Set
{
    public Text TitleText;
    public Text BodyText;
    public Text AmountText;
    public Text CollectText;

    private bool IsCollecting;

    protected override void Initialize()
    {
        base.Initialize();

        TitleText.text = Loc.Get("login_bonus_ui__get_free_coins");
        BodyText.text = Loc.Get("login_bonus_ui__play_every_day_prompt");
        AmountText.text = Loc.Format(GameData.LootData.GetLootList("normal_login_bonus")[0].Amount);
        CollectText.text = Loc.Get("login_bonus_ui__collect");
    }

    public override void MfControlledUpdate()
    {
        base.MfControlledUpdate();

        if (IsCollecting && !Player.PlayerPrivateInstance.CanCollectLoginBonus())
        {
            CloseSet();
        }
    }

    public void OnCollectClicked()
    {
        // Sent once; a failure shows the server error popup.
        if (IsCollecting)
        {
            return;
        }

        IsCollecting = true;
        Player.PlayerPrivateInstance.CollectNormalLoginBonus();
    }

    public override void OnBackClicked()
    {
        CloseSet();
    }
}
