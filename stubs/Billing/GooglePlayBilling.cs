// Stand-in for Google Play billing behind the IAP plug-in: every purchase is unpaid unless a test says otherwise; nothing to restore.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;
using IAP.Events;
using UnityEngine;

namespace IAP.Billing
{
    public static class GooglePlayBilling
    {
        private static readonly Dictionary<string, double> Prices = new Dictionary<string, double>();

        /// <summary>Test hook: only a test sets it. When true, purchases are paid.</summary>
        public static bool AnswerPaidForTests { get; set; }

        /// <summary>True once the product list (productId → USD price) has been set.</summary>
        public static bool ProductsAvailable { get; private set; }

        public static void SetProducts(IDictionary<string, double> usdPrices)
        {
            Prices.Clear();
            foreach (KeyValuePair<string, double> p in usdPrices)
                Prices[p.Key] = p.Value;
            ProductsAvailable = true;
        }

        /// <summary>The price as the store shows it ("$1.99"); null for an unknown product.</summary>
        public static string GetPrice(string productId)
        {
            double amount;
            if (productId == null || !Prices.TryGetValue(productId, out amount))
                return null;
            return "$" + amount.ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>The price in dollars; 0 for an unknown product.</summary>
        public static double GetPriceAmount(string productId)
        {
            double amount;
            return productId != null && Prices.TryGetValue(productId, out amount) ? amount : 0;
        }

        /// <summary>Unpaid: onFailed(cancelled: false, error). Paid (test hook): onPaid with a receipt.</summary>
        public static void Purchase(string productId, Action<Purchase> onPaid, Action<bool, string> onFailed)
        {
            if (!AnswerPaidForTests)
            {
                Console.WriteLine("purchase: " + productId + " unpaid");
                EngineLoop.Post(() => onFailed(false, "payment declined (stand-in)"));
                return;
            }

            var purchase = new Purchase
            {
                ProductId = productId,
                Signature = "stand-in-signature",
                OriginalJson = JsonSerializer.Serialize(new { productId }),
            };
            Console.WriteLine("purchase: " + productId + " paid");
            EngineLoop.Post(() => onPaid(purchase));
        }

        /// <summary>Nothing was bought before: answers an empty list.</summary>
        public static void Restore(Action<List<Purchase>> onDone)
        {
            EngineLoop.Post(() => onDone(new List<Purchase>()));
        }
    }
}
