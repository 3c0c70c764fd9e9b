/*
 * Holds the keys for the hosting screen, each CategoryPrefix plus the constant's name, as in
 * "host_game_ui__start_game".
 */
namespace LocKeys {
	public static class Host_game_ui {
		public const string CategoryPrefix = "host_game_ui__";
		public const string add_norsavan = CategoryPrefix + "add_norsavan";
		public const string code_prompt = CategoryPrefix + "code_prompt";
		public const string game_length = CategoryPrefix + "game_length";
		public const string host_game_error = CategoryPrefix + "host_game_error";
		public const string infinite_rounds = CategoryPrefix + "infinite_rounds";
		public const string leave_game_body = CategoryPrefix + "leave_game_body";
		public const string number_rounds = CategoryPrefix + "number_rounds";
		public const string secret_code = CategoryPrefix + "secret_code";
		/// <summary>
		/// Join_game_ui also declares start_game, waiting_for_players and your_game; the prefix
		/// keeps the host keys and join keys apart, so each pair can map to its own text.
		/// </summary>
		public const string start_game = CategoryPrefix + "start_game";
		public const string waiting_for_players = CategoryPrefix + "waiting_for_players";
		public const string your_game = CategoryPrefix + "your_game";
	}
}
