/*
 * Contract for an in-app purchase backend: setup, a payment check, purchase with success and
 * failure callbacks, restore, and per-product price lookups.
 */
using System;
using IAP.Events;

public interface IAP_Plugin {
	void Initialize();
	bool CanMakePayments();
	void PurchaseProduct(IapItem templateData, Action<Purchase> OnSuccess, Action<bool> OnFailure);
	void RestoreCompletedTransactions(Action OnFailure);
	string GetLocalizedPrice(string productID);
	double GetPriceAmount(string productID);
	bool ProductsInfoIsAvailable();
}
