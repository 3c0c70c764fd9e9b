using System.Collections.Generic;
using Game.DB.Schema;
using MfUnity.StaticData;
using SQLite4Unity3d;

namespace Code.Game.StaticData
{
   /// <summary>
   /// The products sold for money (IapSD). A deck sold for money has a row under its RowName.
   /// </summary>
   public class IapData : BaseIDBInitialized
   {
      public List<IapItem> AllIapItems = new List<IapItem>();

      public override void InitializeData(SQLiteConnection dbConn)
      {
         if (dbConn == null)
            return;

         AllIapItems.Clear();

         foreach (IapSD row in IapSD.Table(dbConn))
         {
            AllIapItems.Add(new IapItem(row));
         }
      }

      /// <summary>
      /// The item with this row name, or null when there is none.
      /// </summary>
      public IapItem GetIapItemByRowName(string rowName)
      {
         return AllIapItems.Find(item => item.RowName == rowName);
      }

      /// <summary>
      /// The store product id of the deck's IAP row, or null for a deck not sold for money.
      /// </summary>
      public string GetProductIdFromDeck(DeckTemplate deck)
      {
         IapItem item = deck != null ? GetIapItemByRowName(deck.RowName) : null;
         return item != null ? item.AppStoreKey : null;
      }
   }
} // namespace Code.Game.StaticData
