/*
 * Holds the keys for the how-to-play screen, each formed by appending the constant's name to
 * CategoryPrefix, as in "how_to_play_ui__header_02".
 */
namespace LocKeys {
	public static class How_to_play_ui {
		public const string CategoryPrefix = "how_to_play_ui__";
		/// <summary>
		/// The two-digit suffixes are part of the key itself, so header_01 and how_to_play_01 are
		/// simply separate strings.
		/// </summary>
		public const string header_01 = CategoryPrefix + "header_01";
		public const string header_02 = CategoryPrefix + "header_02";
		public const string header_03 = CategoryPrefix + "header_03";
		public const string how_to_play = CategoryPrefix + "how_to_play";
		public const string how_to_play_01 = CategoryPrefix + "how_to_play_01";
		public const string how_to_play_02 = CategoryPrefix + "how_to_play_02";
		public const string how_to_play_03 = CategoryPrefix + "how_to_play_03";
		public const string share_app = CategoryPrefix + "share_app";
		public const string watch_video = CategoryPrefix + "watch_video";
	}
}
