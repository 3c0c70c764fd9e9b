using System.Collections.Generic;
using SQLite4Unity3d;

namespace Game.DB.Schema
{
   /// <summary>
   /// One row of the IapSD table: a product sold for money. RowName is a deck's row name or a
   /// name such as "remove_ads"; LootListName names the LootSD rows the purchase grants.
   /// </summary>
   public class IapSD
   {
      public long Id { get; set; }
      public string AndroidProductId { get; set; }
      public string RowName { get; set; }
      public int Value { get; set; }
      public string LootListName { get; set; }
      public int UsdCost { get; set; }
      public string IapDescription { get; set; }
      public int SortPriority { get; set; }

      public static IEnumerable<IapSD> Table(SQLiteConnection conn)
      {
         return conn.Table<IapSD>();
      }
   }
}
