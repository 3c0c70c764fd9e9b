
/*
 * Holds player_stats_ui string keys, each formed as CategoryPrefix followed by the constant's
 * name.
 */
namespace LocKeys {

public static class Player_stats_ui {
	/// <summary>
	/// Must match the start of every value below, since they repeat it literally.
	/// </summary>
	public const string CategoryPrefix = "player_stats_ui__";
	public const string correct_answers_title = "player_stats_ui__correct_answers_title";
	public const string delete_all_button = "player_stats_ui__delete_all_button";
	public const string set_title = "player_stats_ui__set_title";
	public const string your_psychs_subtitle = "player_stats_ui__your_psychs_subtitle";
	public const string your_psychs_title = "player_stats_ui__your_psychs_title";
}

} // namespace
