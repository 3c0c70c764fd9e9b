/*
 * Holds string constants whose values are CategoryPrefix joined to the member name.
 */
namespace LocKeys {
public static class Change_deck_ui {
public const string CategoryPrefix = "change_deck_ui__";

/// <summary>
/// Members are mostly alphabetical, but norsavan_not_available breaks that order, so position
/// carries no meaning and new keys can go anywhere.
/// </summary>
public const string change_deck = "change_deck_ui__change_deck";
public const string current_deck = "change_deck_ui__current_deck";
public const string norsavan_not_available = "change_deck_ui__norsavan_not_available";
public const string host_reminder = "change_deck_ui__host_reminder";
public const string new_game = "change_deck_ui__new_game";
public const string pick_next_deck = "change_deck_ui__pick_next_deck";
public const string shake_things_up = "change_deck_ui__shake_things_up";
public const string with_new_deck = "change_deck_ui__with_new_deck";
}
}
