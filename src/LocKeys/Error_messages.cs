/*
 * Holds seventeen string constants besides CategoryPrefix, each value being that prefix followed
 * by the member name; being const, the values are copied into calling assemblies at compile time,
 * so changing one requires rebuilding those callers.
 */
namespace LocKeys {
public static class Error_messages {
public const string CategoryPrefix = "error_messages__";

public const string deck_change = "error_messages__deck_change";
/// <summary>
/// The Android and iOS variants are separate values; choosing between them is left to the caller.
/// </summary>
public const string forced_update_android = "error_messages__forced_update_android";
public const string forced_update_ios = "error_messages__forced_update_ios";
public const string game_out_of_date = "error_messages__game_out_of_date";
public const string host_must_restart_game = "error_messages__host_must_restart_game";
public const string login_bonus_collection_failure = "error_messages__login_bonus_collection_failure";
/// <summary>
/// Value repeats the member name exactly, with collectionfailure written as one word, unlike
/// login_bonus_collection_failure above.
/// </summary>
public const string login_video_bonus_collectionfailure = "error_messages__login_video_bonus_collectionfailure";
public const string lost_net_connection = "error_messages__lost_net_connection";
public const string max_rounds = "error_messages__max_rounds";
public const string no_net_connection = "error_messages__no_net_connection";
public const string not_enough_coins = "error_messages__not_enough_coins";
public const string player_data_failed = "error_messages__player_data_failed";
public const string profile_upload_fail = "error_messages__profile_upload_fail";
public const string psych_face_upload_fail = "error_messages__psych_face_upload_fail";
public const string restore_iap_error = "error_messages__restore_iap_error";
public const string static_data_failed = "error_messages__static_data_failed";
public const string sync_game_failed = "error_messages__sync_game_failed";
}
}
