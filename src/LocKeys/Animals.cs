/*
 * Defines named string keys for one category as compile-time constants, so callers refer to a key
 * through a member instead of retyping its text. Each value is the category prefix followed by the
 * member's own name, and the members come in groups of three per numbered item, followed by a few
 * category-level keys. There is no state and no method; the class only supplies text. Because the
 * members are const, their values are copied into every compiled caller, and a mistyped value here
 * is not caught by the compiler.
 */
namespace LocKeys {
    /// <summary>
    /// Being static, the class cannot be instantiated or inherited, and it declares only const
    /// string members. A reference such as Animals.animals_5_question therefore needs no object and
    /// no field read, because the compiler substitutes the literal. The compiler rejects two
    /// members with the same name but does not check values, so two constants could share one value
    /// without error. Here each value differs because each one embeds its own distinct member name.
    /// </summary>
    public static class Animals {
        /// <summary>
        /// Every value in the class starts with these nine characters, two trailing underscores
        /// included, and then repeats the member name. For example, animals_42_question holds
        /// animals__animals_42_question. The other constants are written as full literals, not
        /// built from this one, so editing this value alone leaves them unchanged, and the pairing
        /// only holds if all of them are edited together. Removing the first nine characters of any
        /// key gives back the member name.
        /// </summary>
        public const string CategoryPrefix = "animals__";
        /// <summary>
        /// Each numbered item has exactly three keys, ending in _answer, _norsavan_1 and _question.
        /// Items run from 1 to 197 with no gaps, which gives 197 × 3 = 591 item keys. The four
        /// category-level keys at the end of the class bring the total to 595, not counting the
        /// prefix itself. A numbered item that lacks one of the three suffixes breaks this pattern.
        /// </summary>
        public const string animals_1_answer = "animals__animals_1_answer";
        /// <summary>
        /// The middle key of each item ends in norsavan_1, and no other number after norsavan
        /// appears anywhere in the class. Any name built from an item number and a suffix therefore
        /// has to include that trailing _1. Worked length: the name animals_1_norsavan_1 is 20
        /// characters long, and its value, with the nine-character prefix added, is 29.
        /// </summary>
        public const string animals_1_norsavan_1 = "animals__animals_1_norsavan_1";
        /// <summary>
        /// Inside each item the three suffixes appear in alphabetical order (answer, norsavan_1,
        /// question), so the question key closes the item's group. Item 1 comes first only because
        /// item numbers are ordered as text. The same text order puts item 10, not item 2, directly
        /// after it.
        /// </summary>
        public const string animals_1_question = "animals__animals_1_question";
        /// <summary>
        /// Items 10 and then 100 through 109 follow item 1 because item numbers are compared as
        /// digit strings. A shorter number comes before every longer number that begins with it: 1
        /// is a prefix of 10, and 10 is a prefix of 100. To find an item, look for its leading
        /// digits first rather than counting down numerically from the top.
        /// </summary>
        public const string animals_10_answer = "animals__animals_10_answer";
        public const string animals_10_norsavan_1 = "animals__animals_10_norsavan_1";
        public const string animals_10_question = "animals__animals_10_question";
        /// <summary>
        /// Items 100 to 109 make up ten items and thirty keys before item 11 resumes. A three-digit
        /// item sits in the run opened by its first two digits, so item 105 appears after item 10
        /// and before item 11. In numeric order it would come after item 99.
        /// </summary>
        public const string animals_100_answer = "animals__animals_100_answer";
        public const string animals_100_norsavan_1 = "animals__animals_100_norsavan_1";
        public const string animals_100_question = "animals__animals_100_question";
        public const string animals_101_answer = "animals__animals_101_answer";
        public const string animals_101_norsavan_1 = "animals__animals_101_norsavan_1";
        public const string animals_101_question = "animals__animals_101_question";
        public const string animals_102_answer = "animals__animals_102_answer";
        public const string animals_102_norsavan_1 = "animals__animals_102_norsavan_1";
        public const string animals_102_question = "animals__animals_102_question";
        public const string animals_103_answer = "animals__animals_103_answer";
        public const string animals_103_norsavan_1 = "animals__animals_103_norsavan_1";
        public const string animals_103_question = "animals__animals_103_question";
        public const string animals_104_answer = "animals__animals_104_answer";
        public const string animals_104_norsavan_1 = "animals__animals_104_norsavan_1";
        public const string animals_104_question = "animals__animals_104_question";
        public const string animals_105_answer = "animals__animals_105_answer";
        public const string animals_105_norsavan_1 = "animals__animals_105_norsavan_1";
        public const string animals_105_question = "animals__animals_105_question";
        public const string animals_106_answer = "animals__animals_106_answer";
        public const string animals_106_norsavan_1 = "animals__animals_106_norsavan_1";
        public const string animals_106_question = "animals__animals_106_question";
        public const string animals_107_answer = "animals__animals_107_answer";
        public const string animals_107_norsavan_1 = "animals__animals_107_norsavan_1";
        public const string animals_107_question = "animals__animals_107_question";
        public const string animals_108_answer = "animals__animals_108_answer";
        public const string animals_108_norsavan_1 = "animals__animals_108_norsavan_1";
        public const string animals_108_question = "animals__animals_108_question";
        public const string animals_109_answer = "animals__animals_109_answer";
        public const string animals_109_norsavan_1 = "animals__animals_109_norsavan_1";
        public const string animals_109_question = "animals__animals_109_question";
        /// <summary>
        /// Item 11 opens the next run. Each run is one two-digit item followed by its ten
        /// three-digit extensions, which is eleven items or 33 keys. Runs 10 through 18 are
        /// complete in this class. Run 19 is shorter because the highest item number present is
        /// 197.
        /// </summary>
        public const string animals_11_answer = "animals__animals_11_answer";
        public const string animals_11_norsavan_1 = "animals__animals_11_norsavan_1";
        public const string animals_11_question = "animals__animals_11_question";
        /// <summary>
        /// Items 110 to 119 fall between item 11 and item 12, by the same rule that placed 100 to
        /// 109. Counting from the top, the answer key of item 110 is preceded by item 1 (3 keys),
        /// the whole of run 10 (33 keys) and item 11 (3 keys), which makes 39 keys ahead of it.
        /// </summary>
        public const string animals_110_answer = "animals__animals_110_answer";
        public const string animals_110_norsavan_1 = "animals__animals_110_norsavan_1";
        public const string animals_110_question = "animals__animals_110_question";
        public const string animals_111_answer = "animals__animals_111_answer";
        public const string animals_111_norsavan_1 = "animals__animals_111_norsavan_1";
        public const string animals_111_question = "animals__animals_111_question";
        public const string animals_112_answer = "animals__animals_112_answer";
        public const string animals_112_norsavan_1 = "animals__animals_112_norsavan_1";
        public const string animals_112_question = "animals__animals_112_question";
        public const string animals_113_answer = "animals__animals_113_answer";
        public const string animals_113_norsavan_1 = "animals__animals_113_norsavan_1";
        public const string animals_113_question = "animals__animals_113_question";
        public const string animals_114_answer = "animals__animals_114_answer";
        public const string animals_114_norsavan_1 = "animals__animals_114_norsavan_1";
        public const string animals_114_question = "animals__animals_114_question";
        public const string animals_115_answer = "animals__animals_115_answer";
        public const string animals_115_norsavan_1 = "animals__animals_115_norsavan_1";
        public const string animals_115_question = "animals__animals_115_question";
        public const string animals_116_answer = "animals__animals_116_answer";
        public const string animals_116_norsavan_1 = "animals__animals_116_norsavan_1";
        public const string animals_116_question = "animals__animals_116_question";
        public const string animals_117_answer = "animals__animals_117_answer";
        public const string animals_117_norsavan_1 = "animals__animals_117_norsavan_1";
        public const string animals_117_question = "animals__animals_117_question";
        public const string animals_118_answer = "animals__animals_118_answer";
        public const string animals_118_norsavan_1 = "animals__animals_118_norsavan_1";
        public const string animals_118_question = "animals__animals_118_question";
        public const string animals_119_answer = "animals__animals_119_answer";
        public const string animals_119_norsavan_1 = "animals__animals_119_norsavan_1";
        public const string animals_119_question = "animals__animals_119_question";
        /// <summary>
        /// Item 1 and two complete runs of eleven come before item 12, which is 1 + 22 = 23 items.
        /// At three keys each, 69 keys precede the answer key of item 12.
        /// </summary>
        public const string animals_12_answer = "animals__animals_12_answer";
        public const string animals_12_norsavan_1 = "animals__animals_12_norsavan_1";
        public const string animals_12_question = "animals__animals_12_question";
        /// <summary>
        /// Items 120 to 129 complete run 12. Each item contributes exactly three constants, so an
        /// item's answer key lies a multiple of three keys after the run's first key. For item 127
        /// that offset is (1 + 7) × 3 = 24 keys after the answer key of item 12.
        /// </summary>
        public const string animals_120_answer = "animals__animals_120_answer";
        public const string animals_120_norsavan_1 = "animals__animals_120_norsavan_1";
        public const string animals_120_question = "animals__animals_120_question";
        public const string animals_121_answer = "animals__animals_121_answer";
        public const string animals_121_norsavan_1 = "animals__animals_121_norsavan_1";
        public const string animals_121_question = "animals__animals_121_question";
        public const string animals_122_answer = "animals__animals_122_answer";
        public const string animals_122_norsavan_1 = "animals__animals_122_norsavan_1";
        public const string animals_122_question = "animals__animals_122_question";
        public const string animals_123_answer = "animals__animals_123_answer";
        public const string animals_123_norsavan_1 = "animals__animals_123_norsavan_1";
        public const string animals_123_question = "animals__animals_123_question";
        public const string animals_124_answer = "animals__animals_124_answer";
        public const string animals_124_norsavan_1 = "animals__animals_124_norsavan_1";
        public const string animals_124_question = "animals__animals_124_question";
        public const string animals_125_answer = "animals__animals_125_answer";
        public const string animals_125_norsavan_1 = "animals__animals_125_norsavan_1";
        public const string animals_125_question = "animals__animals_125_question";
        public const string animals_126_answer = "animals__animals_126_answer";
        public const string animals_126_norsavan_1 = "animals__animals_126_norsavan_1";
        public const string animals_126_question = "animals__animals_126_question";
        public const string animals_127_answer = "animals__animals_127_answer";
        public const string animals_127_norsavan_1 = "animals__animals_127_norsavan_1";
        public const string animals_127_question = "animals__animals_127_question";
        public const string animals_128_answer = "animals__animals_128_answer";
        public const string animals_128_norsavan_1 = "animals__animals_128_norsavan_1";
        public const string animals_128_question = "animals__animals_128_question";
        public const string animals_129_answer = "animals__animals_129_answer";
        public const string animals_129_norsavan_1 = "animals__animals_129_norsavan_1";
        public const string animals_129_question = "animals__animals_129_question";
        /// <summary>
        /// Run 13 starts here. Item 1 and runs 10, 11 and 12 come before it, which is 1 + 3 × 11 =
        /// 34 items. That puts 102 keys ahead of the answer key of item 13.
        /// </summary>
        public const string animals_13_answer = "animals__animals_13_answer";
        public const string animals_13_norsavan_1 = "animals__animals_13_norsavan_1";
        public const string animals_13_question = "animals__animals_13_question";
        /// <summary>
        /// Inside a run, once the leading two digits are shared, the single remaining digit decides
        /// the order. Single digits sort the same way as text and as numbers, so items 130 to 139
        /// appear in plain ascending order here.
        /// </summary>
        public const string animals_130_answer = "animals__animals_130_answer";
        public const string animals_130_norsavan_1 = "animals__animals_130_norsavan_1";
        public const string animals_130_question = "animals__animals_130_question";
        public const string animals_131_answer = "animals__animals_131_answer";
        public const string animals_131_norsavan_1 = "animals__animals_131_norsavan_1";
        public const string animals_131_question = "animals__animals_131_question";
        public const string animals_132_answer = "animals__animals_132_answer";
        public const string animals_132_norsavan_1 = "animals__animals_132_norsavan_1";
        public const string animals_132_question = "animals__animals_132_question";
        public const string animals_133_answer = "animals__animals_133_answer";
        public const string animals_133_norsavan_1 = "animals__animals_133_norsavan_1";
        public const string animals_133_question = "animals__animals_133_question";
        public const string animals_134_answer = "animals__animals_134_answer";
        public const string animals_134_norsavan_1 = "animals__animals_134_norsavan_1";
        public const string animals_134_question = "animals__animals_134_question";
        public const string animals_135_answer = "animals__animals_135_answer";
        public const string animals_135_norsavan_1 = "animals__animals_135_norsavan_1";
        public const string animals_135_question = "animals__animals_135_question";
        public const string animals_136_answer = "animals__animals_136_answer";
        public const string animals_136_norsavan_1 = "animals__animals_136_norsavan_1";
        public const string animals_136_question = "animals__animals_136_question";
        public const string animals_137_answer = "animals__animals_137_answer";
        public const string animals_137_norsavan_1 = "animals__animals_137_norsavan_1";
        public const string animals_137_question = "animals__animals_137_question";
        public const string animals_138_answer = "animals__animals_138_answer";
        public const string animals_138_norsavan_1 = "animals__animals_138_norsavan_1";
        public const string animals_138_question = "animals__animals_138_question";
        public const string animals_139_answer = "animals__animals_139_answer";
        public const string animals_139_norsavan_1 = "animals__animals_139_norsavan_1";
        public const string animals_139_question = "animals__animals_139_question";
        /// <summary>
        /// Run 14 begins after 1 + 4 × 11 = 45 items, which is 135 keys. Inserting or removing a
        /// key in an earlier run shifts every later position but changes no value, because each
        /// value depends only on its own member name.
        /// </summary>
        public const string animals_14_answer = "animals__animals_14_answer";
        public const string animals_14_norsavan_1 = "animals__animals_14_norsavan_1";
        public const string animals_14_question = "animals__animals_14_question";
        /// <summary>
        /// Items 140 to 149 follow. No item number in the class carries a leading zero, which is
        /// why 14 is a prefix of 140 and the two end up next to each other in text order.
        /// </summary>
        public const string animals_140_answer = "animals__animals_140_answer";
        public const string animals_140_norsavan_1 = "animals__animals_140_norsavan_1";
        public const string animals_140_question = "animals__animals_140_question";
        public const string animals_141_answer = "animals__animals_141_answer";
        public const string animals_141_norsavan_1 = "animals__animals_141_norsavan_1";
        public const string animals_141_question = "animals__animals_141_question";
        public const string animals_142_answer = "animals__animals_142_answer";
        public const string animals_142_norsavan_1 = "animals__animals_142_norsavan_1";
        public const string animals_142_question = "animals__animals_142_question";
        public const string animals_143_answer = "animals__animals_143_answer";
        public const string animals_143_norsavan_1 = "animals__animals_143_norsavan_1";
        public const string animals_143_question = "animals__animals_143_question";
        public const string animals_144_answer = "animals__animals_144_answer";
        public const string animals_144_norsavan_1 = "animals__animals_144_norsavan_1";
        public const string animals_144_question = "animals__animals_144_question";
        public const string animals_145_answer = "animals__animals_145_answer";
        public const string animals_145_norsavan_1 = "animals__animals_145_norsavan_1";
        public const string animals_145_question = "animals__animals_145_question";
        public const string animals_146_answer = "animals__animals_146_answer";
        public const string animals_146_norsavan_1 = "animals__animals_146_norsavan_1";
        public const string animals_146_question = "animals__animals_146_question";
        public const string animals_147_answer = "animals__animals_147_answer";
        public const string animals_147_norsavan_1 = "animals__animals_147_norsavan_1";
        public const string animals_147_question = "animals__animals_147_question";
        public const string animals_148_answer = "animals__animals_148_answer";
        public const string animals_148_norsavan_1 = "animals__animals_148_norsavan_1";
        public const string animals_148_question = "animals__animals_148_question";
        public const string animals_149_answer = "animals__animals_149_answer";
        public const string animals_149_norsavan_1 = "animals__animals_149_norsavan_1";
        public const string animals_149_question = "animals__animals_149_question";
        /// <summary>
        /// Run 15 starts after 1 + 5 × 11 = 56 items, or 168 keys. Because every earlier run is
        /// complete, a run found at any other offset would mean a key above it is out of place or
        /// not present.
        /// </summary>
        public const string animals_15_answer = "animals__animals_15_answer";
        public const string animals_15_norsavan_1 = "animals__animals_15_norsavan_1";
        public const string animals_15_question = "animals__animals_15_question";
        /// <summary>
        /// Items 150 to 159 close run 15. Taking item 153 as an example, its three keys sit (1 + 3)
        /// × 3 = 12 keys after the answer key of item 15, in the order answer, norsavan_1,
        /// question.
        /// </summary>
        public const string animals_150_answer = "animals__animals_150_answer";
        public const string animals_150_norsavan_1 = "animals__animals_150_norsavan_1";
        public const string animals_150_question = "animals__animals_150_question";
        public const string animals_151_answer = "animals__animals_151_answer";
        public const string animals_151_norsavan_1 = "animals__animals_151_norsavan_1";
        public const string animals_151_question = "animals__animals_151_question";
        public const string animals_152_answer = "animals__animals_152_answer";
        public const string animals_152_norsavan_1 = "animals__animals_152_norsavan_1";
        public const string animals_152_question = "animals__animals_152_question";
        public const string animals_153_answer = "animals__animals_153_answer";
        public const string animals_153_norsavan_1 = "animals__animals_153_norsavan_1";
        public const string animals_153_question = "animals__animals_153_question";
        public const string animals_154_answer = "animals__animals_154_answer";
        public const string animals_154_norsavan_1 = "animals__animals_154_norsavan_1";
        public const string animals_154_question = "animals__animals_154_question";
        public const string animals_155_answer = "animals__animals_155_answer";
        public const string animals_155_norsavan_1 = "animals__animals_155_norsavan_1";
        public const string animals_155_question = "animals__animals_155_question";
        public const string animals_156_answer = "animals__animals_156_answer";
        public const string animals_156_norsavan_1 = "animals__animals_156_norsavan_1";
        public const string animals_156_question = "animals__animals_156_question";
        public const string animals_157_answer = "animals__animals_157_answer";
        public const string animals_157_norsavan_1 = "animals__animals_157_norsavan_1";
        public const string animals_157_question = "animals__animals_157_question";
        public const string animals_158_answer = "animals__animals_158_answer";
        public const string animals_158_norsavan_1 = "animals__animals_158_norsavan_1";
        public const string animals_158_question = "animals__animals_158_question";
        public const string animals_159_answer = "animals__animals_159_answer";
        public const string animals_159_norsavan_1 = "animals__animals_159_norsavan_1";
        public const string animals_159_question = "animals__animals_159_question";
        /// <summary>
        /// Run 16 starts after 1 + 6 × 11 = 67 items, or 201 keys. The position rule is arithmetic
        /// on the run count and not on the item value, so item 16 lies nowhere near where numeric
        /// order would put it, between items 15 and 17.
        /// </summary>
        public const string animals_16_answer = "animals__animals_16_answer";
        public const string animals_16_norsavan_1 = "animals__animals_16_norsavan_1";
        public const string animals_16_question = "animals__animals_16_question";
        /// <summary>
        /// Items 160 to 169 follow in ascending order. In text comparison item 169 sorts before
        /// item 17, because the digit 6 is lower than the digit 7 at the second position.
        /// </summary>
        public const string animals_160_answer = "animals__animals_160_answer";
        public const string animals_160_norsavan_1 = "animals__animals_160_norsavan_1";
        public const string animals_160_question = "animals__animals_160_question";
        public const string animals_161_answer = "animals__animals_161_answer";
        public const string animals_161_norsavan_1 = "animals__animals_161_norsavan_1";
        public const string animals_161_question = "animals__animals_161_question";
        public const string animals_162_answer = "animals__animals_162_answer";
        public const string animals_162_norsavan_1 = "animals__animals_162_norsavan_1";
        public const string animals_162_question = "animals__animals_162_question";
        public const string animals_163_answer = "animals__animals_163_answer";
        public const string animals_163_norsavan_1 = "animals__animals_163_norsavan_1";
        public const string animals_163_question = "animals__animals_163_question";
        public const string animals_164_answer = "animals__animals_164_answer";
        public const string animals_164_norsavan_1 = "animals__animals_164_norsavan_1";
        public const string animals_164_question = "animals__animals_164_question";
        public const string animals_165_answer = "animals__animals_165_answer";
        public const string animals_165_norsavan_1 = "animals__animals_165_norsavan_1";
        public const string animals_165_question = "animals__animals_165_question";
        public const string animals_166_answer = "animals__animals_166_answer";
        public const string animals_166_norsavan_1 = "animals__animals_166_norsavan_1";
        public const string animals_166_question = "animals__animals_166_question";
        public const string animals_167_answer = "animals__animals_167_answer";
        public const string animals_167_norsavan_1 = "animals__animals_167_norsavan_1";
        public const string animals_167_question = "animals__animals_167_question";
        public const string animals_168_answer = "animals__animals_168_answer";
        public const string animals_168_norsavan_1 = "animals__animals_168_norsavan_1";
        public const string animals_168_question = "animals__animals_168_question";
        public const string animals_169_answer = "animals__animals_169_answer";
        public const string animals_169_norsavan_1 = "animals__animals_169_norsavan_1";
        public const string animals_169_question = "animals__animals_169_question";
        /// <summary>
        /// Run 17 starts after 1 + 7 × 11 = 78 items, or 234 keys. Each value still equals the
        /// prefix joined to the name; for example animals_17_answer holds
        /// animals__animals_17_answer, which is 26 characters.
        /// </summary>
        public const string animals_17_answer = "animals__animals_17_answer";
        public const string animals_17_norsavan_1 = "animals__animals_17_norsavan_1";
        public const string animals_17_question = "animals__animals_17_question";
        /// <summary>
        /// Items 170 to 179 complete run 17. For the key animals_175_question, the value is the
        /// nine-character prefix followed by the 20-character name, 29 characters in all.
        /// </summary>
        public const string animals_170_answer = "animals__animals_170_answer";
        public const string animals_170_norsavan_1 = "animals__animals_170_norsavan_1";
        public const string animals_170_question = "animals__animals_170_question";
        public const string animals_171_answer = "animals__animals_171_answer";
        public const string animals_171_norsavan_1 = "animals__animals_171_norsavan_1";
        public const string animals_171_question = "animals__animals_171_question";
        public const string animals_172_answer = "animals__animals_172_answer";
        public const string animals_172_norsavan_1 = "animals__animals_172_norsavan_1";
        public const string animals_172_question = "animals__animals_172_question";
        public const string animals_173_answer = "animals__animals_173_answer";
        public const string animals_173_norsavan_1 = "animals__animals_173_norsavan_1";
        public const string animals_173_question = "animals__animals_173_question";
        public const string animals_174_answer = "animals__animals_174_answer";
        public const string animals_174_norsavan_1 = "animals__animals_174_norsavan_1";
        public const string animals_174_question = "animals__animals_174_question";
        public const string animals_175_answer = "animals__animals_175_answer";
        public const string animals_175_norsavan_1 = "animals__animals_175_norsavan_1";
        public const string animals_175_question = "animals__animals_175_question";
        public const string animals_176_answer = "animals__animals_176_answer";
        public const string animals_176_norsavan_1 = "animals__animals_176_norsavan_1";
        public const string animals_176_question = "animals__animals_176_question";
        public const string animals_177_answer = "animals__animals_177_answer";
        public const string animals_177_norsavan_1 = "animals__animals_177_norsavan_1";
        public const string animals_177_question = "animals__animals_177_question";
        public const string animals_178_answer = "animals__animals_178_answer";
        public const string animals_178_norsavan_1 = "animals__animals_178_norsavan_1";
        public const string animals_178_question = "animals__animals_178_question";
        public const string animals_179_answer = "animals__animals_179_answer";
        public const string animals_179_norsavan_1 = "animals__animals_179_norsavan_1";
        public const string animals_179_question = "animals__animals_179_question";
        /// <summary>
        /// Run 18 starts after 1 + 8 × 11 = 89 items, or 267 keys. It is the last complete run of
        /// eleven items with leading digit 1.
        /// </summary>
        public const string animals_18_answer = "animals__animals_18_answer";
        public const string animals_18_norsavan_1 = "animals__animals_18_norsavan_1";
        public const string animals_18_question = "animals__animals_18_question";
        /// <summary>
        /// Items 180 to 189 follow. Once the last of them is passed, 89 + 11 = 100 items, or 300
        /// keys, have been declared.
        /// </summary>
        public const string animals_180_answer = "animals__animals_180_answer";
        public const string animals_180_norsavan_1 = "animals__animals_180_norsavan_1";
        public const string animals_180_question = "animals__animals_180_question";
        public const string animals_181_answer = "animals__animals_181_answer";
        public const string animals_181_norsavan_1 = "animals__animals_181_norsavan_1";
        public const string animals_181_question = "animals__animals_181_question";
        public const string animals_182_answer = "animals__animals_182_answer";
        public const string animals_182_norsavan_1 = "animals__animals_182_norsavan_1";
        public const string animals_182_question = "animals__animals_182_question";
        public const string animals_183_answer = "animals__animals_183_answer";
        public const string animals_183_norsavan_1 = "animals__animals_183_norsavan_1";
        public const string animals_183_question = "animals__animals_183_question";
        public const string animals_184_answer = "animals__animals_184_answer";
        public const string animals_184_norsavan_1 = "animals__animals_184_norsavan_1";
        public const string animals_184_question = "animals__animals_184_question";
        public const string animals_185_answer = "animals__animals_185_answer";
        public const string animals_185_norsavan_1 = "animals__animals_185_norsavan_1";
        public const string animals_185_question = "animals__animals_185_question";
        public const string animals_186_answer = "animals__animals_186_answer";
        public const string animals_186_norsavan_1 = "animals__animals_186_norsavan_1";
        public const string animals_186_question = "animals__animals_186_question";
        public const string animals_187_answer = "animals__animals_187_answer";
        public const string animals_187_norsavan_1 = "animals__animals_187_norsavan_1";
        public const string animals_187_question = "animals__animals_187_question";
        public const string animals_188_answer = "animals__animals_188_answer";
        public const string animals_188_norsavan_1 = "animals__animals_188_norsavan_1";
        public const string animals_188_question = "animals__animals_188_question";
        public const string animals_189_answer = "animals__animals_189_answer";
        public const string animals_189_norsavan_1 = "animals__animals_189_norsavan_1";
        public const string animals_189_question = "animals__animals_189_question";
        /// <summary>
        /// Run 19 starts after exactly 100 items, or 300 keys. It is the only run with leading
        /// digit 1 that has fewer than eleven items, because no item number above 197 exists.
        /// </summary>
        public const string animals_19_answer = "animals__animals_19_answer";
        public const string animals_19_norsavan_1 = "animals__animals_19_norsavan_1";
        public const string animals_19_question = "animals__animals_19_question";
        /// <summary>
        /// Run 19 holds item 19 plus items 190 to 197, nine items or 27 keys. There are no keys for
        /// 198 or 199.
        /// </summary>
        public const string animals_190_answer = "animals__animals_190_answer";
        public const string animals_190_norsavan_1 = "animals__animals_190_norsavan_1";
        public const string animals_190_question = "animals__animals_190_question";
        public const string animals_191_answer = "animals__animals_191_answer";
        public const string animals_191_norsavan_1 = "animals__animals_191_norsavan_1";
        public const string animals_191_question = "animals__animals_191_question";
        public const string animals_192_answer = "animals__animals_192_answer";
        public const string animals_192_norsavan_1 = "animals__animals_192_norsavan_1";
        public const string animals_192_question = "animals__animals_192_question";
        public const string animals_193_answer = "animals__animals_193_answer";
        public const string animals_193_norsavan_1 = "animals__animals_193_norsavan_1";
        public const string animals_193_question = "animals__animals_193_question";
        public const string animals_194_answer = "animals__animals_194_answer";
        public const string animals_194_norsavan_1 = "animals__animals_194_norsavan_1";
        public const string animals_194_question = "animals__animals_194_question";
        public const string animals_195_answer = "animals__animals_195_answer";
        public const string animals_195_norsavan_1 = "animals__animals_195_norsavan_1";
        public const string animals_195_question = "animals__animals_195_question";
        public const string animals_196_answer = "animals__animals_196_answer";
        public const string animals_196_norsavan_1 = "animals__animals_196_norsavan_1";
        public const string animals_196_question = "animals__animals_196_question";
        /// <summary>
        /// Item 197 is the highest number in the class. Its question key closes the items whose
        /// number starts with 1: item 1, items 10 to 19 and items 100 to 197, 109 items or 327
        /// keys. A higher number such as 198 would sort as text right here, after 197 and before
        /// item 2.
        /// </summary>
        public const string animals_197_answer = "animals__animals_197_answer";
        public const string animals_197_norsavan_1 = "animals__animals_197_norsavan_1";
        public const string animals_197_question = "animals__animals_197_question";
        /// <summary>
        /// Item 2 comes only after all 327 keys whose number begins with 1, since 2 is the lowest
        /// leading digit after 1.
        /// </summary>
        public const string animals_2_answer = "animals__animals_2_answer";
        public const string animals_2_norsavan_1 = "animals__animals_2_norsavan_1";
        public const string animals_2_question = "animals__animals_2_question";
        /// <summary>
        /// Because the highest item is 197, no three-digit number starts with 2 or above. Run 2 is
        /// therefore just item 2 followed by items 20 to 29: eleven items and 33 keys in plain
        /// ascending order.
        /// </summary>
        public const string animals_20_answer = "animals__animals_20_answer";
        public const string animals_20_norsavan_1 = "animals__animals_20_norsavan_1";
        public const string animals_20_question = "animals__animals_20_question";
        public const string animals_21_answer = "animals__animals_21_answer";
        public const string animals_21_norsavan_1 = "animals__animals_21_norsavan_1";
        public const string animals_21_question = "animals__animals_21_question";
        public const string animals_22_answer = "animals__animals_22_answer";
        public const string animals_22_norsavan_1 = "animals__animals_22_norsavan_1";
        public const string animals_22_question = "animals__animals_22_question";
        public const string animals_23_answer = "animals__animals_23_answer";
        public const string animals_23_norsavan_1 = "animals__animals_23_norsavan_1";
        public const string animals_23_question = "animals__animals_23_question";
        public const string animals_24_answer = "animals__animals_24_answer";
        public const string animals_24_norsavan_1 = "animals__animals_24_norsavan_1";
        public const string animals_24_question = "animals__animals_24_question";
        public const string animals_25_answer = "animals__animals_25_answer";
        public const string animals_25_norsavan_1 = "animals__animals_25_norsavan_1";
        public const string animals_25_question = "animals__animals_25_question";
        public const string animals_26_answer = "animals__animals_26_answer";
        public const string animals_26_norsavan_1 = "animals__animals_26_norsavan_1";
        public const string animals_26_question = "animals__animals_26_question";
        public const string animals_27_answer = "animals__animals_27_answer";
        public const string animals_27_norsavan_1 = "animals__animals_27_norsavan_1";
        public const string animals_27_question = "animals__animals_27_question";
        public const string animals_28_answer = "animals__animals_28_answer";
        public const string animals_28_norsavan_1 = "animals__animals_28_norsavan_1";
        public const string animals_28_question = "animals__animals_28_question";
        public const string animals_29_answer = "animals__animals_29_answer";
        public const string animals_29_norsavan_1 = "animals__animals_29_norsavan_1";
        public const string animals_29_question = "animals__animals_29_question";
        /// <summary>
        /// Item 3 is preceded by 109 items starting with 1 and the eleven items of run 2, 120 items
        /// in total. That puts 360 keys ahead of its answer key.
        /// </summary>
        public const string animals_3_answer = "animals__animals_3_answer";
        public const string animals_3_norsavan_1 = "animals__animals_3_norsavan_1";
        public const string animals_3_question = "animals__animals_3_question";
        /// <summary>
        /// Items 30 to 39 follow in ascending order. From here to the end, each single-digit item d
        /// from 3 to 9 opens a run of eleven: d itself, then d0 through d9.
        /// </summary>
        public const string animals_30_answer = "animals__animals_30_answer";
        public const string animals_30_norsavan_1 = "animals__animals_30_norsavan_1";
        public const string animals_30_question = "animals__animals_30_question";
        public const string animals_31_answer = "animals__animals_31_answer";
        public const string animals_31_norsavan_1 = "animals__animals_31_norsavan_1";
        public const string animals_31_question = "animals__animals_31_question";
        public const string animals_32_answer = "animals__animals_32_answer";
        public const string animals_32_norsavan_1 = "animals__animals_32_norsavan_1";
        public const string animals_32_question = "animals__animals_32_question";
        public const string animals_33_answer = "animals__animals_33_answer";
        public const string animals_33_norsavan_1 = "animals__animals_33_norsavan_1";
        public const string animals_33_question = "animals__animals_33_question";
        public const string animals_34_answer = "animals__animals_34_answer";
        public const string animals_34_norsavan_1 = "animals__animals_34_norsavan_1";
        public const string animals_34_question = "animals__animals_34_question";
        public const string animals_35_answer = "animals__animals_35_answer";
        public const string animals_35_norsavan_1 = "animals__animals_35_norsavan_1";
        public const string animals_35_question = "animals__animals_35_question";
        public const string animals_36_answer = "animals__animals_36_answer";
        public const string animals_36_norsavan_1 = "animals__animals_36_norsavan_1";
        public const string animals_36_question = "animals__animals_36_question";
        public const string animals_37_answer = "animals__animals_37_answer";
        public const string animals_37_norsavan_1 = "animals__animals_37_norsavan_1";
        public const string animals_37_question = "animals__animals_37_question";
        public const string animals_38_answer = "animals__animals_38_answer";
        public const string animals_38_norsavan_1 = "animals__animals_38_norsavan_1";
        public const string animals_38_question = "animals__animals_38_question";
        public const string animals_39_answer = "animals__animals_39_answer";
        public const string animals_39_norsavan_1 = "animals__animals_39_norsavan_1";
        public const string animals_39_question = "animals__animals_39_question";
        /// <summary>
        /// Item 4 is preceded by 120 + 11 = 131 items, or 393 keys. Each later single-digit run
        /// adds another 11 items and 33 keys to that count.
        /// </summary>
        public const string animals_4_answer = "animals__animals_4_answer";
        public const string animals_4_norsavan_1 = "animals__animals_4_norsavan_1";
        public const string animals_4_question = "animals__animals_4_question";
        /// <summary>
        /// Items 40 to 49 complete run 4. As elsewhere, their three keys keep the suffix order
        /// answer, norsavan_1, question.
        /// </summary>
        public const string animals_40_answer = "animals__animals_40_answer";
        public const string animals_40_norsavan_1 = "animals__animals_40_norsavan_1";
        public const string animals_40_question = "animals__animals_40_question";
        public const string animals_41_answer = "animals__animals_41_answer";
        public const string animals_41_norsavan_1 = "animals__animals_41_norsavan_1";
        public const string animals_41_question = "animals__animals_41_question";
        public const string animals_42_answer = "animals__animals_42_answer";
        public const string animals_42_norsavan_1 = "animals__animals_42_norsavan_1";
        public const string animals_42_question = "animals__animals_42_question";
        public const string animals_43_answer = "animals__animals_43_answer";
        public const string animals_43_norsavan_1 = "animals__animals_43_norsavan_1";
        public const string animals_43_question = "animals__animals_43_question";
        public const string animals_44_answer = "animals__animals_44_answer";
        public const string animals_44_norsavan_1 = "animals__animals_44_norsavan_1";
        public const string animals_44_question = "animals__animals_44_question";
        public const string animals_45_answer = "animals__animals_45_answer";
        public const string animals_45_norsavan_1 = "animals__animals_45_norsavan_1";
        public const string animals_45_question = "animals__animals_45_question";
        public const string animals_46_answer = "animals__animals_46_answer";
        public const string animals_46_norsavan_1 = "animals__animals_46_norsavan_1";
        public const string animals_46_question = "animals__animals_46_question";
        public const string animals_47_answer = "animals__animals_47_answer";
        public const string animals_47_norsavan_1 = "animals__animals_47_norsavan_1";
        public const string animals_47_question = "animals__animals_47_question";
        public const string animals_48_answer = "animals__animals_48_answer";
        public const string animals_48_norsavan_1 = "animals__animals_48_norsavan_1";
        public const string animals_48_question = "animals__animals_48_question";
        public const string animals_49_answer = "animals__animals_49_answer";
        public const string animals_49_norsavan_1 = "animals__animals_49_norsavan_1";
        public const string animals_49_question = "animals__animals_49_question";
        /// <summary>
        /// Item 5 is preceded by 131 + 11 = 142 items, or 426 keys.
        /// </summary>
        public const string animals_5_answer = "animals__animals_5_answer";
        public const string animals_5_norsavan_1 = "animals__animals_5_norsavan_1";
        public const string animals_5_question = "animals__animals_5_question";
        /// <summary>
        /// Items 50 to 59 follow. In text order item 5 sorts before item 50 because 5 is a prefix
        /// of 50, so item 5 opens this run and does not come after item 49.
        /// </summary>
        public const string animals_50_answer = "animals__animals_50_answer";
        public const string animals_50_norsavan_1 = "animals__animals_50_norsavan_1";
        public const string animals_50_question = "animals__animals_50_question";
        public const string animals_51_answer = "animals__animals_51_answer";
        public const string animals_51_norsavan_1 = "animals__animals_51_norsavan_1";
        public const string animals_51_question = "animals__animals_51_question";
        public const string animals_52_answer = "animals__animals_52_answer";
        public const string animals_52_norsavan_1 = "animals__animals_52_norsavan_1";
        public const string animals_52_question = "animals__animals_52_question";
        public const string animals_53_answer = "animals__animals_53_answer";
        public const string animals_53_norsavan_1 = "animals__animals_53_norsavan_1";
        public const string animals_53_question = "animals__animals_53_question";
        public const string animals_54_answer = "animals__animals_54_answer";
        public const string animals_54_norsavan_1 = "animals__animals_54_norsavan_1";
        public const string animals_54_question = "animals__animals_54_question";
        public const string animals_55_answer = "animals__animals_55_answer";
        public const string animals_55_norsavan_1 = "animals__animals_55_norsavan_1";
        public const string animals_55_question = "animals__animals_55_question";
        public const string animals_56_answer = "animals__animals_56_answer";
        public const string animals_56_norsavan_1 = "animals__animals_56_norsavan_1";
        public const string animals_56_question = "animals__animals_56_question";
        public const string animals_57_answer = "animals__animals_57_answer";
        public const string animals_57_norsavan_1 = "animals__animals_57_norsavan_1";
        public const string animals_57_question = "animals__animals_57_question";
        public const string animals_58_answer = "animals__animals_58_answer";
        public const string animals_58_norsavan_1 = "animals__animals_58_norsavan_1";
        public const string animals_58_question = "animals__animals_58_question";
        public const string animals_59_answer = "animals__animals_59_answer";
        public const string animals_59_norsavan_1 = "animals__animals_59_norsavan_1";
        public const string animals_59_question = "animals__animals_59_question";
        /// <summary>
        /// Item 6 is preceded by 142 + 11 = 153 items, or 459 keys.
        /// </summary>
        public const string animals_6_answer = "animals__animals_6_answer";
        public const string animals_6_norsavan_1 = "animals__animals_6_norsavan_1";
        public const string animals_6_question = "animals__animals_6_question";
        /// <summary>
        /// Items 60 to 69 complete run 6. The value of animals_64_norsavan_1 is the prefix followed
        /// by the 21-character name, 30 characters in all.
        /// </summary>
        public const string animals_60_answer = "animals__animals_60_answer";
        public const string animals_60_norsavan_1 = "animals__animals_60_norsavan_1";
        public const string animals_60_question = "animals__animals_60_question";
        public const string animals_61_answer = "animals__animals_61_answer";
        public const string animals_61_norsavan_1 = "animals__animals_61_norsavan_1";
        public const string animals_61_question = "animals__animals_61_question";
        public const string animals_62_answer = "animals__animals_62_answer";
        public const string animals_62_norsavan_1 = "animals__animals_62_norsavan_1";
        public const string animals_62_question = "animals__animals_62_question";
        public const string animals_63_answer = "animals__animals_63_answer";
        public const string animals_63_norsavan_1 = "animals__animals_63_norsavan_1";
        public const string animals_63_question = "animals__animals_63_question";
        public const string animals_64_answer = "animals__animals_64_answer";
        public const string animals_64_norsavan_1 = "animals__animals_64_norsavan_1";
        public const string animals_64_question = "animals__animals_64_question";
        public const string animals_65_answer = "animals__animals_65_answer";
        public const string animals_65_norsavan_1 = "animals__animals_65_norsavan_1";
        public const string animals_65_question = "animals__animals_65_question";
        public const string animals_66_answer = "animals__animals_66_answer";
        public const string animals_66_norsavan_1 = "animals__animals_66_norsavan_1";
        public const string animals_66_question = "animals__animals_66_question";
        public const string animals_67_answer = "animals__animals_67_answer";
        public const string animals_67_norsavan_1 = "animals__animals_67_norsavan_1";
        public const string animals_67_question = "animals__animals_67_question";
        public const string animals_68_answer = "animals__animals_68_answer";
        public const string animals_68_norsavan_1 = "animals__animals_68_norsavan_1";
        public const string animals_68_question = "animals__animals_68_question";
        public const string animals_69_answer = "animals__animals_69_answer";
        public const string animals_69_norsavan_1 = "animals__animals_69_norsavan_1";
        public const string animals_69_question = "animals__animals_69_question";
        /// <summary>
        /// Item 7 is preceded by 153 + 11 = 164 items, or 492 keys.
        /// </summary>
        public const string animals_7_answer = "animals__animals_7_answer";
        public const string animals_7_norsavan_1 = "animals__animals_7_norsavan_1";
        public const string animals_7_question = "animals__animals_7_question";
        /// <summary>
        /// Items 70 to 79 follow in ascending order inside run 7.
        /// </summary>
        public const string animals_70_answer = "animals__animals_70_answer";
        public const string animals_70_norsavan_1 = "animals__animals_70_norsavan_1";
        public const string animals_70_question = "animals__animals_70_question";
        public const string animals_71_answer = "animals__animals_71_answer";
        public const string animals_71_norsavan_1 = "animals__animals_71_norsavan_1";
        public const string animals_71_question = "animals__animals_71_question";
        public const string animals_72_answer = "animals__animals_72_answer";
        public const string animals_72_norsavan_1 = "animals__animals_72_norsavan_1";
        public const string animals_72_question = "animals__animals_72_question";
        public const string animals_73_answer = "animals__animals_73_answer";
        public const string animals_73_norsavan_1 = "animals__animals_73_norsavan_1";
        public const string animals_73_question = "animals__animals_73_question";
        public const string animals_74_answer = "animals__animals_74_answer";
        public const string animals_74_norsavan_1 = "animals__animals_74_norsavan_1";
        public const string animals_74_question = "animals__animals_74_question";
        public const string animals_75_answer = "animals__animals_75_answer";
        public const string animals_75_norsavan_1 = "animals__animals_75_norsavan_1";
        public const string animals_75_question = "animals__animals_75_question";
        public const string animals_76_answer = "animals__animals_76_answer";
        public const string animals_76_norsavan_1 = "animals__animals_76_norsavan_1";
        public const string animals_76_question = "animals__animals_76_question";
        public const string animals_77_answer = "animals__animals_77_answer";
        public const string animals_77_norsavan_1 = "animals__animals_77_norsavan_1";
        public const string animals_77_question = "animals__animals_77_question";
        public const string animals_78_answer = "animals__animals_78_answer";
        public const string animals_78_norsavan_1 = "animals__animals_78_norsavan_1";
        public const string animals_78_question = "animals__animals_78_question";
        public const string animals_79_answer = "animals__animals_79_answer";
        public const string animals_79_norsavan_1 = "animals__animals_79_norsavan_1";
        public const string animals_79_question = "animals__animals_79_question";
        /// <summary>
        /// Item 8 is preceded by 164 + 11 = 175 items, or 525 keys.
        /// </summary>
        public const string animals_8_answer = "animals__animals_8_answer";
        public const string animals_8_norsavan_1 = "animals__animals_8_norsavan_1";
        public const string animals_8_question = "animals__animals_8_question";
        /// <summary>
        /// Items 80 to 89 complete run 8, bringing the count of declared items to 186.
        /// </summary>
        public const string animals_80_answer = "animals__animals_80_answer";
        public const string animals_80_norsavan_1 = "animals__animals_80_norsavan_1";
        public const string animals_80_question = "animals__animals_80_question";
        public const string animals_81_answer = "animals__animals_81_answer";
        public const string animals_81_norsavan_1 = "animals__animals_81_norsavan_1";
        public const string animals_81_question = "animals__animals_81_question";
        public const string animals_82_answer = "animals__animals_82_answer";
        public const string animals_82_norsavan_1 = "animals__animals_82_norsavan_1";
        public const string animals_82_question = "animals__animals_82_question";
        public const string animals_83_answer = "animals__animals_83_answer";
        public const string animals_83_norsavan_1 = "animals__animals_83_norsavan_1";
        public const string animals_83_question = "animals__animals_83_question";
        public const string animals_84_answer = "animals__animals_84_answer";
        public const string animals_84_norsavan_1 = "animals__animals_84_norsavan_1";
        public const string animals_84_question = "animals__animals_84_question";
        public const string animals_85_answer = "animals__animals_85_answer";
        public const string animals_85_norsavan_1 = "animals__animals_85_norsavan_1";
        public const string animals_85_question = "animals__animals_85_question";
        public const string animals_86_answer = "animals__animals_86_answer";
        public const string animals_86_norsavan_1 = "animals__animals_86_norsavan_1";
        public const string animals_86_question = "animals__animals_86_question";
        public const string animals_87_answer = "animals__animals_87_answer";
        public const string animals_87_norsavan_1 = "animals__animals_87_norsavan_1";
        public const string animals_87_question = "animals__animals_87_question";
        public const string animals_88_answer = "animals__animals_88_answer";
        public const string animals_88_norsavan_1 = "animals__animals_88_norsavan_1";
        public const string animals_88_question = "animals__animals_88_question";
        public const string animals_89_answer = "animals__animals_89_answer";
        public const string animals_89_norsavan_1 = "animals__animals_89_norsavan_1";
        public const string animals_89_question = "animals__animals_89_question";
        /// <summary>
        /// Item 9 opens the last run, with 175 + 11 = 186 items, or 558 keys, ahead of it. Nine is
        /// the highest leading digit, so this run ends the numbered keys.
        /// </summary>
        public const string animals_9_answer = "animals__animals_9_answer";
        public const string animals_9_norsavan_1 = "animals__animals_9_norsavan_1";
        public const string animals_9_question = "animals__animals_9_question";
        /// <summary>
        /// Items 90 to 99 close the numbered part. After item 99, all 186 + 11 = 197 items, or 591
        /// keys, have been declared.
        /// </summary>
        public const string animals_90_answer = "animals__animals_90_answer";
        public const string animals_90_norsavan_1 = "animals__animals_90_norsavan_1";
        public const string animals_90_question = "animals__animals_90_question";
        public const string animals_91_answer = "animals__animals_91_answer";
        public const string animals_91_norsavan_1 = "animals__animals_91_norsavan_1";
        public const string animals_91_question = "animals__animals_91_question";
        public const string animals_92_answer = "animals__animals_92_answer";
        public const string animals_92_norsavan_1 = "animals__animals_92_norsavan_1";
        public const string animals_92_question = "animals__animals_92_question";
        public const string animals_93_answer = "animals__animals_93_answer";
        public const string animals_93_norsavan_1 = "animals__animals_93_norsavan_1";
        public const string animals_93_question = "animals__animals_93_question";
        public const string animals_94_answer = "animals__animals_94_answer";
        public const string animals_94_norsavan_1 = "animals__animals_94_norsavan_1";
        public const string animals_94_question = "animals__animals_94_question";
        public const string animals_95_answer = "animals__animals_95_answer";
        public const string animals_95_norsavan_1 = "animals__animals_95_norsavan_1";
        public const string animals_95_question = "animals__animals_95_question";
        public const string animals_96_answer = "animals__animals_96_answer";
        public const string animals_96_norsavan_1 = "animals__animals_96_norsavan_1";
        public const string animals_96_question = "animals__animals_96_question";
        public const string animals_97_answer = "animals__animals_97_answer";
        public const string animals_97_norsavan_1 = "animals__animals_97_norsavan_1";
        public const string animals_97_question = "animals__animals_97_question";
        public const string animals_98_answer = "animals__animals_98_answer";
        public const string animals_98_norsavan_1 = "animals__animals_98_norsavan_1";
        public const string animals_98_question = "animals__animals_98_question";
        /// <summary>
        /// Item 99 is the last numbered item in text order, even though 197 is the larger number,
        /// because the leading digit 9 sorts after 1.
        /// </summary>
        public const string animals_99_answer = "animals__animals_99_answer";
        public const string animals_99_norsavan_1 = "animals__animals_99_norsavan_1";
        public const string animals_99_question = "animals__animals_99_question";
        /// <summary>
        /// The category-level keys carry no item number and follow the same prefix-plus-name rule.
        /// This one holds animals__animals_description. They appear in alphabetical order after the
        /// numbered items. Because these are consts, an assembly that references them embeds the
        /// text when it is compiled, so a changed value reaches such an assembly only after that
        /// assembly is rebuilt.
        /// </summary>
        public const string animals_description = "animals__animals_description";
        /// <summary>
        /// The key with suffix description_short sorts directly after description because
        /// description is a prefix of it, the same shorter-first rule that orders the item numbers.
        /// Its value is animals__animals_description_short, 34 characters long.
        /// </summary>
        public const string animals_description_short = "animals__animals_description_short";
        /// <summary>
        /// The name key sorts after both description keys because n follows d. Being a const, it
        /// can also appear as a switch case label or an attribute argument, where only constant
        /// expressions are accepted.
        /// </summary>
        public const string animals_name = "animals__animals_name";
        /// <summary>
        /// The prompt key is the last member, placed after name because p follows n. Its value is
        /// animals__animals_prompt, the nine-character prefix plus a 14-character member name.
        /// </summary>
        public const string animals_prompt = "animals__animals_prompt";
    }
}
