/*
 * Holds the string keys for the results screen, each built at compile time as CategoryPrefix
 * followed by the constant's own name, so new_game becomes "game_results_ui__new_game".
 */
namespace LocKeys {
	public static class Game_results_ui {
		/// <summary>
		/// Editing this value changes every key below, and because it is a const it is inlined into
		/// calling assemblies, which must be recompiled to see the change.
		/// </summary>
		public const string CategoryPrefix = "game_results_ui__";
		public const string answer_picked_none = CategoryPrefix + "answer_picked_none";
		public const string answer_picked_plural = CategoryPrefix + "answer_picked_plural";
		public const string answer_picked_singular = CategoryPrefix + "answer_picked_singular";
		public const string exit_to_home = CategoryPrefix + "exit_to_home";
		public const string most_been_psyched_title = CategoryPrefix + "most_been_psyched_title";
		public const string most_correct_title = CategoryPrefix + "most_correct_title";
		public const string most_liked_title = CategoryPrefix + "most_liked_title";
		public const string most_psyched_title = CategoryPrefix + "most_psyched_title";
		public const string new_game = CategoryPrefix + "new_game";
		public const string results_title = CategoryPrefix + "results_title";
	}
}
