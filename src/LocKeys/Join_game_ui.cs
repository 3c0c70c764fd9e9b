/*
 * Holds the keys for the join flow, each CategoryPrefix plus the constant's name, so submit gives
 * "join_game_ui__submit". Several names repeat ones in Host_game_ui, and only the prefix keeps
 * those keys apart.
 */
namespace LocKeys {
	public static class Join_game_ui {
		public const string CategoryPrefix = "join_game_ui__";
		public const string bad_code_error = CategoryPrefix + "bad_code_error";
		public const string cancel_game = CategoryPrefix + "cancel_game";
		public const string game_ending_join = CategoryPrefix + "game_ending_join";
		public const string join_code_prompt = CategoryPrefix + "join_code_prompt";
		public const string join_game_error = CategoryPrefix + "join_game_error";
		public const string leave_game = CategoryPrefix + "leave_game";
		public const string leave_game_error = CategoryPrefix + "leave_game_error";
		public const string leave_game_prompt = CategoryPrefix + "leave_game_prompt";
		public const string players_colon = CategoryPrefix + "players_colon";
		public const string round_counter = CategoryPrefix + "round_counter";
		public const string start_game = CategoryPrefix + "start_game";
		public const string submit = CategoryPrefix + "submit";
		/// <summary>
		/// The capital F is kept in the key, "join_game_ui__waiting_For_host", so under
		/// case-sensitive comparison it does not match an all-lowercase spelling.
		/// </summary>
		public const string waiting_For_host = CategoryPrefix + "waiting_For_host";
		public const string waiting_for_host_accept = CategoryPrefix + "waiting_for_host_accept";
		public const string waiting_for_host_start = CategoryPrefix + "waiting_for_host_start";
		/// <summary>
		/// waiting_for_players and your_game also exist in Host_game_ui, and the two copies resolve
		/// to different keys.
		/// </summary>
		public const string waiting_for_players = CategoryPrefix + "waiting_for_players";
		public const string your_game = CategoryPrefix + "your_game";
	}
}
