/*
 * Holds five string constants, each spelling out CategoryPrefix plus its own member name.
 */
namespace LocKeys {
public static class Bundle_pack_ui {
public const string CategoryPrefix = "bundle_pack_ui__";

public const string pack_back = "bundle_pack_ui__pack_back";
public const string pack_desc = "bundle_pack_ui__pack_desc";
/// <summary>
/// pack_desc_old is a distinct value from pack_desc, not an alias.
/// </summary>
public const string pack_desc_old = "bundle_pack_ui__pack_desc_old";
public const string pack_subtitle = "bundle_pack_ui__pack_subtitle";
public const string pack_title = "bundle_pack_ui__pack_title";
}
}
