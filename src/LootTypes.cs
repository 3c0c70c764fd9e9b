/*
 * Loot kinds; Decks maps to the singular DBString "deck".
 */
using MfCommon.Util;

public enum LootTypes {
	[DBString(null)]
	None = 0,
	[DBString("coins")]
	Coins = 1,
	[DBString("deck")]
	Decks = 2,
}
