using System;
using IAP.Events;
using MfUnity.Localization;

/// <summary>
/// The game's entry to in-app purchases, through the Android IAP_Plugin. It is made, and handed
/// the static data's prices, on first use.
/// </summary>
public static class IAPManager
{
	private static IAP_Plugin _Plugin;

	private static IAP_Plugin Plugin
	{
		get
		{
			if (_Plugin == null)
			{
				_Plugin = new AndroidIAPPlugin();
				_Plugin.Initialize();
			}
			return _Plugin;
		}
	}

	/// <summary>
	/// onSuccess gets the purchase once the server has redeemed it; onFailure gets whether the
	/// player cancelled.
	/// </summary>
	public static void PurchaseProduct(IapItem item, Action<Purchase> onSuccess, Action<bool> onFailure)
	{
		Plugin.PurchaseProduct(item, onSuccess, onFailure);
	}

	public static void RestoreCompletedTransactions()
	{
		Plugin.RestoreCompletedTransactions(() =>
			App.Inst.SetManager.OpenSet<WarningPopup>(set => set.Ok(Loc.Get("error_messages__restore_iap_error"))));
	}

	public static string GetPurchasePrice(string productId)
	{
		return Plugin.GetLocalizedPrice(productId);
	}

	public static double GetPurchasePriceAmount(string productId)
	{
		return Plugin.GetPriceAmount(productId);
	}

	public static bool ProductsInfoIsAvailable()
	{
		return Plugin.ProductsInfoIsAvailable();
	}

	/// <summary>
	/// The starter pack while it is still for sale: null once any deck it holds is owned (its
	/// popup closes itself then).
	/// </summary>
	public static IapItem GetBuyStarterPackBundle()
	{
		IapItem pack = GameData.IapData.GetIapItemByRowName("starter_pack");
		if (pack == null)
			return null;
		foreach (Loot loot in GameData.LootData.GetLootList(pack.LootListName))
			if (loot.LootType == LootTypes.Decks && GameData.DecksData.AllDecks.Exists(deck => deck.RowName == loot.LootName && deck.IsUnlocked))
				return null;
		return pack;
	}
}
