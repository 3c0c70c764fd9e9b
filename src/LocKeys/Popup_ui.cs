/*
 * Gathers the string keys for popup and dialog text under one category. Each value is
 * CategoryPrefix followed by the constant's own name. Because both parts are constants, each
 * concatenation is folded at compile time into a single literal, so callers can use these keys in
 * switch cases and attribute arguments. Compiled callers in other assemblies keep their own copy
 * of that literal, so they must be rebuilt after any value here changes.
 */
namespace LocKeys
{
    public static class Popup_ui
    {
        /// <summary>
        /// The trailing double underscore ends the category, so popup_ui__submit stays distinct
        /// from a key with the same name under another prefix.
        /// </summary>
        public const string CategoryPrefix = "popup_ui__";

        /// <summary>
        /// Folds to popup_ui__ads_removed. Editing CategoryPrefix changes every key in this class
        /// at once. Keys are listed in ordinal alphabetical order, so a new key goes where its name
        /// sorts.
        /// </summary>
        public const string ads_removed = CategoryPrefix + "ads_removed";

        public const string android_restore_purchases = CategoryPrefix + "android_restore_purchases";

        /// <summary>
        /// created_by, designed_by and produced_by are three separate keys, each with its own
        /// string.
        /// </summary>
        public const string created_by = CategoryPrefix + "created_by";

        public const string deck_change_no_ellen_deck_warning = CategoryPrefix + "deck_change_no_ellen_deck_warning";

        public const string deck_change_small_game_warning = CategoryPrefix + "deck_change_small_game_warning";

        public const string designed_by = CategoryPrefix + "designed_by";

        public const string edit_profile = CategoryPrefix + "edit_profile";

        public const string effects_switch = CategoryPrefix + "effects_switch";

        public const string enable_push_nofifs_yes = CategoryPrefix + "enable_push_nofifs_yes";

        public const string enable_push_notifs = CategoryPrefix + "enable_push_notifs";

        public const string enable_push_notifs_no = CategoryPrefix + "enable_push_notifs_no";

        public const string end_game_button = CategoryPrefix + "end_game_button";

        public const string free = CategoryPrefix + "free";

        public const string full_game = CategoryPrefix + "full_game";

        /// <summary>
        /// game_end_query, game_ended and game_ended_join share a stem but are distinct keys, and a
        /// caller must use the full text after the prefix.
        /// </summary>
        public const string game_end_query = CategoryPrefix + "game_end_query";

        public const string game_ended = CategoryPrefix + "game_ended";

        public const string game_ended_join = CategoryPrefix + "game_ended_join";

        public const string got_it = CategoryPrefix + "got_it";

        public const string home_header = CategoryPrefix + "home_header";

        public const string kick_player_confirm = CategoryPrefix + "kick_player_confirm";

        public const string launching_game = CategoryPrefix + "launching_game";

        public const string leave_game_confirm = CategoryPrefix + "leave_game_confirm";

        public const string low_rating = CategoryPrefix + "low_rating";

        public const string low_rating_body = CategoryPrefix + "low_rating_body";

        public const string music_switch = CategoryPrefix + "music_switch";

        public const string new_game_prompt_body = CategoryPrefix + "new_game_prompt_body";

        public const string new_game_prompt_title = CategoryPrefix + "new_game_prompt_title";

        public const string not_enough_players = CategoryPrefix + "not_enough_players";

        public const string play_with_ellen = CategoryPrefix + "play_with_ellen";

        public const string preview_deck_done = CategoryPrefix + "preview_deck_done";

        public const string privacy_policy = CategoryPrefix + "privacy_policy";

        public const string produced_by = CategoryPrefix + "produced_by";

        public const string purchase_success = CategoryPrefix + "purchase_success";

        /// <summary>
        /// rate_app_body is the only rate_app key without a stage suffix. The header, no and yes
        /// keys each come in start, positive and negative forms, nine keys in all.
        /// </summary>
        public const string rate_app_body = CategoryPrefix + "rate_app_body";

        public const string rate_app_header_negative = CategoryPrefix + "rate_app_header_negative";

        public const string rate_app_header_positive = CategoryPrefix + "rate_app_header_positive";

        public const string rate_app_header_start = CategoryPrefix + "rate_app_header_start";

        public const string rate_app_no_negative = CategoryPrefix + "rate_app_no_negative";

        public const string rate_app_no_positive = CategoryPrefix + "rate_app_no_positive";

        public const string rate_app_no_start = CategoryPrefix + "rate_app_no_start";

        public const string rate_app_yes_negative = CategoryPrefix + "rate_app_yes_negative";

        public const string rate_app_yes_positive = CategoryPrefix + "rate_app_yes_positive";

        public const string rate_app_yes_start = CategoryPrefix + "rate_app_yes_start";

        public const string rejected_player = CategoryPrefix + "rejected_player";

        /// <summary>
        /// The remove_player button, prompt and warning keys form a set of three that share the
        /// remove_player_ stem.
        /// </summary>
        public const string remove_player_button = CategoryPrefix + "remove_player_button";

        public const string remove_player_prompt = CategoryPrefix + "remove_player_prompt";

        public const string remove_player_warning = CategoryPrefix + "remove_player_warning";

        public const string share_via = CategoryPrefix + "share_via";

        public const string sound_control_button = CategoryPrefix + "sound_control_button";

        public const string submit = CategoryPrefix + "submit";

        public const string terms = CategoryPrefix + "terms";

        /// <summary>
        /// The three video keys share the video_ stem and differ only in their suffix.
        /// </summary>
        public const string video_check_later = CategoryPrefix + "video_check_later";

        public const string video_load_failed = CategoryPrefix + "video_load_failed";

        public const string video_watch_prompt = CategoryPrefix + "video_watch_prompt";
    }
}
