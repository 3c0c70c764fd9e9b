/*
 * Mirrors a player's private server record as a tree of Firebase-backed child values and offers
 * the actions that change it: syncing, redeeming login and video bonuses, buying decks with coins
 * or real money, setting the joined game and onboarding state, counting sessions and granting
 * loot. The child fields are null until SetupChildren creates them, and the read-only properties
 * only return the values last loaded into those children. Writes either go through MfWebServices
 * and IAPManager calls, or build a dummy copy of a value, fill in the new data and hand it with
 * the live child to RESTWrapper. Many actions show a LoadingPopup that both their success and
 * error callbacks close.
 */
using Code.Game.Networking;
using Core.Analytics;
using Core.Logging;
using Firebase;
using MfCommon.Diagnostics;
using MfUnity.Extensions;
using MfUnity.Localization;
using System;
using System.Collections.Generic;
using UnityEngine;
using Code;

public class PlayerPrivateInstance : FirebaseClassObject
{
    /// <summary>
    /// Passed to Profile in SetupChildren as its picture set name; PlayerProfileCache gives other
    /// players' profiles a different constant.
    /// </summary>
    private const string kFakeSetForPlayersOwnPicture = "[players_own_player_picture_fake_set]";

    public FirebaseSingleValueDictionary<bool> OwnedDecks;
    public PlayerProfileInstance Profile;
    public RateAppStatsInstance RateAppStats;
    public PlayerHistoryInstance History;
    public FirebaseSingleValue<string> JoinedGameFirebase;
    public FirebaseSingleValue<long> CoinsFirebase;
    public FirebaseSingleValue<long> CreatedTimeFirebase;
    public FirebaseSingleValue<long> BonusCollectedTimeFirebase;
    public FirebaseSingleValue<bool> RemoveAdsFirebase;
    public FirebaseSingleValue<string> OnboardingCompletedFireBase;
    public FirebaseSingleValue<string> DeviceIdFirebase;
    public FirebaseSingleValue<bool> IsSpenderFirebase;
    public FirebaseSingleValue<long> IAPAmountSpentFirebase;
    public FirebaseSingleValue<long> IAPCountFirebase;
    public FirebaseSingleValue<long> EndGameCoinAmountFirebase;
    public FirebaseSingleValue<long> SessionCountFirebase;
    public FirebaseSingleValue<bool> OldPlayerBonusCollectedFirebase;

    public PlayerPrivateInstance(bool isDummyObject, string pathWithName, string objectName) : base(isDummyObject, pathWithName, objectName) { }
    
    /// <summary>
    /// Each property reads the Value of its child, so it throws until SetupChildren has created
    /// that field.
    /// </summary>
    public string JoinedGame { get { return JoinedGameFirebase.Value; } }
    public long Coins { get { return CoinsFirebase.Value; } }
    public long CreatedTime { get { return CreatedTimeFirebase.Value; } }
    public long BonusCollectedTime { get { return BonusCollectedTimeFirebase.Value; } }
    public bool RemoveAds { get { return RemoveAdsFirebase.Value; } }
    public string OnboardingCompleted { get { return OnboardingCompletedFireBase.Value; } }
    public string DeviceId { get { return DeviceIdFirebase.Value; } }
    public bool IsSpender { get { return IsSpenderFirebase.Value; } }
    public long IAPAmountSpent { get { return IAPAmountSpentFirebase.Value; } }
    public long IAPCount { get { return IAPCountFirebase.Value; } }
    public long EndGameCoinAmount { get { return EndGameCoinAmountFirebase.Value; } }
    public long SessionCount { get { return SessionCountFirebase.Value; } }
    public bool OldPlayerBonusCollected { get { return OldPlayerBonusCollectedFirebase.Value; } }

    /// <summary>
    /// Combines "Users" and the id into one path with RESTWrapper.CombinePath, giving the node
    /// under which a player's record is stored.
    /// </summary>
    public static string GetPathFromPlayerID(string playerId)
    {
        return RESTWrapper.CombinePath(new string[] { "Users", playerId });
    }

    /// <summary>
    /// Each child is bound by its key string, so changing a key changes which server field is read
    /// and written.
    /// </summary>
    public override void SetupChildren()
    {
        OwnedDecks = CreateChildObject<FirebaseSingleValueDictionary<bool>>("OwnedDecks");
        Profile = CreateChildObject<PlayerProfileInstance>("Profile");
        RateAppStats = CreateChildObject<RateAppStatsInstance>("RateAppStats");
        History = CreateChildObject<PlayerHistoryInstance>("History");
        JoinedGameFirebase = CreateChildObject<FirebaseSingleValue<string>>("JoinedGame");
        CoinsFirebase = CreateChildObject<FirebaseSingleValue<long>>("Coins");
        CreatedTimeFirebase = CreateChildObject<FirebaseSingleValue<long>>("CreatedTime");
        BonusCollectedTimeFirebase = CreateChildObject<FirebaseSingleValue<long>>("BonusCollectedTime");
        RemoveAdsFirebase = CreateChildObject<FirebaseSingleValue<bool>>("RemoveAds");
        OnboardingCompletedFireBase = CreateChildObject<FirebaseSingleValue<string>>("OnboardingCompleted");
        DeviceIdFirebase = CreateChildObject<FirebaseSingleValue<string>>("DeviceId");
        IsSpenderFirebase = CreateChildObject<FirebaseSingleValue<bool>>("IsSpender");
        IAPAmountSpentFirebase = CreateChildObject<FirebaseSingleValue<long>>("IAPAmountSpent");
        IAPCountFirebase = CreateChildObject<FirebaseSingleValue<long>>("IAPCount");
        EndGameCoinAmountFirebase = CreateChildObject<FirebaseSingleValue<long>>("EndGameCoinAmount");
        SessionCountFirebase = CreateChildObject<FirebaseSingleValue<long>>("SessionCount");
        OldPlayerBonusCollectedFirebase = CreateChildObject<FirebaseSingleValue<bool>>("OldPlayerBonusCollected");
        // Must follow the creation of Profile above, since it calls into that child.
        Profile.SetFakeSetNameForPicture(PlayerPrivateInstance.kFakeSetForPlayersOwnPicture);
    }

    public override void OnListenerError(NetworkError error)
    {
        base.OnListenerError(error);
        MfLog.Error(LC.Game.Networking, "PlayerPrivateInstance Listener error: {0}", error.Info);
        // After the base handling and logging, the error's user-facing text is replaced with the
        // general localized message.
        error.BodyMessage = Loc.Get("general_error");
    }

    public void Sync(Action onSuccess, Action<NetworkError> onError)
    {
        RefreshDataFromServer("Sync", () => onSuccess.SafeInvoke(), error => onError.SafeInvoke(error));
    }

    /// <summary>
    /// Two rules must both pass: the account must be older than one day, and the synced clock must
    /// be past the next reset time after the last collection.
    /// </summary>
    public bool CanCollectLoginBonus()
    {
        // CreatedTime is in seconds since MfApp.Epoch; with CreatedTime 1000 the bonus stays
        // closed until the synced clock passes 1000 + 86400 = 87400 seconds.
        long oneDayLater = CreatedTime + 24 * 60 * 60;
        if((MfWebServices.SynchedTime() - MfApp.Epoch).TotalSeconds <= oneDayLater) { return false; }

        DateTime bonusCollectedTime = MfApp.Epoch.AddSeconds(BonusCollectedTime);
        // Reset time is the configured time of day on the date of the last collection; with reset
        // at 05:00, a collection at 03:00 gives 05:00 that same day.
        DateTime resetTime = bonusCollectedTime.Date.Add(GameData.GamePropertyData.LoginBonusResetTime);
        // A collection after the reset time, such as 10:00 with reset at 05:00, moves the reset to
        // 05:00 the next day.
        if(resetTime < bonusCollectedTime) {
            resetTime = resetTime.AddDays(1);
        }
        return MfWebServices.SynchedTime() > resetTime;
    }

    public void CollectNormalLoginBonus()
    {
        // The guard asserts and returns without calling the server when the rules in
        // CanCollectLoginBonus fail.
        if(!CanCollectLoginBonus())
        {
            Assert.Never(LC.Game.Networking, "Tried to collect normal login bonus when login bonus are not available");
            return;
        }
        LoadingPopup loadingPopup = null;
        // The popup is only created inside the first callback, so the later callbacks test it
        // before closing.
        MfWebServices.RedeemBonus(BonusTypes.LoginBonus, () => { loadingPopup = LoadingPopup.Create(); }, () => {
		if(loadingPopup) loadingPopup.Close();
		// Reads entry 0 of the loot list, so "normal_login_bonus" must hold at least one entry.
		PsychAnalytics.TrackLoginCoinsCollectedNew( GameData.LootData.GetLootList("normal_login_bonus")[0].Amount.ToString() , "false"); }, 
                                       error => { if(loadingPopup) loadingPopup.Close(); error.BodyMessage = Loc.Get("error_messages__login_bonus_collection_failure"); });
    }
    
    /// <summary>
    /// Same flow as the normal bonus with the video bonus type and loot list, but without the
    /// CanCollectLoginBonus check.
    /// </summary>
    public void CollectVideoLoginBonus()
    {
        LoadingPopup loadingPopup = null;
        MfWebServices.RedeemBonus(BonusTypes.VideoBonus, () => { loadingPopup = LoadingPopup.Create(); }, () => {
		if(loadingPopup) loadingPopup.Close(); 
		PsychAnalytics.TrackLoginCoinsCollectedNew( GameData.LootData.GetLootList("video_login_bonus")[0].Amount.ToString() , "false"); }, 
                                  error => { if(loadingPopup) loadingPopup.Close(); error.BodyMessage = Loc.Get("error_messages__login_video_bonus_collectionfailure"); });
    }

    public void BuyDeckWithCoins(DeckTemplate deck)
    {
        // Refuses only when the deck is not free and costs more than the coins held; cost 500 with
        // 300 coins opens the warning, unless IsFree.
        if(deck.Cost > Player.PlayerPrivateInstance.Coins && !deck.IsFree)
        {
            App.Inst.SetManager.OpenSet<WarningPopup>(set => {
                set.Ok(Loc.Get("error_messages__not_enough_coins"));
            });
            return;
        }

        // The popup is shown before the request and closed in both callbacks; analytics are
        // tracked only on success.
        LoadingPopup loadingPopup = LoadingPopup.Create();
        MfWebServices.BuyDeckWithCoins(deck.RowName, () => { 
		PsychAnalytics.TrackPurchaseDeckWithCoinsNew(deck.RowName, deck.Cost.ToString());
		loadingPopup.Close(); 
		}, networkError => { 
			loadingPopup.Close(); 
			networkError.BodyMessage = Loc.Get("home_ui__purchase_failure"); 
	});
    }

    public void BuyDeckWithCash(DeckTemplate deck)
    {
        LoadingPopup loadingPopup = LoadingPopup.Create();
        // The IAP item is found by the deck's row name; success allows the rate-app prompt and
        // shows the success popup.
        IAPManager.PurchaseProduct(GameData.IapData.GetIapItemByRowName(deck.RowName), purchase => {
            HomeSet.CanShowRateApp = true;
            loadingPopup.Close();
            App.Inst.SetManager.OpenSet<WarningPopup>(set => {
                set.Ok(Loc.Get("popup_ui__purchase_success"));
            });
        }, cancelled => {
            loadingPopup.Close();
            // The flag marks a purchase the user cancelled, which closes the popup without logging
            // an error.
            if(!cancelled)
                Debug.LogError("Error purchasing deck");
        });
    }

	/// <summary>
	/// Same purchase flow as BuyDeckWithCash, but the IAP row name is passed in directly.
	/// </summary>
	public void BuyDeckPackWithCash(string IapName)
	{
		LoadingPopup loadingPopup = LoadingPopup.Create();
		IAPManager.PurchaseProduct(GameData.IapData.GetIapItemByRowName(IapName), purchase => {
			HomeSet.CanShowRateApp = true;
			loadingPopup.Close();
			App.Inst.SetManager.OpenSet<WarningPopup>(set => {
				set.Ok(Loc.Get("popup_ui__purchase_success"));
			});
		}, cancelled => {
			loadingPopup.Close();
			if(!cancelled)
				Debug.LogError("Error purchasing deck");
		});
	}

    public void SetJoinedGame(string gamePublicCode, Action onSuccess, Action<NetworkError> onError)
    {
        // A dummy child carries the new game code, and OverrideData replaces the live JoinedGame
        // value on the server with it.
        FirebaseSingleValue<string> dummy = CreateDummyObject<FirebaseSingleValue<string>>();
        dummy.SetDummyValue(gamePublicCode);
        LoadingPopup loadingPopup = LoadingPopup.Create();
        RESTWrapper.OverrideData("Set_Joined_Game", JoinedGameFirebase, dummy, false,
                                 () => {
			loadingPopup.Close();
				if(GameData.GamePropertyData.EnableRestartDeck)
					ResetEndGameCoinAmount();
			onSuccess.SafeInvoke();}, 
                                 error => { loadingPopup.Close(); onError.SafeInvoke(error); });
    }

    public void ClearJoinedGame(Action onSuccess = null, Action onFailure = null)
    {
        // With no joined game, it asserts and returns without calling either callback.
        if(string.IsNullOrEmpty(JoinedGame))
        {
            Assert.Never(LC.Game.Networking, "Tried to ClearJoinedGame where there isnt one");
            return;
        }

        LoadingPopup loadingPopup = LoadingPopup.Create();
        RESTWrapper.RemoveData("Clear_Joined_Game", JoinedGameFirebase, false,
                               () => { loadingPopup.Close(); onSuccess.SafeInvoke(); }, 
                               error => { error.Consume(); loadingPopup.Close(); onFailure.SafeInvoke(); });
    }

    public void SetOnboardingCompleted(string onboardingCompleted, Action onSuccess, Action<NetworkError> onError)
    {
        FirebaseSingleValue<string> dummy = CreateDummyObject<FirebaseSingleValue<string>>();
        dummy.SetDummyValue(onboardingCompleted);
        LoadingPopup loadingPopup = LoadingPopup.Create();
        // Replaces the server value with the given string through a dummy child, the same way
        // SetJoinedGame does.
        RESTWrapper.OverrideData("Set_Onboarding_Completed", OnboardingCompletedFireBase, dummy, false,
                                 () => { loadingPopup.Close(); onSuccess.SafeInvoke(); }, 
                                 error => { loadingPopup.Close(); onError.SafeInvoke(error); });
    }
    
    public void IncrementSessionCount()
    {
        FirebaseSingleValue<long> dummy = CreateDummyObject<FirebaseSingleValue<long>>();
        // The new count is built from the locally held SessionCount, so 5 becomes 6; the local
        // value must be current for the count to advance.
        dummy.SetDummyValue(SessionCount + 1);
        // No success callback is given; errors are consumed and raised as an assert.
        RESTWrapper.OverrideData("Increment_Session_Count", SessionCountFirebase, dummy, false, null,
                                 error => { error.Consume(); Assert.Never(LC.Game.Networking, "Increment_Session_Count NetworkError: {0}", error.ToString()); });
    }

    public void TempGrantLoot(string nameForLogging, string lootListName, Action<PlayerPrivateInstance> additionalModifications,
                              Action onSuccess, Action<NetworkError> onError)
    {
        // A dummy of the whole object collects every change so one Patch writes them together.
        PlayerPrivateInstance dummy = CreateDummyObject<PlayerPrivateInstance>();
        dummy.OwnedDecks.IsOkToOverrideInPatch = true;
        // Copies the current deck map into the dummy first, so granted decks are added on top of
        // those already owned.
        dummy.OwnedDecks.AddDummyValue(OwnedDecks);

        List<Loot> lootToGrant = GameData.LootData.GetLootList(lootListName);
        // Coins are a running total from the current balance: 100 coins with coin loot of 50 and
        // 25 writes 150, then 175.
        long coins = Coins;
        for(int i = 0; i < lootToGrant.Count; i++)
        {
            Loot loot = lootToGrant[i];
            switch(loot.LootType)
            {
                case LootTypes.Coins:
                    coins += loot.Amount;
                    dummy.CoinsFirebase.SetDummyValue(coins);
                    break;
                case LootTypes.Decks:
                    dummy.OwnedDecks.AddDummyValue(loot.LootName, true);
                    break;
                default:
                    // Loot types other than coins and decks are asserted and skipped, and the
                    // remaining loot is still granted.
                    Assert.Never(LC.Game.Networking, "GrantLoot not defined for LootType: {0}", loot.LootType);
                    break;
            }
        }
        // Called directly, so callers must pass a non-null action; it can edit the dummy before
        // the patch is sent.
        additionalModifications(dummy);
        RESTWrapper.Patch(nameForLogging, this, dummy, false, onSuccess, onError);
    }
	
	public void ResetEndGameCoinAmount(Action onSuccess = null)
	{
		// Errors are consumed and raised as an assert, so a failure never reaches the caller.
		MfWebServices.ResetEndGameCoins(null, () => onSuccess.SafeInvoke(),
			error => { error.Consume(); Assert.Never(LC.Game.Networking, "ResetEndGameCoinAmount NetworkError: {0}", error.ToString()); });
	}
}
