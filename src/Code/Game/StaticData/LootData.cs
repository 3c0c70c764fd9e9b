using System.Collections.Generic;
using Game.DB.Schema;
using MfUnity.StaticData;
using SQLite4Unity3d;

namespace Code.Game.StaticData
{
   /// <summary>
   /// The loot lists of LootSD, by list name.
   /// </summary>
   public class LootData : BaseIDBInitialized
   {
      private Dictionary<string, List<Loot>> LootLists = new Dictionary<string, List<Loot>>();

      public override void InitializeData(SQLiteConnection dbConn)
      {
         if (dbConn == null)
            return;

         LootLists.Clear();

         foreach (LootSD row in LootSD.Table(dbConn))
         {
            List<Loot> lootList;
            if (!LootLists.TryGetValue(row.LootListName, out lootList))
            {
               lootList = new List<Loot>();
               LootLists[row.LootListName] = lootList;
            }
            lootList.Add(new Loot(Loot.LootTypesMap[row.LootType], row.LootName, row.Amount));
         }
      }

      /// <summary>
      /// The loot of the named list in table order; an empty list for a name with no rows.
      /// </summary>
      public List<Loot> GetLootList(string lootListName)
      {
         List<Loot> lootList;
         if (lootListName != null && LootLists.TryGetValue(lootListName, out lootList))
         {
            return new List<Loot>(lootList);
         }
         return new List<Loot>();
      }
   }
} // namespace Code.Game.StaticData
