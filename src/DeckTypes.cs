/*
 * Deck kinds tagged with DBString values; None is 0 and carries null.
 */
using MfCommon.Util;

public enum DeckTypes {
    [DBString(null)]
    None = 0,
    [DBString("standard")]
    Standard = 1,
    [DBString("names_player")]
    NamesPlayer = 2,
}
