/*
 * Read-only record of one reward's type, name and amount. LootTypesMap converts stored type values
 * to LootTypes.
 */
using MfCommon.Util;

public class Loot
{
   public static DBEnumMap<LootTypes> LootTypesMap = new DBEnumMap<LootTypes>();

   public readonly LootTypes LootType;
   public readonly string LootName;
   public readonly long Amount;

   public Loot(LootTypes lootType, string lootName, long amount)
   {
      LootType = lootType;
      LootName = lootName;
      Amount = amount;
   }
}
