/*
 * Defines the string keys for profile screen text. Each key is the constant CategoryPrefix joined
 * to the constant's own name and folded into one literal at compile time. No key name here matches
 * one in the popup class, and the profile_ui__ prefix would keep the values apart even if names
 * matched.
 */
namespace LocKeys
{
    public static class Profile_ui
    {
        public const string CategoryPrefix = "profile_ui__";

        public const string cancel = CategoryPrefix + "cancel";

        public const string coin_count = CategoryPrefix + "coin_count";

        public const string connect_fb = CategoryPrefix + "connect_fb";

        public const string delete = CategoryPrefix + "delete";

        /// <summary>
        /// enter_name and enter_name_body are separate keys, and the _body suffix marks the second,
        /// as with low_rating_body in the popup class.
        /// </summary>
        public const string enter_name = CategoryPrefix + "enter_name";

        public const string enter_name_body = CategoryPrefix + "enter_name_body";

        public const string fb_linked = CategoryPrefix + "fb_linked";

        public const string invalid_name_error = CategoryPrefix + "invalid_name_error";

        public const string my_stats = CategoryPrefix + "my_stats";

        /// <summary>
        /// name_too_long_error and invalid_name_error are separate keys, so each has its own
        /// string.
        /// </summary>
        public const string name_too_long_error = CategoryPrefix + "name_too_long_error";

        public const string next = CategoryPrefix + "next";

        public const string profile_title = CategoryPrefix + "profile_title";

        public const string reset_image = CategoryPrefix + "reset_image";

        public const string show_face = CategoryPrefix + "show_face";

        public const string tap_image_to_edit = CategoryPrefix + "tap_image_to_edit";

        public const string unlink_fb = CategoryPrefix + "unlink_fb";

        public const string update_profile = CategoryPrefix + "update_profile";

        public const string your_psych_face = CategoryPrefix + "your_psych_face";
    }
}
