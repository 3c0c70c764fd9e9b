/*
 * Defines named string constants that all share one category prefix, each formed by joining that
 * prefix to a suffix identical to the field's own name. For every number from 1 to 188 there are
 * three entries: an answer, a question and a third key ending in _1. Four category-wide keys
 * without a number follow them. Because every member is const, the compiler computes each joined
 * string, so the class has no runtime state and no call order to respect.
 */
namespace LocKeys {
    /// <summary>
    /// Being static, the class cannot be instantiated or inherited, so members are reached as
    /// Law.fieldName. It holds only const fields, so there is no initialization work or mutable
    /// state behind any access.
    /// </summary>
    public static class Law {
		/// <summary>
		/// Every other value in the class is this prefix plus a suffix, so editing it changes all
		/// 568 keys at once. The prefix ends in a double underscore and each suffix begins with
		/// law_, so law_1_answer, for example, becomes law__law_1_answer. Const values are copied
		/// into the code that uses them when that code is compiled, so assemblies that reference
		/// these fields keep the old strings until they are rebuilt.
		/// </summary>
		public const string CategoryPrefix = "law__";
		/// <summary>
		/// Each field name matches its suffix exactly, so a key's C# name can be read off its text.
		/// The compiler does not check this, and a suffix typed differently from its name would go
		/// unnoticed. CategoryPrefix + "law_1_answer" is folded at compile time into the single
		/// literal law__law_1_answer, which can be used in switch case labels and attribute
		/// arguments like any other constant.
		/// </summary>
		public const string law_1_answer = CategoryPrefix + "law_1_answer";
		/// <summary>
		/// Each number has exactly three keys, listed as answer, then the key ending in _1, then
		/// question. That is alphabetical order of the suffixes. The trailing _1 is the only
		/// numbered suffix in the class; no number has a _2 or later variant.
		/// </summary>
		public const string law_1_ellen_1 = CategoryPrefix + "law_1_ellen_1";
		/// <summary>
		/// The question key closes each triple. The same three suffixes repeat for every number up
		/// to 188, so every pairing of a number in that range with one of the three suffixes has a
		/// matching constant.
		/// </summary>
		public const string law_1_question = CategoryPrefix + "law_1_question";
		/// <summary>
		/// Number 10 comes straight after 1, not 2, because the fields are listed in text order
		/// with the underscore ranking ahead of any digit. law_1_ and law_10_ agree for five
		/// characters and differ at the sixth, where _ comes before 0. Placing a new entry by
		/// numeric value would break this pattern, though the compiler accepts any field order and
		/// the order changes no value.
		/// </summary>
		public const string law_10_answer = CategoryPrefix + "law_10_answer";
		public const string law_10_ellen_1 = CategoryPrefix + "law_10_ellen_1";
		public const string law_10_question = CategoryPrefix + "law_10_question";
		/// <summary>
		/// The three-digit numbers 100 to 109 sit between 10 and 11 for the same reason. law_10_
		/// and law_100_ share their first six characters, and at the seventh the underscore of the
		/// first ranks ahead of the 0 of the second.
		/// </summary>
		public const string law_100_answer = CategoryPrefix + "law_100_answer";
		public const string law_100_ellen_1 = CategoryPrefix + "law_100_ellen_1";
		public const string law_100_question = CategoryPrefix + "law_100_question";
		public const string law_101_answer = CategoryPrefix + "law_101_answer";
		public const string law_101_ellen_1 = CategoryPrefix + "law_101_ellen_1";
		public const string law_101_question = CategoryPrefix + "law_101_question";
		public const string law_102_answer = CategoryPrefix + "law_102_answer";
		public const string law_102_ellen_1 = CategoryPrefix + "law_102_ellen_1";
		public const string law_102_question = CategoryPrefix + "law_102_question";
		public const string law_103_answer = CategoryPrefix + "law_103_answer";
		public const string law_103_ellen_1 = CategoryPrefix + "law_103_ellen_1";
		public const string law_103_question = CategoryPrefix + "law_103_question";
		public const string law_104_answer = CategoryPrefix + "law_104_answer";
		public const string law_104_ellen_1 = CategoryPrefix + "law_104_ellen_1";
		public const string law_104_question = CategoryPrefix + "law_104_question";
		public const string law_105_answer = CategoryPrefix + "law_105_answer";
		public const string law_105_ellen_1 = CategoryPrefix + "law_105_ellen_1";
		public const string law_105_question = CategoryPrefix + "law_105_question";
		public const string law_106_answer = CategoryPrefix + "law_106_answer";
		public const string law_106_ellen_1 = CategoryPrefix + "law_106_ellen_1";
		public const string law_106_question = CategoryPrefix + "law_106_question";
		public const string law_107_answer = CategoryPrefix + "law_107_answer";
		public const string law_107_ellen_1 = CategoryPrefix + "law_107_ellen_1";
		public const string law_107_question = CategoryPrefix + "law_107_question";
		public const string law_108_answer = CategoryPrefix + "law_108_answer";
		public const string law_108_ellen_1 = CategoryPrefix + "law_108_ellen_1";
		public const string law_108_question = CategoryPrefix + "law_108_question";
		public const string law_109_answer = CategoryPrefix + "law_109_answer";
		public const string law_109_ellen_1 = CategoryPrefix + "law_109_ellen_1";
		public const string law_109_question = CategoryPrefix + "law_109_question";
		/// <summary>
		/// 11 follows the whole 10x block. law_109 and law_11 first differ at the sixth character,
		/// where 0 comes before 1, so every key starting with law_10 is listed before any key
		/// starting with law_11.
		/// </summary>
		public const string law_11_answer = CategoryPrefix + "law_11_answer";
		public const string law_11_ellen_1 = CategoryPrefix + "law_11_ellen_1";
		public const string law_11_question = CategoryPrefix + "law_11_question";
		/// <summary>
		/// The pattern from 10 repeats here: the two-digit number's triple comes first, then its
		/// ten three-digit children. law_110_answer, for example, gives the value
		/// law__law_110_answer.
		/// </summary>
		public const string law_110_answer = CategoryPrefix + "law_110_answer";
		public const string law_110_ellen_1 = CategoryPrefix + "law_110_ellen_1";
		public const string law_110_question = CategoryPrefix + "law_110_question";
		public const string law_111_answer = CategoryPrefix + "law_111_answer";
		public const string law_111_ellen_1 = CategoryPrefix + "law_111_ellen_1";
		public const string law_111_question = CategoryPrefix + "law_111_question";
		public const string law_112_answer = CategoryPrefix + "law_112_answer";
		public const string law_112_ellen_1 = CategoryPrefix + "law_112_ellen_1";
		public const string law_112_question = CategoryPrefix + "law_112_question";
		public const string law_113_answer = CategoryPrefix + "law_113_answer";
		public const string law_113_ellen_1 = CategoryPrefix + "law_113_ellen_1";
		public const string law_113_question = CategoryPrefix + "law_113_question";
		public const string law_114_answer = CategoryPrefix + "law_114_answer";
		public const string law_114_ellen_1 = CategoryPrefix + "law_114_ellen_1";
		public const string law_114_question = CategoryPrefix + "law_114_question";
		public const string law_115_answer = CategoryPrefix + "law_115_answer";
		public const string law_115_ellen_1 = CategoryPrefix + "law_115_ellen_1";
		public const string law_115_question = CategoryPrefix + "law_115_question";
		public const string law_116_answer = CategoryPrefix + "law_116_answer";
		public const string law_116_ellen_1 = CategoryPrefix + "law_116_ellen_1";
		public const string law_116_question = CategoryPrefix + "law_116_question";
		public const string law_117_answer = CategoryPrefix + "law_117_answer";
		public const string law_117_ellen_1 = CategoryPrefix + "law_117_ellen_1";
		public const string law_117_question = CategoryPrefix + "law_117_question";
		public const string law_118_answer = CategoryPrefix + "law_118_answer";
		public const string law_118_ellen_1 = CategoryPrefix + "law_118_ellen_1";
		public const string law_118_question = CategoryPrefix + "law_118_question";
		public const string law_119_answer = CategoryPrefix + "law_119_answer";
		public const string law_119_ellen_1 = CategoryPrefix + "law_119_ellen_1";
		public const string law_119_question = CategoryPrefix + "law_119_question";
		/// <summary>
		/// Each two-digit number from 12 to 18 is followed by the block of ten three-digit numbers
		/// that start with it, so 12 is followed by 120 to 129 and then by 13.
		/// </summary>
		public const string law_12_answer = CategoryPrefix + "law_12_answer";
		public const string law_12_ellen_1 = CategoryPrefix + "law_12_ellen_1";
		public const string law_12_question = CategoryPrefix + "law_12_question";
		public const string law_120_answer = CategoryPrefix + "law_120_answer";
		public const string law_120_ellen_1 = CategoryPrefix + "law_120_ellen_1";
		public const string law_120_question = CategoryPrefix + "law_120_question";
		public const string law_121_answer = CategoryPrefix + "law_121_answer";
		public const string law_121_ellen_1 = CategoryPrefix + "law_121_ellen_1";
		public const string law_121_question = CategoryPrefix + "law_121_question";
		public const string law_122_answer = CategoryPrefix + "law_122_answer";
		public const string law_122_ellen_1 = CategoryPrefix + "law_122_ellen_1";
		public const string law_122_question = CategoryPrefix + "law_122_question";
		public const string law_123_answer = CategoryPrefix + "law_123_answer";
		public const string law_123_ellen_1 = CategoryPrefix + "law_123_ellen_1";
		public const string law_123_question = CategoryPrefix + "law_123_question";
		public const string law_124_answer = CategoryPrefix + "law_124_answer";
		public const string law_124_ellen_1 = CategoryPrefix + "law_124_ellen_1";
		public const string law_124_question = CategoryPrefix + "law_124_question";
		public const string law_125_answer = CategoryPrefix + "law_125_answer";
		public const string law_125_ellen_1 = CategoryPrefix + "law_125_ellen_1";
		public const string law_125_question = CategoryPrefix + "law_125_question";
		public const string law_126_answer = CategoryPrefix + "law_126_answer";
		public const string law_126_ellen_1 = CategoryPrefix + "law_126_ellen_1";
		public const string law_126_question = CategoryPrefix + "law_126_question";
		public const string law_127_answer = CategoryPrefix + "law_127_answer";
		public const string law_127_ellen_1 = CategoryPrefix + "law_127_ellen_1";
		public const string law_127_question = CategoryPrefix + "law_127_question";
		public const string law_128_answer = CategoryPrefix + "law_128_answer";
		public const string law_128_ellen_1 = CategoryPrefix + "law_128_ellen_1";
		public const string law_128_question = CategoryPrefix + "law_128_question";
		public const string law_129_answer = CategoryPrefix + "law_129_answer";
		public const string law_129_ellen_1 = CategoryPrefix + "law_129_ellen_1";
		public const string law_129_question = CategoryPrefix + "law_129_question";
		public const string law_13_answer = CategoryPrefix + "law_13_answer";
		public const string law_13_ellen_1 = CategoryPrefix + "law_13_ellen_1";
		public const string law_13_question = CategoryPrefix + "law_13_question";
		public const string law_130_answer = CategoryPrefix + "law_130_answer";
		public const string law_130_ellen_1 = CategoryPrefix + "law_130_ellen_1";
		public const string law_130_question = CategoryPrefix + "law_130_question";
		public const string law_131_answer = CategoryPrefix + "law_131_answer";
		public const string law_131_ellen_1 = CategoryPrefix + "law_131_ellen_1";
		public const string law_131_question = CategoryPrefix + "law_131_question";
		public const string law_132_answer = CategoryPrefix + "law_132_answer";
		public const string law_132_ellen_1 = CategoryPrefix + "law_132_ellen_1";
		public const string law_132_question = CategoryPrefix + "law_132_question";
		public const string law_133_answer = CategoryPrefix + "law_133_answer";
		public const string law_133_ellen_1 = CategoryPrefix + "law_133_ellen_1";
		public const string law_133_question = CategoryPrefix + "law_133_question";
		public const string law_134_answer = CategoryPrefix + "law_134_answer";
		public const string law_134_ellen_1 = CategoryPrefix + "law_134_ellen_1";
		public const string law_134_question = CategoryPrefix + "law_134_question";
		public const string law_135_answer = CategoryPrefix + "law_135_answer";
		public const string law_135_ellen_1 = CategoryPrefix + "law_135_ellen_1";
		public const string law_135_question = CategoryPrefix + "law_135_question";
		public const string law_136_answer = CategoryPrefix + "law_136_answer";
		public const string law_136_ellen_1 = CategoryPrefix + "law_136_ellen_1";
		public const string law_136_question = CategoryPrefix + "law_136_question";
		public const string law_137_answer = CategoryPrefix + "law_137_answer";
		public const string law_137_ellen_1 = CategoryPrefix + "law_137_ellen_1";
		public const string law_137_question = CategoryPrefix + "law_137_question";
		public const string law_138_answer = CategoryPrefix + "law_138_answer";
		public const string law_138_ellen_1 = CategoryPrefix + "law_138_ellen_1";
		public const string law_138_question = CategoryPrefix + "law_138_question";
		public const string law_139_answer = CategoryPrefix + "law_139_answer";
		public const string law_139_ellen_1 = CategoryPrefix + "law_139_ellen_1";
		public const string law_139_question = CategoryPrefix + "law_139_question";
		public const string law_14_answer = CategoryPrefix + "law_14_answer";
		public const string law_14_ellen_1 = CategoryPrefix + "law_14_ellen_1";
		public const string law_14_question = CategoryPrefix + "law_14_question";
		public const string law_140_answer = CategoryPrefix + "law_140_answer";
		public const string law_140_ellen_1 = CategoryPrefix + "law_140_ellen_1";
		public const string law_140_question = CategoryPrefix + "law_140_question";
		public const string law_141_answer = CategoryPrefix + "law_141_answer";
		public const string law_141_ellen_1 = CategoryPrefix + "law_141_ellen_1";
		public const string law_141_question = CategoryPrefix + "law_141_question";
		public const string law_142_answer = CategoryPrefix + "law_142_answer";
		public const string law_142_ellen_1 = CategoryPrefix + "law_142_ellen_1";
		public const string law_142_question = CategoryPrefix + "law_142_question";
		public const string law_143_answer = CategoryPrefix + "law_143_answer";
		public const string law_143_ellen_1 = CategoryPrefix + "law_143_ellen_1";
		public const string law_143_question = CategoryPrefix + "law_143_question";
		public const string law_144_answer = CategoryPrefix + "law_144_answer";
		public const string law_144_ellen_1 = CategoryPrefix + "law_144_ellen_1";
		public const string law_144_question = CategoryPrefix + "law_144_question";
		public const string law_145_answer = CategoryPrefix + "law_145_answer";
		public const string law_145_ellen_1 = CategoryPrefix + "law_145_ellen_1";
		public const string law_145_question = CategoryPrefix + "law_145_question";
		public const string law_146_answer = CategoryPrefix + "law_146_answer";
		public const string law_146_ellen_1 = CategoryPrefix + "law_146_ellen_1";
		public const string law_146_question = CategoryPrefix + "law_146_question";
		public const string law_147_answer = CategoryPrefix + "law_147_answer";
		public const string law_147_ellen_1 = CategoryPrefix + "law_147_ellen_1";
		public const string law_147_question = CategoryPrefix + "law_147_question";
		public const string law_148_answer = CategoryPrefix + "law_148_answer";
		public const string law_148_ellen_1 = CategoryPrefix + "law_148_ellen_1";
		public const string law_148_question = CategoryPrefix + "law_148_question";
		public const string law_149_answer = CategoryPrefix + "law_149_answer";
		public const string law_149_ellen_1 = CategoryPrefix + "law_149_ellen_1";
		public const string law_149_question = CategoryPrefix + "law_149_question";
		public const string law_15_answer = CategoryPrefix + "law_15_answer";
		public const string law_15_ellen_1 = CategoryPrefix + "law_15_ellen_1";
		public const string law_15_question = CategoryPrefix + "law_15_question";
		public const string law_150_answer = CategoryPrefix + "law_150_answer";
		public const string law_150_ellen_1 = CategoryPrefix + "law_150_ellen_1";
		public const string law_150_question = CategoryPrefix + "law_150_question";
		public const string law_151_answer = CategoryPrefix + "law_151_answer";
		public const string law_151_ellen_1 = CategoryPrefix + "law_151_ellen_1";
		public const string law_151_question = CategoryPrefix + "law_151_question";
		public const string law_152_answer = CategoryPrefix + "law_152_answer";
		public const string law_152_ellen_1 = CategoryPrefix + "law_152_ellen_1";
		public const string law_152_question = CategoryPrefix + "law_152_question";
		public const string law_153_answer = CategoryPrefix + "law_153_answer";
		public const string law_153_ellen_1 = CategoryPrefix + "law_153_ellen_1";
		public const string law_153_question = CategoryPrefix + "law_153_question";
		public const string law_154_answer = CategoryPrefix + "law_154_answer";
		public const string law_154_ellen_1 = CategoryPrefix + "law_154_ellen_1";
		public const string law_154_question = CategoryPrefix + "law_154_question";
		public const string law_155_answer = CategoryPrefix + "law_155_answer";
		public const string law_155_ellen_1 = CategoryPrefix + "law_155_ellen_1";
		public const string law_155_question = CategoryPrefix + "law_155_question";
		public const string law_156_answer = CategoryPrefix + "law_156_answer";
		public const string law_156_ellen_1 = CategoryPrefix + "law_156_ellen_1";
		public const string law_156_question = CategoryPrefix + "law_156_question";
		public const string law_157_answer = CategoryPrefix + "law_157_answer";
		public const string law_157_ellen_1 = CategoryPrefix + "law_157_ellen_1";
		public const string law_157_question = CategoryPrefix + "law_157_question";
		public const string law_158_answer = CategoryPrefix + "law_158_answer";
		public const string law_158_ellen_1 = CategoryPrefix + "law_158_ellen_1";
		public const string law_158_question = CategoryPrefix + "law_158_question";
		public const string law_159_answer = CategoryPrefix + "law_159_answer";
		public const string law_159_ellen_1 = CategoryPrefix + "law_159_ellen_1";
		public const string law_159_question = CategoryPrefix + "law_159_question";
		public const string law_16_answer = CategoryPrefix + "law_16_answer";
		public const string law_16_ellen_1 = CategoryPrefix + "law_16_ellen_1";
		public const string law_16_question = CategoryPrefix + "law_16_question";
		public const string law_160_answer = CategoryPrefix + "law_160_answer";
		public const string law_160_ellen_1 = CategoryPrefix + "law_160_ellen_1";
		public const string law_160_question = CategoryPrefix + "law_160_question";
		public const string law_161_answer = CategoryPrefix + "law_161_answer";
		public const string law_161_ellen_1 = CategoryPrefix + "law_161_ellen_1";
		public const string law_161_question = CategoryPrefix + "law_161_question";
		public const string law_162_answer = CategoryPrefix + "law_162_answer";
		public const string law_162_ellen_1 = CategoryPrefix + "law_162_ellen_1";
		public const string law_162_question = CategoryPrefix + "law_162_question";
		public const string law_163_answer = CategoryPrefix + "law_163_answer";
		public const string law_163_ellen_1 = CategoryPrefix + "law_163_ellen_1";
		public const string law_163_question = CategoryPrefix + "law_163_question";
		public const string law_164_answer = CategoryPrefix + "law_164_answer";
		public const string law_164_ellen_1 = CategoryPrefix + "law_164_ellen_1";
		public const string law_164_question = CategoryPrefix + "law_164_question";
		public const string law_165_answer = CategoryPrefix + "law_165_answer";
		public const string law_165_ellen_1 = CategoryPrefix + "law_165_ellen_1";
		public const string law_165_question = CategoryPrefix + "law_165_question";
		public const string law_166_answer = CategoryPrefix + "law_166_answer";
		public const string law_166_ellen_1 = CategoryPrefix + "law_166_ellen_1";
		public const string law_166_question = CategoryPrefix + "law_166_question";
		public const string law_167_answer = CategoryPrefix + "law_167_answer";
		public const string law_167_ellen_1 = CategoryPrefix + "law_167_ellen_1";
		public const string law_167_question = CategoryPrefix + "law_167_question";
		public const string law_168_answer = CategoryPrefix + "law_168_answer";
		public const string law_168_ellen_1 = CategoryPrefix + "law_168_ellen_1";
		public const string law_168_question = CategoryPrefix + "law_168_question";
		public const string law_169_answer = CategoryPrefix + "law_169_answer";
		public const string law_169_ellen_1 = CategoryPrefix + "law_169_ellen_1";
		public const string law_169_question = CategoryPrefix + "law_169_question";
		public const string law_17_answer = CategoryPrefix + "law_17_answer";
		public const string law_17_ellen_1 = CategoryPrefix + "law_17_ellen_1";
		public const string law_17_question = CategoryPrefix + "law_17_question";
		public const string law_170_answer = CategoryPrefix + "law_170_answer";
		public const string law_170_ellen_1 = CategoryPrefix + "law_170_ellen_1";
		public const string law_170_question = CategoryPrefix + "law_170_question";
		public const string law_171_answer = CategoryPrefix + "law_171_answer";
		public const string law_171_ellen_1 = CategoryPrefix + "law_171_ellen_1";
		public const string law_171_question = CategoryPrefix + "law_171_question";
		public const string law_172_answer = CategoryPrefix + "law_172_answer";
		public const string law_172_ellen_1 = CategoryPrefix + "law_172_ellen_1";
		public const string law_172_question = CategoryPrefix + "law_172_question";
		public const string law_173_answer = CategoryPrefix + "law_173_answer";
		public const string law_173_ellen_1 = CategoryPrefix + "law_173_ellen_1";
		public const string law_173_question = CategoryPrefix + "law_173_question";
		public const string law_174_answer = CategoryPrefix + "law_174_answer";
		public const string law_174_ellen_1 = CategoryPrefix + "law_174_ellen_1";
		public const string law_174_question = CategoryPrefix + "law_174_question";
		public const string law_175_answer = CategoryPrefix + "law_175_answer";
		public const string law_175_ellen_1 = CategoryPrefix + "law_175_ellen_1";
		public const string law_175_question = CategoryPrefix + "law_175_question";
		public const string law_176_answer = CategoryPrefix + "law_176_answer";
		public const string law_176_ellen_1 = CategoryPrefix + "law_176_ellen_1";
		public const string law_176_question = CategoryPrefix + "law_176_question";
		public const string law_177_answer = CategoryPrefix + "law_177_answer";
		public const string law_177_ellen_1 = CategoryPrefix + "law_177_ellen_1";
		public const string law_177_question = CategoryPrefix + "law_177_question";
		public const string law_178_answer = CategoryPrefix + "law_178_answer";
		public const string law_178_ellen_1 = CategoryPrefix + "law_178_ellen_1";
		public const string law_178_question = CategoryPrefix + "law_178_question";
		public const string law_179_answer = CategoryPrefix + "law_179_answer";
		public const string law_179_ellen_1 = CategoryPrefix + "law_179_ellen_1";
		public const string law_179_question = CategoryPrefix + "law_179_question";
		public const string law_18_answer = CategoryPrefix + "law_18_answer";
		public const string law_18_ellen_1 = CategoryPrefix + "law_18_ellen_1";
		public const string law_18_question = CategoryPrefix + "law_18_question";
		/// <summary>
		/// The 18x block is the last three-digit block, and it ends at 188 rather than 189, since
		/// 188 is the highest number with keys. There is no constant for 189 or above, and a
		/// reference to one such as law_189_answer fails to compile.
		/// </summary>
		public const string law_180_answer = CategoryPrefix + "law_180_answer";
		public const string law_180_ellen_1 = CategoryPrefix + "law_180_ellen_1";
		public const string law_180_question = CategoryPrefix + "law_180_question";
		public const string law_181_answer = CategoryPrefix + "law_181_answer";
		public const string law_181_ellen_1 = CategoryPrefix + "law_181_ellen_1";
		public const string law_181_question = CategoryPrefix + "law_181_question";
		public const string law_182_answer = CategoryPrefix + "law_182_answer";
		public const string law_182_ellen_1 = CategoryPrefix + "law_182_ellen_1";
		public const string law_182_question = CategoryPrefix + "law_182_question";
		public const string law_183_answer = CategoryPrefix + "law_183_answer";
		public const string law_183_ellen_1 = CategoryPrefix + "law_183_ellen_1";
		public const string law_183_question = CategoryPrefix + "law_183_question";
		public const string law_184_answer = CategoryPrefix + "law_184_answer";
		public const string law_184_ellen_1 = CategoryPrefix + "law_184_ellen_1";
		public const string law_184_question = CategoryPrefix + "law_184_question";
		public const string law_185_answer = CategoryPrefix + "law_185_answer";
		public const string law_185_ellen_1 = CategoryPrefix + "law_185_ellen_1";
		public const string law_185_question = CategoryPrefix + "law_185_question";
		public const string law_186_answer = CategoryPrefix + "law_186_answer";
		public const string law_186_ellen_1 = CategoryPrefix + "law_186_ellen_1";
		public const string law_186_question = CategoryPrefix + "law_186_question";
		public const string law_187_answer = CategoryPrefix + "law_187_answer";
		public const string law_187_ellen_1 = CategoryPrefix + "law_187_ellen_1";
		public const string law_187_question = CategoryPrefix + "law_187_question";
		public const string law_188_answer = CategoryPrefix + "law_188_answer";
		public const string law_188_ellen_1 = CategoryPrefix + "law_188_ellen_1";
		public const string law_188_question = CategoryPrefix + "law_188_question";
		/// <summary>
		/// 19 follows 188 and has no three-digit block of its own, because no number from 190
		/// upward has keys. law_188 and law_19_ first differ at the sixth character, where 8 comes
		/// before 9.
		/// </summary>
		public const string law_19_answer = CategoryPrefix + "law_19_answer";
		public const string law_19_ellen_1 = CategoryPrefix + "law_19_ellen_1";
		public const string law_19_question = CategoryPrefix + "law_19_question";
		/// <summary>
		/// Number 2 appears only after every number that starts with 1, from 1 through 188, because
		/// the first differing character, 1 against 2, decides the position. From here each leading
		/// digit brings only its two-digit numbers, 20 to 29 in this case.
		/// </summary>
		public const string law_2_answer = CategoryPrefix + "law_2_answer";
		public const string law_2_ellen_1 = CategoryPrefix + "law_2_ellen_1";
		public const string law_2_question = CategoryPrefix + "law_2_question";
		public const string law_20_answer = CategoryPrefix + "law_20_answer";
		public const string law_20_ellen_1 = CategoryPrefix + "law_20_ellen_1";
		public const string law_20_question = CategoryPrefix + "law_20_question";
		public const string law_21_answer = CategoryPrefix + "law_21_answer";
		public const string law_21_ellen_1 = CategoryPrefix + "law_21_ellen_1";
		public const string law_21_question = CategoryPrefix + "law_21_question";
		public const string law_22_answer = CategoryPrefix + "law_22_answer";
		public const string law_22_ellen_1 = CategoryPrefix + "law_22_ellen_1";
		public const string law_22_question = CategoryPrefix + "law_22_question";
		public const string law_23_answer = CategoryPrefix + "law_23_answer";
		public const string law_23_ellen_1 = CategoryPrefix + "law_23_ellen_1";
		public const string law_23_question = CategoryPrefix + "law_23_question";
		public const string law_24_answer = CategoryPrefix + "law_24_answer";
		public const string law_24_ellen_1 = CategoryPrefix + "law_24_ellen_1";
		public const string law_24_question = CategoryPrefix + "law_24_question";
		public const string law_25_answer = CategoryPrefix + "law_25_answer";
		public const string law_25_ellen_1 = CategoryPrefix + "law_25_ellen_1";
		public const string law_25_question = CategoryPrefix + "law_25_question";
		public const string law_26_answer = CategoryPrefix + "law_26_answer";
		public const string law_26_ellen_1 = CategoryPrefix + "law_26_ellen_1";
		public const string law_26_question = CategoryPrefix + "law_26_question";
		public const string law_27_answer = CategoryPrefix + "law_27_answer";
		public const string law_27_ellen_1 = CategoryPrefix + "law_27_ellen_1";
		public const string law_27_question = CategoryPrefix + "law_27_question";
		public const string law_28_answer = CategoryPrefix + "law_28_answer";
		public const string law_28_ellen_1 = CategoryPrefix + "law_28_ellen_1";
		public const string law_28_question = CategoryPrefix + "law_28_question";
		public const string law_29_answer = CategoryPrefix + "law_29_answer";
		public const string law_29_ellen_1 = CategoryPrefix + "law_29_ellen_1";
		public const string law_29_question = CategoryPrefix + "law_29_question";
		/// <summary>
		/// The same layout repeats for each leading digit from 3 to 9: the single digit, then its
		/// ten two-digit numbers, each as an answer, _1 and question triple.
		/// </summary>
		public const string law_3_answer = CategoryPrefix + "law_3_answer";
		public const string law_3_ellen_1 = CategoryPrefix + "law_3_ellen_1";
		public const string law_3_question = CategoryPrefix + "law_3_question";
		public const string law_30_answer = CategoryPrefix + "law_30_answer";
		public const string law_30_ellen_1 = CategoryPrefix + "law_30_ellen_1";
		public const string law_30_question = CategoryPrefix + "law_30_question";
		public const string law_31_answer = CategoryPrefix + "law_31_answer";
		public const string law_31_ellen_1 = CategoryPrefix + "law_31_ellen_1";
		public const string law_31_question = CategoryPrefix + "law_31_question";
		public const string law_32_answer = CategoryPrefix + "law_32_answer";
		public const string law_32_ellen_1 = CategoryPrefix + "law_32_ellen_1";
		public const string law_32_question = CategoryPrefix + "law_32_question";
		public const string law_33_answer = CategoryPrefix + "law_33_answer";
		public const string law_33_ellen_1 = CategoryPrefix + "law_33_ellen_1";
		public const string law_33_question = CategoryPrefix + "law_33_question";
		public const string law_34_answer = CategoryPrefix + "law_34_answer";
		public const string law_34_ellen_1 = CategoryPrefix + "law_34_ellen_1";
		public const string law_34_question = CategoryPrefix + "law_34_question";
		public const string law_35_answer = CategoryPrefix + "law_35_answer";
		public const string law_35_ellen_1 = CategoryPrefix + "law_35_ellen_1";
		public const string law_35_question = CategoryPrefix + "law_35_question";
		public const string law_36_answer = CategoryPrefix + "law_36_answer";
		public const string law_36_ellen_1 = CategoryPrefix + "law_36_ellen_1";
		public const string law_36_question = CategoryPrefix + "law_36_question";
		public const string law_37_answer = CategoryPrefix + "law_37_answer";
		public const string law_37_ellen_1 = CategoryPrefix + "law_37_ellen_1";
		public const string law_37_question = CategoryPrefix + "law_37_question";
		public const string law_38_answer = CategoryPrefix + "law_38_answer";
		public const string law_38_ellen_1 = CategoryPrefix + "law_38_ellen_1";
		public const string law_38_question = CategoryPrefix + "law_38_question";
		public const string law_39_answer = CategoryPrefix + "law_39_answer";
		public const string law_39_ellen_1 = CategoryPrefix + "law_39_ellen_1";
		public const string law_39_question = CategoryPrefix + "law_39_question";
		public const string law_4_answer = CategoryPrefix + "law_4_answer";
		public const string law_4_ellen_1 = CategoryPrefix + "law_4_ellen_1";
		public const string law_4_question = CategoryPrefix + "law_4_question";
		public const string law_40_answer = CategoryPrefix + "law_40_answer";
		public const string law_40_ellen_1 = CategoryPrefix + "law_40_ellen_1";
		public const string law_40_question = CategoryPrefix + "law_40_question";
		public const string law_41_answer = CategoryPrefix + "law_41_answer";
		public const string law_41_ellen_1 = CategoryPrefix + "law_41_ellen_1";
		public const string law_41_question = CategoryPrefix + "law_41_question";
		public const string law_42_answer = CategoryPrefix + "law_42_answer";
		public const string law_42_ellen_1 = CategoryPrefix + "law_42_ellen_1";
		public const string law_42_question = CategoryPrefix + "law_42_question";
		public const string law_43_answer = CategoryPrefix + "law_43_answer";
		public const string law_43_ellen_1 = CategoryPrefix + "law_43_ellen_1";
		public const string law_43_question = CategoryPrefix + "law_43_question";
		public const string law_44_answer = CategoryPrefix + "law_44_answer";
		public const string law_44_ellen_1 = CategoryPrefix + "law_44_ellen_1";
		public const string law_44_question = CategoryPrefix + "law_44_question";
		public const string law_45_answer = CategoryPrefix + "law_45_answer";
		public const string law_45_ellen_1 = CategoryPrefix + "law_45_ellen_1";
		public const string law_45_question = CategoryPrefix + "law_45_question";
		public const string law_46_answer = CategoryPrefix + "law_46_answer";
		public const string law_46_ellen_1 = CategoryPrefix + "law_46_ellen_1";
		public const string law_46_question = CategoryPrefix + "law_46_question";
		public const string law_47_answer = CategoryPrefix + "law_47_answer";
		public const string law_47_ellen_1 = CategoryPrefix + "law_47_ellen_1";
		public const string law_47_question = CategoryPrefix + "law_47_question";
		public const string law_48_answer = CategoryPrefix + "law_48_answer";
		public const string law_48_ellen_1 = CategoryPrefix + "law_48_ellen_1";
		public const string law_48_question = CategoryPrefix + "law_48_question";
		public const string law_49_answer = CategoryPrefix + "law_49_answer";
		public const string law_49_ellen_1 = CategoryPrefix + "law_49_ellen_1";
		public const string law_49_question = CategoryPrefix + "law_49_question";
		public const string law_5_answer = CategoryPrefix + "law_5_answer";
		public const string law_5_ellen_1 = CategoryPrefix + "law_5_ellen_1";
		public const string law_5_question = CategoryPrefix + "law_5_question";
		public const string law_50_answer = CategoryPrefix + "law_50_answer";
		public const string law_50_ellen_1 = CategoryPrefix + "law_50_ellen_1";
		public const string law_50_question = CategoryPrefix + "law_50_question";
		public const string law_51_answer = CategoryPrefix + "law_51_answer";
		public const string law_51_ellen_1 = CategoryPrefix + "law_51_ellen_1";
		public const string law_51_question = CategoryPrefix + "law_51_question";
		public const string law_52_answer = CategoryPrefix + "law_52_answer";
		public const string law_52_ellen_1 = CategoryPrefix + "law_52_ellen_1";
		public const string law_52_question = CategoryPrefix + "law_52_question";
		public const string law_53_answer = CategoryPrefix + "law_53_answer";
		public const string law_53_ellen_1 = CategoryPrefix + "law_53_ellen_1";
		public const string law_53_question = CategoryPrefix + "law_53_question";
		public const string law_54_answer = CategoryPrefix + "law_54_answer";
		public const string law_54_ellen_1 = CategoryPrefix + "law_54_ellen_1";
		public const string law_54_question = CategoryPrefix + "law_54_question";
		public const string law_55_answer = CategoryPrefix + "law_55_answer";
		public const string law_55_ellen_1 = CategoryPrefix + "law_55_ellen_1";
		public const string law_55_question = CategoryPrefix + "law_55_question";
		public const string law_56_answer = CategoryPrefix + "law_56_answer";
		public const string law_56_ellen_1 = CategoryPrefix + "law_56_ellen_1";
		public const string law_56_question = CategoryPrefix + "law_56_question";
		public const string law_57_answer = CategoryPrefix + "law_57_answer";
		public const string law_57_ellen_1 = CategoryPrefix + "law_57_ellen_1";
		public const string law_57_question = CategoryPrefix + "law_57_question";
		public const string law_58_answer = CategoryPrefix + "law_58_answer";
		public const string law_58_ellen_1 = CategoryPrefix + "law_58_ellen_1";
		public const string law_58_question = CategoryPrefix + "law_58_question";
		public const string law_59_answer = CategoryPrefix + "law_59_answer";
		public const string law_59_ellen_1 = CategoryPrefix + "law_59_ellen_1";
		public const string law_59_question = CategoryPrefix + "law_59_question";
		public const string law_6_answer = CategoryPrefix + "law_6_answer";
		public const string law_6_ellen_1 = CategoryPrefix + "law_6_ellen_1";
		public const string law_6_question = CategoryPrefix + "law_6_question";
		public const string law_60_answer = CategoryPrefix + "law_60_answer";
		public const string law_60_ellen_1 = CategoryPrefix + "law_60_ellen_1";
		public const string law_60_question = CategoryPrefix + "law_60_question";
		public const string law_61_answer = CategoryPrefix + "law_61_answer";
		public const string law_61_ellen_1 = CategoryPrefix + "law_61_ellen_1";
		public const string law_61_question = CategoryPrefix + "law_61_question";
		public const string law_62_answer = CategoryPrefix + "law_62_answer";
		public const string law_62_ellen_1 = CategoryPrefix + "law_62_ellen_1";
		public const string law_62_question = CategoryPrefix + "law_62_question";
		public const string law_63_answer = CategoryPrefix + "law_63_answer";
		public const string law_63_ellen_1 = CategoryPrefix + "law_63_ellen_1";
		public const string law_63_question = CategoryPrefix + "law_63_question";
		public const string law_64_answer = CategoryPrefix + "law_64_answer";
		public const string law_64_ellen_1 = CategoryPrefix + "law_64_ellen_1";
		public const string law_64_question = CategoryPrefix + "law_64_question";
		public const string law_65_answer = CategoryPrefix + "law_65_answer";
		public const string law_65_ellen_1 = CategoryPrefix + "law_65_ellen_1";
		public const string law_65_question = CategoryPrefix + "law_65_question";
		public const string law_66_answer = CategoryPrefix + "law_66_answer";
		public const string law_66_ellen_1 = CategoryPrefix + "law_66_ellen_1";
		public const string law_66_question = CategoryPrefix + "law_66_question";
		public const string law_67_answer = CategoryPrefix + "law_67_answer";
		public const string law_67_ellen_1 = CategoryPrefix + "law_67_ellen_1";
		public const string law_67_question = CategoryPrefix + "law_67_question";
		public const string law_68_answer = CategoryPrefix + "law_68_answer";
		public const string law_68_ellen_1 = CategoryPrefix + "law_68_ellen_1";
		public const string law_68_question = CategoryPrefix + "law_68_question";
		public const string law_69_answer = CategoryPrefix + "law_69_answer";
		public const string law_69_ellen_1 = CategoryPrefix + "law_69_ellen_1";
		public const string law_69_question = CategoryPrefix + "law_69_question";
		public const string law_7_answer = CategoryPrefix + "law_7_answer";
		public const string law_7_ellen_1 = CategoryPrefix + "law_7_ellen_1";
		public const string law_7_question = CategoryPrefix + "law_7_question";
		public const string law_70_answer = CategoryPrefix + "law_70_answer";
		public const string law_70_ellen_1 = CategoryPrefix + "law_70_ellen_1";
		public const string law_70_question = CategoryPrefix + "law_70_question";
		public const string law_71_answer = CategoryPrefix + "law_71_answer";
		public const string law_71_ellen_1 = CategoryPrefix + "law_71_ellen_1";
		public const string law_71_question = CategoryPrefix + "law_71_question";
		public const string law_72_answer = CategoryPrefix + "law_72_answer";
		public const string law_72_ellen_1 = CategoryPrefix + "law_72_ellen_1";
		public const string law_72_question = CategoryPrefix + "law_72_question";
		public const string law_73_answer = CategoryPrefix + "law_73_answer";
		public const string law_73_ellen_1 = CategoryPrefix + "law_73_ellen_1";
		public const string law_73_question = CategoryPrefix + "law_73_question";
		public const string law_74_answer = CategoryPrefix + "law_74_answer";
		public const string law_74_ellen_1 = CategoryPrefix + "law_74_ellen_1";
		public const string law_74_question = CategoryPrefix + "law_74_question";
		public const string law_75_answer = CategoryPrefix + "law_75_answer";
		public const string law_75_ellen_1 = CategoryPrefix + "law_75_ellen_1";
		public const string law_75_question = CategoryPrefix + "law_75_question";
		public const string law_76_answer = CategoryPrefix + "law_76_answer";
		public const string law_76_ellen_1 = CategoryPrefix + "law_76_ellen_1";
		public const string law_76_question = CategoryPrefix + "law_76_question";
		public const string law_77_answer = CategoryPrefix + "law_77_answer";
		public const string law_77_ellen_1 = CategoryPrefix + "law_77_ellen_1";
		public const string law_77_question = CategoryPrefix + "law_77_question";
		public const string law_78_answer = CategoryPrefix + "law_78_answer";
		public const string law_78_ellen_1 = CategoryPrefix + "law_78_ellen_1";
		public const string law_78_question = CategoryPrefix + "law_78_question";
		public const string law_79_answer = CategoryPrefix + "law_79_answer";
		public const string law_79_ellen_1 = CategoryPrefix + "law_79_ellen_1";
		public const string law_79_question = CategoryPrefix + "law_79_question";
		public const string law_8_answer = CategoryPrefix + "law_8_answer";
		public const string law_8_ellen_1 = CategoryPrefix + "law_8_ellen_1";
		public const string law_8_question = CategoryPrefix + "law_8_question";
		public const string law_80_answer = CategoryPrefix + "law_80_answer";
		public const string law_80_ellen_1 = CategoryPrefix + "law_80_ellen_1";
		public const string law_80_question = CategoryPrefix + "law_80_question";
		public const string law_81_answer = CategoryPrefix + "law_81_answer";
		public const string law_81_ellen_1 = CategoryPrefix + "law_81_ellen_1";
		public const string law_81_question = CategoryPrefix + "law_81_question";
		public const string law_82_answer = CategoryPrefix + "law_82_answer";
		public const string law_82_ellen_1 = CategoryPrefix + "law_82_ellen_1";
		public const string law_82_question = CategoryPrefix + "law_82_question";
		public const string law_83_answer = CategoryPrefix + "law_83_answer";
		public const string law_83_ellen_1 = CategoryPrefix + "law_83_ellen_1";
		public const string law_83_question = CategoryPrefix + "law_83_question";
		public const string law_84_answer = CategoryPrefix + "law_84_answer";
		public const string law_84_ellen_1 = CategoryPrefix + "law_84_ellen_1";
		public const string law_84_question = CategoryPrefix + "law_84_question";
		public const string law_85_answer = CategoryPrefix + "law_85_answer";
		public const string law_85_ellen_1 = CategoryPrefix + "law_85_ellen_1";
		public const string law_85_question = CategoryPrefix + "law_85_question";
		public const string law_86_answer = CategoryPrefix + "law_86_answer";
		public const string law_86_ellen_1 = CategoryPrefix + "law_86_ellen_1";
		public const string law_86_question = CategoryPrefix + "law_86_question";
		public const string law_87_answer = CategoryPrefix + "law_87_answer";
		public const string law_87_ellen_1 = CategoryPrefix + "law_87_ellen_1";
		public const string law_87_question = CategoryPrefix + "law_87_question";
		public const string law_88_answer = CategoryPrefix + "law_88_answer";
		public const string law_88_ellen_1 = CategoryPrefix + "law_88_ellen_1";
		public const string law_88_question = CategoryPrefix + "law_88_question";
		public const string law_89_answer = CategoryPrefix + "law_89_answer";
		public const string law_89_ellen_1 = CategoryPrefix + "law_89_ellen_1";
		public const string law_89_question = CategoryPrefix + "law_89_question";
		/// <summary>
		/// Number 9 and its block 90 to 99 close the numeric entries, because 9 is the highest
		/// leading digit, even though the largest number, 188, is listed much earlier.
		/// </summary>
		public const string law_9_answer = CategoryPrefix + "law_9_answer";
		public const string law_9_ellen_1 = CategoryPrefix + "law_9_ellen_1";
		public const string law_9_question = CategoryPrefix + "law_9_question";
		public const string law_90_answer = CategoryPrefix + "law_90_answer";
		public const string law_90_ellen_1 = CategoryPrefix + "law_90_ellen_1";
		public const string law_90_question = CategoryPrefix + "law_90_question";
		public const string law_91_answer = CategoryPrefix + "law_91_answer";
		public const string law_91_ellen_1 = CategoryPrefix + "law_91_ellen_1";
		public const string law_91_question = CategoryPrefix + "law_91_question";
		public const string law_92_answer = CategoryPrefix + "law_92_answer";
		public const string law_92_ellen_1 = CategoryPrefix + "law_92_ellen_1";
		public const string law_92_question = CategoryPrefix + "law_92_question";
		public const string law_93_answer = CategoryPrefix + "law_93_answer";
		public const string law_93_ellen_1 = CategoryPrefix + "law_93_ellen_1";
		public const string law_93_question = CategoryPrefix + "law_93_question";
		public const string law_94_answer = CategoryPrefix + "law_94_answer";
		public const string law_94_ellen_1 = CategoryPrefix + "law_94_ellen_1";
		public const string law_94_question = CategoryPrefix + "law_94_question";
		public const string law_95_answer = CategoryPrefix + "law_95_answer";
		public const string law_95_ellen_1 = CategoryPrefix + "law_95_ellen_1";
		public const string law_95_question = CategoryPrefix + "law_95_question";
		public const string law_96_answer = CategoryPrefix + "law_96_answer";
		public const string law_96_ellen_1 = CategoryPrefix + "law_96_ellen_1";
		public const string law_96_question = CategoryPrefix + "law_96_question";
		public const string law_97_answer = CategoryPrefix + "law_97_answer";
		public const string law_97_ellen_1 = CategoryPrefix + "law_97_ellen_1";
		public const string law_97_question = CategoryPrefix + "law_97_question";
		public const string law_98_answer = CategoryPrefix + "law_98_answer";
		public const string law_98_ellen_1 = CategoryPrefix + "law_98_ellen_1";
		public const string law_98_question = CategoryPrefix + "law_98_question";
		/// <summary>
		/// The question key just after this is the last numeric key. With 188 numbers and three
		/// keys each, the numbered part of the class holds 564 constants.
		/// </summary>
		public const string law_99_answer = CategoryPrefix + "law_99_answer";
		public const string law_99_ellen_1 = CategoryPrefix + "law_99_ellen_1";
		public const string law_99_question = CategoryPrefix + "law_99_question";
		/// <summary>
		/// The four keys from here on carry no number and cover the category as a whole. They come
		/// after law_99_question because law_99 and law_description first differ at the fifth
		/// character, where a digit ranks before a letter. The prefix is the same, so this value is
		/// law__law_description.
		/// </summary>
		public const string law_description = CategoryPrefix + "law_description";
		/// <summary>
		/// law_description_short comes after law_description because it is that name with _short
		/// added, and a name that is a prefix of another is listed first. The two are still
		/// separate keys with distinct values.
		/// </summary>
		public const string law_description_short = CategoryPrefix + "law_description_short";
		/// <summary>
		/// law_name follows both description keys because n ranks after d at the fifth character,
		/// and its value is law__law_name. Renaming the C# field leaves the string as it was, and
		/// editing the string leaves the field name as it was, so the two can drift apart unless
		/// both are changed together.
		/// </summary>
		public const string law_name = CategoryPrefix + "law_name";
		/// <summary>
		/// law_prompt is the last field, placed after law_name because p follows n. A new category
		/// key needs one more const built from CategoryPrefix. The compiler rejects a field name
		/// already used in the class but does not reject a repeated string value.
		/// </summary>
		public const string law_prompt = CategoryPrefix + "law_prompt";
	}
}
