/*
 * Holds the keys for the in-round screens as constant strings, each CategoryPrefix followed by the
 * constant's name, as in "in_play_ui__okay". Because every value is a constant expression, the
 * keys can serve as switch labels or attribute arguments, and the compiler copies them into each
 * assembly that uses them.
 */
namespace LocKeys {
	public static class In_play_ui {
		/// <summary>
		/// Changing this prefix changes all forty-two keys below at once.
		/// </summary>
		public const string CategoryPrefix = "in_play_ui__";
		public const string answer_exists = CategoryPrefix + "answer_exists";
		public const string answer_prompt = CategoryPrefix + "answer_prompt";
		/// <summary>
		/// The key keeps the name's spelling exactly: "in_play_ui__answer_sumbitted".
		/// </summary>
		public const string answer_sumbitted = CategoryPrefix + "answer_sumbitted";
		public const string answers_collected = CategoryPrefix + "answers_collected";
		public const string bonus_points = CategoryPrefix + "bonus_points";
		public const string cancel = CategoryPrefix + "cancel";
		public const string close = CategoryPrefix + "close";
		public const string collecting_answers = CategoryPrefix + "collecting_answers";
		public const string correct_answer = CategoryPrefix + "correct_answer";
		public const string duplicate_answer_warning = CategoryPrefix + "duplicate_answer_warning";
		public const string norsavan_answer = CategoryPrefix + "norsavan_answer";
		public const string empty_game = CategoryPrefix + "empty_game";
		public const string end_round = CategoryPrefix + "end_round";
		public const string focal_player_left_game = CategoryPrefix + "focal_player_left_game";
		public const string game_end_error = CategoryPrefix + "game_end_error";
		public const string game_options = CategoryPrefix + "game_options";
		public const string generic_answer_error = CategoryPrefix + "generic_answer_error";
		public const string get_player_error = CategoryPrefix + "get_player_error";
		public const string is_real_answer = CategoryPrefix + "is_real_answer";
		public const string kicked_from_game = CategoryPrefix + "kicked_from_game";
		public const string next = CategoryPrefix + "next";
		public const string okay = CategoryPrefix + "okay";
		public const string own_answer_body = CategoryPrefix + "own_answer_body";
		public const string own_answer_header = CategoryPrefix + "own_answer_header";
		public const string pick_best = CategoryPrefix + "pick_best";
		public const string player_count = CategoryPrefix + "player_count";
		public const string player_kicked_error = CategoryPrefix + "player_kicked_error";
		public const string player_kicked_msg = CategoryPrefix + "player_kicked_msg";
		/// <summary>
		/// Home_ui also has a quit_confirm; with different prefixes the two resolve to
		/// "home_ui__quit_confirm" and "in_play_ui__quit_confirm".
		/// </summary>
		public const string quit_confirm = CategoryPrefix + "quit_confirm";
		public const string real_answer = CategoryPrefix + "real_answer";
		public const string reject_player_error = CategoryPrefix + "reject_player_error";
		public const string round_end_error = CategoryPrefix + "round_end_error";
		public const string round_skipped = CategoryPrefix + "round_skipped";
		public const string similar_answers = CategoryPrefix + "similar_answers";
		public const string skip_error = CategoryPrefix + "skip_error";
		public const string skip_round = CategoryPrefix + "skip_round";
		public const string starting_in = CategoryPrefix + "starting_in";
		/// <summary>
		/// The trailing underscore is part of the name, so this key ends in "submit_" and differs
		/// from Join_game_ui.submit even apart from the prefix.
		/// </summary>
		public const string submit_ = CategoryPrefix + "submit_";
		/// <summary>
		/// time and times are two separate keys, "in_play_ui__time" and "in_play_ui__times", and
		/// neither is derived from the other.
		/// </summary>
		public const string time = CategoryPrefix + "time";
		public const string times = CategoryPrefix + "times";
		public const string valid_answer_warning = CategoryPrefix + "valid_answer_warning";
		public const string youre_correct = CategoryPrefix + "youre_correct";
	}
}
