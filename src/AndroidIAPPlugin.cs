using System;
using System.Collections.Generic;
using Code.Game.Networking;
using Core.Logging;
using IAP.Billing;
using IAP.Events;
using MfUnity.Extensions;
using MfUnity.Localization;

/// <summary>
/// The IAP_Plugin for Android: Google Play takes the payment, then the game's server redeems the
/// receipt; only a redeemed purchase counts as a success.
/// </summary>
public class AndroidIAPPlugin : IAP_Plugin
{
	/// <summary>
	/// Hands the store the product ids and USD prices (UsdCost is in cents) of the IAP rows in the
	/// static data.
	/// </summary>
	public void Initialize()
	{
		var prices = new Dictionary<string, double>();
		foreach (IapItem item in GameData.IapData.AllIapItems)
			prices[item.AppStoreKey] = item.UsdCost / 100.0;
		GooglePlayBilling.SetProducts(prices);
	}

	public bool CanMakePayments()
	{
		return true;
	}

	/// <summary>
	/// OnFailure(cancelled) when the store does not take the payment, or OnFailure(false) when the
	/// server does not redeem the receipt or there is no such product.
	/// </summary>
	public void PurchaseProduct(IapItem templateData, Action<Purchase> OnSuccess, Action<bool> OnFailure)
	{
		if (templateData == null)
		{
			OnFailure.SafeInvoke(false);
			return;
		}

		GooglePlayBilling.Purchase(templateData.AppStoreKey, purchase => Redeem(purchase, OnSuccess, OnFailure), (cancelled, error) =>
		{
			MfLog.Warn(LC.App, "Purchase of {0} failed: {1}", templateData.AppStoreKey, error);
			OnFailure.SafeInvoke(cancelled);
		});
	}

	/// <summary>
	/// Each purchase the store gives back is redeemed again; OnFailure runs for each one refused.
	/// </summary>
	public void RestoreCompletedTransactions(Action OnFailure)
	{
		GooglePlayBilling.Restore(purchases =>
		{
			foreach (Purchase purchase in purchases)
				Redeem(purchase, null, cancelled => OnFailure.SafeInvoke());
		});
	}

	public string GetLocalizedPrice(string productID)
	{
		return GooglePlayBilling.GetPrice(productID);
	}

	public double GetPriceAmount(string productID)
	{
		return GooglePlayBilling.GetPriceAmount(productID);
	}

	public bool ProductsInfoIsAvailable()
	{
		return GooglePlayBilling.ProductsAvailable;
	}

	private static void Redeem(Purchase purchase, Action<Purchase> onSuccess, Action<bool> onFailure)
	{
		MfWebServices.RedeemIAPAndroid(purchase.Signature, purchase.OriginalJson,
			() => onSuccess.SafeInvoke(purchase),
			response =>
			{
				MfLog.Warn(LC.App, "Receipt for {0} not redeemed: {1}", purchase.ProductId, response.Type);
				onFailure.SafeInvoke(false);
			},
			error =>
			{
				error.BodyMessage = Loc.Get("home_ui__purchase_failure");
				onFailure.SafeInvoke(false);
			});
	}
}
