/*
 * Holds the string keys for the home screen as compile-time constants, each joining CategoryPrefix
 * to a suffix that equals the constant's name, so play_button yields "home_ui__play_button".
 * Nothing here is looked up or checked, so a key only resolves if the text source spells it the
 * same way.
 */
namespace LocKeys {
	public static class Home_ui {
		public const string CategoryPrefix = "home_ui__";
		public const string about_button = CategoryPrefix + "about_button";
		public const string below_bold = CategoryPrefix + "below_bold";
		public const string buy_no_ads = CategoryPrefix + "buy_no_ads";
		public const string create_game_desc = CategoryPrefix + "create_game_desc";
		public const string cs_button = CategoryPrefix + "cs_button";
		public const string facebook_button = CategoryPrefix + "facebook_button";
		public const string get_more = CategoryPrefix + "get_more";
		public const string home_header = CategoryPrefix + "home_header";
		public const string host_reminder = CategoryPrefix + "host_reminder";
		public const string join_button = CategoryPrefix + "join_button";
		public const string legal_button = CategoryPrefix + "legal_button";
		public const string match_creation_error = CategoryPrefix + "match_creation_error";
		public const string more_decks = CategoryPrefix + "more_decks";
		public const string more_games = CategoryPrefix + "more_games";
		/// <summary>
		/// The suffix repeats the name character for character, giving
		/// "home_ui__outwit_your_frieds"; changing the spelling here changes the key.
		/// </summary>
		public const string outwit_your_frieds = CategoryPrefix + "outwit_your_frieds";
		public const string pack_banner = CategoryPrefix + "pack_banner";
		public const string play_button = CategoryPrefix + "play_button";
		public const string preview = CategoryPrefix + "preview";
		public const string psych = CategoryPrefix + "psych";
		public const string purchase_failure = CategoryPrefix + "purchase_failure";
		/// <summary>
		/// In_play_ui also has a quit_confirm, but the differing prefixes make the two keys
		/// distinct strings.
		/// </summary>
		public const string quit_confirm = CategoryPrefix + "quit_confirm";
		public const string remove_ads_param = CategoryPrefix + "remove_ads_param";
		public const string restore_purchases = CategoryPrefix + "restore_purchases";
		public const string start_bold = CategoryPrefix + "start_bold";
		public const string tutorial_button = CategoryPrefix + "tutorial_button";
	}
}
