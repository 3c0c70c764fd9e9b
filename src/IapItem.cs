/*
 * Copies one IapSD purchase row into read-only fields. AppStoreKey is taken from the row's Android
 * product id, and LootListName names the loot list that DecksData looks up for bundle contents.
 */
using Game.DB.Schema;

public class IapItem
{
   public readonly long Id;
   public readonly string AppStoreKey;
   public readonly string RowName;
   public readonly int Value;
   public readonly string LootListName;
   public readonly int SortPriority;
   public readonly int UsdCost;
   public readonly string IapDescription;

   public IapItem(IapSD iapItem)
   {
      Id = iapItem.Id;
      AppStoreKey = iapItem.AndroidProductId;
      RowName = iapItem.RowName;
      Value = iapItem.Value;
      LootListName = iapItem.LootListName;
      UsdCost = iapItem.UsdCost;
      IapDescription = iapItem.IapDescription;
      SortPriority = iapItem.SortPriority;
   }
}
