/*
 * Holds string keys as compile-time constants, grouped into one static class per category. Each
 * class has a CategoryPrefix, and each of its other members holds that prefix followed by the
 * member's own name, written out in full. There are no methods, no shared state and no required
 * call order: callers just read the constants. Because these are const fields, the C# compiler
 * copies each value into every assembly that reads it. Changing a value therefore takes effect
 * only in code that is rebuilt against this one.
 */
namespace LocKeys {
	
	/// <summary>
	/// A preview deck holds three sample rounds, and each round has a question, an answer and one
	/// norsavan entry. The key text follows the pattern
	/// "proverbs_preview__proverbs_preview_&lt;n&gt;_&lt;part&gt;". A fourth round would need all
	/// three parts added under that same pattern.
	/// </summary>
	public static class Proverbs_preview {
		/// <summary>
		/// Every key in this class starts with this prefix, followed by the member name. For
		/// example, proverbs_preview_2_question becomes "proverbs_preview__" +
		/// "proverbs_preview_2_question". Nothing here builds keys from the prefix at run time.
		/// Each full string is typed out, so changing the prefix alone leaves every member value as
		/// it was.
		/// </summary>
		public const string CategoryPrefix = "proverbs_preview__";
		/// <summary>
		/// The answer, norsavan and question entries for one round sit side by side and are ordered
		/// by string within that round.
		/// </summary>
		public const string proverbs_preview_1_answer = "proverbs_preview__proverbs_preview_1_answer";
		/// <summary>
		/// Each round has only a _1 norsavan entry. That trailing number is part of the key text,
		/// so a lookup for "proverbs_preview__proverbs_preview_1_norsavan" without it matches no
		/// member here.
		/// </summary>
		public const string proverbs_preview_1_norsavan_1 = "proverbs_preview__proverbs_preview_1_norsavan_1";
		public const string proverbs_preview_1_question = "proverbs_preview__proverbs_preview_1_question";
		/// <summary>
		/// Round 2 repeats the three parts of round 1. Only the digit after "proverbs_preview_"
		/// changes, and it changes in both the member name and the key string.
		/// </summary>
		public const string proverbs_preview_2_answer = "proverbs_preview__proverbs_preview_2_answer";
		public const string proverbs_preview_2_norsavan_1 = "proverbs_preview__proverbs_preview_2_norsavan_1";
		public const string proverbs_preview_2_question = "proverbs_preview__proverbs_preview_2_question";
		public const string proverbs_preview_3_answer = "proverbs_preview__proverbs_preview_3_answer";
		public const string proverbs_preview_3_norsavan_1 = "proverbs_preview__proverbs_preview_3_norsavan_1";
		/// <summary>
		/// This is the last key of round 3. Within each round the parts run answer, norsavan_1,
		/// question because 'a' sorts before 'n' and 'n' before 'q'.
		/// </summary>
		public const string proverbs_preview_3_question = "proverbs_preview__proverbs_preview_3_question";
	}
	
	/// <summary>
	/// Each key here is "psych_face_ui__" plus the member name with its letter case kept. So
	/// example_face_Text maps to "psych_face_ui__example_face_Text", with the capital T intact.
	/// </summary>
	public static class Psych_face_ui {
		public const string CategoryPrefix = "psych_face_ui__";
		public const string add_face = "psych_face_ui__add_face";
		public const string cancel = "psych_face_ui__cancel";
		public const string choose = "psych_face_ui__choose";
		/// <summary>
		/// The @ lets the C# keyword continue serve as a member name. The @ is not part of the
		/// identifier's text, and the key string holds no @: it is "psych_face_ui__continue".
		/// </summary>
		public const string @continue = "psych_face_ui__continue";
		public const string example_face_Text = "psych_face_ui__example_face_Text";
		/// <summary>
		/// These are two distinct keys. Nothing in this class ties the _2 key to the first beyond
		/// the shared stem.
		/// </summary>
		public const string example_face_Text_2 = "psych_face_ui__example_face_Text_2";
		public const string from_facebook = "psych_face_ui__from_facebook";
		public const string from_gallery = "psych_face_ui__from_gallery";
		public const string next = "psych_face_ui__next";
		public const string photo_subtitle = "psych_face_ui__photo_subtitle";
		public const string your_face = "psych_face_ui__your_face";
		public const string your_face_desc = "psych_face_ui__your_face_desc";
	}
	
	/// <summary>
	/// Holds 214 numbered question keys, say_1_question through say_214_question, followed by five
	/// keys named for the category's description, name and prompts. The members run in character
	/// order, not numeric order. So after say_1 comes say_10, then say_100 to say_109, then say_11
	/// and say_110, and a number's place depends on its digits read left to right.
	/// </summary>
	public static class Say {
		/// <summary>
		/// This prefix has two underscores, and that keeps the categories apart.
		/// "say_preview__say_preview_1_question" does not begin with "say__" because its fifth
		/// character is 'p', so a starts-with test on this prefix matches none of the Say_preview
		/// keys.
		/// </summary>
		public const string CategoryPrefix = "say__";
		public const string say_1_question = "say__say_1_question";
		public const string say_10_question = "say__say_10_question";
		public const string say_100_question = "say__say_100_question";
		public const string say_101_question = "say__say_101_question";
		public const string say_102_question = "say__say_102_question";
		public const string say_103_question = "say__say_103_question";
		public const string say_104_question = "say__say_104_question";
		public const string say_105_question = "say__say_105_question";
		public const string say_106_question = "say__say_106_question";
		public const string say_107_question = "say__say_107_question";
		public const string say_108_question = "say__say_108_question";
		public const string say_109_question = "say__say_109_question";
		public const string say_11_question = "say__say_11_question";
		public const string say_110_question = "say__say_110_question";
		public const string say_111_question = "say__say_111_question";
		public const string say_112_question = "say__say_112_question";
		public const string say_113_question = "say__say_113_question";
		public const string say_114_question = "say__say_114_question";
		public const string say_115_question = "say__say_115_question";
		public const string say_116_question = "say__say_116_question";
		public const string say_117_question = "say__say_117_question";
		public const string say_118_question = "say__say_118_question";
		public const string say_119_question = "say__say_119_question";
		public const string say_12_question = "say__say_12_question";
		public const string say_120_question = "say__say_120_question";
		public const string say_121_question = "say__say_121_question";
		public const string say_122_question = "say__say_122_question";
		public const string say_123_question = "say__say_123_question";
		public const string say_124_question = "say__say_124_question";
		public const string say_125_question = "say__say_125_question";
		public const string say_126_question = "say__say_126_question";
		public const string say_127_question = "say__say_127_question";
		public const string say_128_question = "say__say_128_question";
		public const string say_129_question = "say__say_129_question";
		public const string say_13_question = "say__say_13_question";
		public const string say_130_question = "say__say_130_question";
		public const string say_131_question = "say__say_131_question";
		public const string say_132_question = "say__say_132_question";
		public const string say_133_question = "say__say_133_question";
		public const string say_134_question = "say__say_134_question";
		public const string say_135_question = "say__say_135_question";
		public const string say_136_question = "say__say_136_question";
		public const string say_137_question = "say__say_137_question";
		public const string say_138_question = "say__say_138_question";
		public const string say_139_question = "say__say_139_question";
		public const string say_14_question = "say__say_14_question";
		public const string say_140_question = "say__say_140_question";
		public const string say_141_question = "say__say_141_question";
		public const string say_142_question = "say__say_142_question";
		public const string say_143_question = "say__say_143_question";
		public const string say_144_question = "say__say_144_question";
		public const string say_145_question = "say__say_145_question";
		public const string say_146_question = "say__say_146_question";
		public const string say_147_question = "say__say_147_question";
		public const string say_148_question = "say__say_148_question";
		public const string say_149_question = "say__say_149_question";
		public const string say_15_question = "say__say_15_question";
		public const string say_150_question = "say__say_150_question";
		public const string say_151_question = "say__say_151_question";
		public const string say_152_question = "say__say_152_question";
		public const string say_153_question = "say__say_153_question";
		public const string say_154_question = "say__say_154_question";
		public const string say_155_question = "say__say_155_question";
		public const string say_156_question = "say__say_156_question";
		public const string say_157_question = "say__say_157_question";
		public const string say_158_question = "say__say_158_question";
		public const string say_159_question = "say__say_159_question";
		public const string say_16_question = "say__say_16_question";
		public const string say_160_question = "say__say_160_question";
		public const string say_161_question = "say__say_161_question";
		public const string say_162_question = "say__say_162_question";
		public const string say_163_question = "say__say_163_question";
		public const string say_164_question = "say__say_164_question";
		public const string say_165_question = "say__say_165_question";
		public const string say_166_question = "say__say_166_question";
		public const string say_167_question = "say__say_167_question";
		public const string say_168_question = "say__say_168_question";
		public const string say_169_question = "say__say_169_question";
		public const string say_17_question = "say__say_17_question";
		public const string say_170_question = "say__say_170_question";
		public const string say_171_question = "say__say_171_question";
		public const string say_172_question = "say__say_172_question";
		public const string say_173_question = "say__say_173_question";
		public const string say_174_question = "say__say_174_question";
		public const string say_175_question = "say__say_175_question";
		public const string say_176_question = "say__say_176_question";
		public const string say_177_question = "say__say_177_question";
		public const string say_178_question = "say__say_178_question";
		public const string say_179_question = "say__say_179_question";
		public const string say_18_question = "say__say_18_question";
		public const string say_180_question = "say__say_180_question";
		public const string say_181_question = "say__say_181_question";
		public const string say_182_question = "say__say_182_question";
		public const string say_183_question = "say__say_183_question";
		public const string say_184_question = "say__say_184_question";
		public const string say_185_question = "say__say_185_question";
		public const string say_186_question = "say__say_186_question";
		public const string say_187_question = "say__say_187_question";
		public const string say_188_question = "say__say_188_question";
		public const string say_189_question = "say__say_189_question";
		public const string say_19_question = "say__say_19_question";
		public const string say_190_question = "say__say_190_question";
		public const string say_191_question = "say__say_191_question";
		public const string say_192_question = "say__say_192_question";
		public const string say_193_question = "say__say_193_question";
		public const string say_194_question = "say__say_194_question";
		public const string say_195_question = "say__say_195_question";
		public const string say_196_question = "say__say_196_question";
		public const string say_197_question = "say__say_197_question";
		public const string say_198_question = "say__say_198_question";
		public const string say_199_question = "say__say_199_question";
		/// <summary>
		/// say_2_question comes after say_199_question because '2' sorts after '1' at the first
		/// differing character. A new say_215_question would sit after say_214_question and before
		/// say_22_question, since "215" and "22" differ first at '1' versus '2'.
		/// </summary>
		public const string say_2_question = "say__say_2_question";
		public const string say_20_question = "say__say_20_question";
		/// <summary>
		/// Numbers 200 to 214 are the only three-digit keys that begin with 2. No say_0_question
		/// exists, so the numbering starts at 1.
		/// </summary>
		public const string say_200_question = "say__say_200_question";
		public const string say_201_question = "say__say_201_question";
		public const string say_202_question = "say__say_202_question";
		public const string say_203_question = "say__say_203_question";
		public const string say_204_question = "say__say_204_question";
		public const string say_205_question = "say__say_205_question";
		public const string say_206_question = "say__say_206_question";
		public const string say_207_question = "say__say_207_question";
		public const string say_208_question = "say__say_208_question";
		public const string say_209_question = "say__say_209_question";
		public const string say_21_question = "say__say_21_question";
		public const string say_210_question = "say__say_210_question";
		public const string say_211_question = "say__say_211_question";
		public const string say_212_question = "say__say_212_question";
		public const string say_213_question = "say__say_213_question";
		/// <summary>
		/// say_214_question is the highest number in this class. say_22_question follows it because
		/// the members are ordered by characters, not by value.
		/// </summary>
		public const string say_214_question = "say__say_214_question";
		public const string say_22_question = "say__say_22_question";
		public const string say_23_question = "say__say_23_question";
		public const string say_24_question = "say__say_24_question";
		public const string say_25_question = "say__say_25_question";
		public const string say_26_question = "say__say_26_question";
		public const string say_27_question = "say__say_27_question";
		public const string say_28_question = "say__say_28_question";
		public const string say_29_question = "say__say_29_question";
		public const string say_3_question = "say__say_3_question";
		public const string say_30_question = "say__say_30_question";
		public const string say_31_question = "say__say_31_question";
		public const string say_32_question = "say__say_32_question";
		public const string say_33_question = "say__say_33_question";
		public const string say_34_question = "say__say_34_question";
		public const string say_35_question = "say__say_35_question";
		public const string say_36_question = "say__say_36_question";
		public const string say_37_question = "say__say_37_question";
		public const string say_38_question = "say__say_38_question";
		public const string say_39_question = "say__say_39_question";
		public const string say_4_question = "say__say_4_question";
		public const string say_40_question = "say__say_40_question";
		public const string say_41_question = "say__say_41_question";
		public const string say_42_question = "say__say_42_question";
		public const string say_43_question = "say__say_43_question";
		public const string say_44_question = "say__say_44_question";
		public const string say_45_question = "say__say_45_question";
		public const string say_46_question = "say__say_46_question";
		public const string say_47_question = "say__say_47_question";
		public const string say_48_question = "say__say_48_question";
		public const string say_49_question = "say__say_49_question";
		public const string say_5_question = "say__say_5_question";
		public const string say_50_question = "say__say_50_question";
		public const string say_51_question = "say__say_51_question";
		public const string say_52_question = "say__say_52_question";
		public const string say_53_question = "say__say_53_question";
		public const string say_54_question = "say__say_54_question";
		public const string say_55_question = "say__say_55_question";
		public const string say_56_question = "say__say_56_question";
		public const string say_57_question = "say__say_57_question";
		public const string say_58_question = "say__say_58_question";
		public const string say_59_question = "say__say_59_question";
		public const string say_6_question = "say__say_6_question";
		public const string say_60_question = "say__say_60_question";
		public const string say_61_question = "say__say_61_question";
		public const string say_62_question = "say__say_62_question";
		public const string say_63_question = "say__say_63_question";
		public const string say_64_question = "say__say_64_question";
		public const string say_65_question = "say__say_65_question";
		public const string say_66_question = "say__say_66_question";
		public const string say_67_question = "say__say_67_question";
		public const string say_68_question = "say__say_68_question";
		public const string say_69_question = "say__say_69_question";
		public const string say_7_question = "say__say_7_question";
		public const string say_70_question = "say__say_70_question";
		public const string say_71_question = "say__say_71_question";
		public const string say_72_question = "say__say_72_question";
		public const string say_73_question = "say__say_73_question";
		public const string say_74_question = "say__say_74_question";
		public const string say_75_question = "say__say_75_question";
		public const string say_76_question = "say__say_76_question";
		public const string say_77_question = "say__say_77_question";
		public const string say_78_question = "say__say_78_question";
		public const string say_79_question = "say__say_79_question";
		public const string say_8_question = "say__say_8_question";
		public const string say_80_question = "say__say_80_question";
		public const string say_81_question = "say__say_81_question";
		public const string say_82_question = "say__say_82_question";
		public const string say_83_question = "say__say_83_question";
		public const string say_84_question = "say__say_84_question";
		public const string say_85_question = "say__say_85_question";
		public const string say_86_question = "say__say_86_question";
		public const string say_87_question = "say__say_87_question";
		public const string say_88_question = "say__say_88_question";
		public const string say_89_question = "say__say_89_question";
		public const string say_9_question = "say__say_9_question";
		public const string say_90_question = "say__say_90_question";
		public const string say_91_question = "say__say_91_question";
		public const string say_92_question = "say__say_92_question";
		public const string say_93_question = "say__say_93_question";
		public const string say_94_question = "say__say_94_question";
		public const string say_95_question = "say__say_95_question";
		public const string say_96_question = "say__say_96_question";
		public const string say_97_question = "say__say_97_question";
		public const string say_98_question = "say__say_98_question";
		public const string say_99_question = "say__say_99_question";
		/// <summary>
		/// The five unnumbered keys follow say_99_question because 'd', 'n' and 'p' sort after
		/// every digit. say_description comes before say_description_short because a string sorts
		/// before any longer string that begins with it.
		/// </summary>
		public const string say_description = "say__say_description";
		public const string say_description_short = "say__say_description_short";
		public const string say_name = "say__say_name";
		/// <summary>
		/// say_prompt and say_prompt_you are separate entries, each with its own full key string.
		/// Neither is formed from the other here.
		/// </summary>
		public const string say_prompt = "say__say_prompt";
		public const string say_prompt_you = "say__say_prompt_you";
	}
	
	/// <summary>
	/// Holds three preview question keys only. Unlike Proverbs_preview, there are no answer or
	/// norsavan keys for each round. Unlike Say, the numbers stop at 3, so single digits keep
	/// numeric and character order the same.
	/// </summary>
	public static class Say_preview {
		/// <summary>
		/// Each value here repeats "say_preview", once as the prefix and once in the member name,
		/// as in "say_preview__say_preview_1_question".
		/// </summary>
		public const string CategoryPrefix = "say_preview__";
		public const string say_preview_1_question = "say_preview__say_preview_1_question";
		public const string say_preview_2_question = "say_preview__say_preview_2_question";
		public const string say_preview_3_question = "say_preview__say_preview_3_question";
	}
	
	/// <summary>
	/// Holds thirty keys under "score_ui__", listed in character order of their member names. As in
	/// the other classes, each key is the prefix plus the exact member name, so renaming a member
	/// without changing its string keeps the old key.
	/// </summary>
	public static class Score_ui {
		public const string CategoryPrefix = "score_ui__";
		public const string accept = "score_ui__accept";
		public const string accept_player = "score_ui__accept_player";
		public const string answer_count = "score_ui__answer_count";
		public const string big_tie = "score_ui__big_tie";
		public const string change_deck = "score_ui__change_deck";
		/// <summary>
		/// This name is not a C# keyword, so it needs no @, unlike Psych_face_ui.@continue. The two
		/// are different keys with different prefixes.
		/// </summary>
		public const string continue_action = "score_ui__continue_action";
		public const string game_options = "score_ui__game_options";
		public const string infinite_counter = "score_ui__infinite_counter";
		public const string new_game = "score_ui__new_game";
		public const string one_player_lead = "score_ui__one_player_lead";
		public const string player_psych = "score_ui__player_psych";
		public const string player_truth = "score_ui__player_truth";
		/// <summary>
		/// player_wins precedes players_tie because '_' sorts before 's' at the seventh character.
		/// </summary>
		public const string player_wins = "score_ui__player_wins";
		public const string players_tie = "score_ui__players_tie";
		/// <summary>
		/// ready comes before ready_prompt and ready_up_error because it is a leading part of both.
		/// All three come before reject because 'a' sorts before 'j'.
		/// </summary>
		public const string ready = "score_ui__ready";
		public const string ready_prompt = "score_ui__ready_prompt";
		public const string ready_up_error = "score_ui__ready_up_error";
		public const string reject = "score_ui__reject";
		public const string results = "score_ui__results";
		public const string round_counter = "score_ui__round_counter";
		public const string scores = "score_ui__scores";
		public const string tied_lead = "score_ui__tied_lead";
		public const string unknown_psych = "score_ui__unknown_psych";
		public const string waiting_text = "score_ui__waiting_text";
		public const string you_psyched_text = "score_ui__you_psyched_text";
		public const string you_psyched_text_singular = "score_ui__you_psyched_text_singular";
		public const string you_syched_text_nobody = "score_ui__you_syched_text_nobody";
		/// <summary>
		/// The three your_answer keys differ only by suffix and sort by it: nobody, then plural,
		/// then single. They come after every you_ key because '_' sorts before 'r'.
		/// </summary>
		public const string your_answer_nobody = "score_ui__your_answer_nobody";
		public const string your_answer_plural = "score_ui__your_answer_plural";
		public const string your_answer_single = "score_ui__your_answer_single";
	}
}
