using System.Collections.Generic;
using SQLite4Unity3d;

namespace Game.DB.Schema
{
   /// <summary>
   /// One row of the LootSD table. Rows sharing a LootListName form one loot list; LootType is
   /// "coins" or "deck", and for a deck LootName is the deck's row name.
   /// </summary>
   public class LootSD
   {
      public long Id { get; set; }
      public string LootListName { get; set; }
      public string LootType { get; set; }
      public string LootName { get; set; }
      public long Amount { get; set; }

      public static IEnumerable<LootSD> Table(SQLiteConnection conn)
      {
         return conn.Table<LootSD>();
      }
   }
}
