/*
 * Holds thirteen string constants besides CategoryPrefix, each value being that prefix followed by
 * the member name.
 */
namespace LocKeys {
public static class Deck_names {
public const string CategoryPrefix = "deck_names__";

public const string adults = "deck_names__adults";
public const string animals = "deck_names__animals";
public const string fact = "deck_names__fact";
public const string law = "deck_names__law";
public const string movie = "deck_names__movie";
public const string name = "deck_names__name";
public const string plot = "deck_names__plot";
public const string poetry = "deck_names__poetry";
public const string proverbs = "deck_names__proverbs";
public const string say = "deck_names__say";
public const string show = "deck_names__show";
public const string wordup = "deck_names__wordup";
/// <summary>
/// wordupswitch begins with the same text as wordup, so any matching on these values by prefix
/// rather than equality would treat the two as related.
/// </summary>
public const string wordupswitch = "deck_names__wordupswitch";
}
}
