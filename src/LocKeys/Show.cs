/*
 * Defines the string keys for the numbered entries of the show category as compile-time constants,
 * so callers refer to a key by member name instead of repeating its text. Each value is
 * CategoryPrefix followed by the member's own name. That keeps every value distinct, because no
 * two members of one class may share a name. Numbers run from 1 to 168 with no gaps, and each
 * number has exactly three keys ending in _answer, _ellen_1 and _question, 504 keys in all.
 * Because the class is partial, these members share one type and this prefix with the four fixed
 * keys declared in Show.Deck.cs.
 */
namespace LocKeys
{
    public static partial class Show
    {
        /// <summary>
        /// Two underscores end the category part, and no member name in this class contains a
        /// double underscore, so the first "__" in any key here marks where the prefix stops.
        /// Worked example: show_7_answer holds "show__" + "show_7_answer", giving
        /// "show__show_7_answer", 19 characters. A StartsWith test against this prefix matches
        /// every key of this class but none of Show_preview's. That is because "show_preview__" has
        /// 'p' at the sixth character, where this prefix has its second underscore.
        /// </summary>
        public const string CategoryPrefix = "show__";
        /// <summary>
        /// The three members for number 1 open the list, and every number repeats the same trio. A
        /// key built at run time equals the constant: CategoryPrefix + "show_" + 1 + "_answer"
        /// concatenates to "show__show_1_answer", the exact value below. Code may therefore use
        /// either form and compare them with ordinary string equality.
        /// </summary>
        public const string show_1_answer = "show__show_1_answer";
        /// <summary>
        /// Each number has one member with the ellen suffix, and it is always numbered 1. No suffix
        /// ending in 2 or higher appears anywhere in this class, so a string built with such a
        /// suffix equals none of these constants.
        /// </summary>
        public const string show_1_ellen_1 = "show__show_1_ellen_1";
        /// <summary>
        /// Within a group the suffixes are in alphabetical order (answer, ellen_1, question), so
        /// question is always the last of the three members for its number.
        /// </summary>
        public const string show_1_question = "show__show_1_question";
        /// <summary>
        /// Groups follow the textual order of their numbers rather than numeric order: after 1 come
        /// 10, then 100 through 109, then 11 and 110 through 119, and so on. To find a number, read
        /// it as text. For instance, the group for 2 appears only after all numbers beginning with
        /// 1, that is after 19.
        /// </summary>
        public const string show_10_answer = "show__show_10_answer";
        public const string show_10_ellen_1 = "show__show_10_ellen_1";
        public const string show_10_question = "show__show_10_question";
        /// <summary>
        /// Numbers 100 through 109 sit between 10 and 11 because, compared as text, "100" shares
        /// its first two characters with "10" and is longer, while "11" differs from "10" at the
        /// second character. The same rule puts each run 110–119, 120–129 and so on directly after
        /// 11, 12 and the rest.
        /// </summary>
        public const string show_100_answer = "show__show_100_answer";
        public const string show_100_ellen_1 = "show__show_100_ellen_1";
        public const string show_100_question = "show__show_100_question";
        /// <summary>
        /// The digits go between "show_" and the suffix with no padding. So 1, 10 and 101 give keys
        /// of different lengths rather than being zero-filled to a fixed width.
        /// </summary>
        public const string show_101_answer = "show__show_101_answer";
        public const string show_101_ellen_1 = "show__show_101_ellen_1";
        public const string show_101_question = "show__show_101_question";
        public const string show_102_answer = "show__show_102_answer";
        public const string show_102_ellen_1 = "show__show_102_ellen_1";
        public const string show_102_question = "show__show_102_question";
        public const string show_103_answer = "show__show_103_answer";
        public const string show_103_ellen_1 = "show__show_103_ellen_1";
        public const string show_103_question = "show__show_103_question";
        public const string show_104_answer = "show__show_104_answer";
        public const string show_104_ellen_1 = "show__show_104_ellen_1";
        public const string show_104_question = "show__show_104_question";
        public const string show_105_answer = "show__show_105_answer";
        public const string show_105_ellen_1 = "show__show_105_ellen_1";
        public const string show_105_question = "show__show_105_question";
        public const string show_106_answer = "show__show_106_answer";
        public const string show_106_ellen_1 = "show__show_106_ellen_1";
        public const string show_106_question = "show__show_106_question";
        public const string show_107_answer = "show__show_107_answer";
        public const string show_107_ellen_1 = "show__show_107_ellen_1";
        public const string show_107_question = "show__show_107_question";
        public const string show_108_answer = "show__show_108_answer";
        public const string show_108_ellen_1 = "show__show_108_ellen_1";
        public const string show_108_question = "show__show_108_question";
        public const string show_109_answer = "show__show_109_answer";
        public const string show_109_ellen_1 = "show__show_109_ellen_1";
        public const string show_109_question = "show__show_109_question";
        /// <summary>
        /// 11 follows the whole 100–109 run and precedes 110. This is because "11" is a leading
        /// part of "110", and a shorter string that is a leading part of a longer one comes first
        /// in this ordering.
        /// </summary>
        public const string show_11_answer = "show__show_11_answer";
        public const string show_11_ellen_1 = "show__show_11_ellen_1";
        public const string show_11_question = "show__show_11_question";
        /// <summary>
        /// Members declared const are copied into each calling assembly when it compiles. A caller
        /// built against an older value keeps using that old text until it is rebuilt. Changing any
        /// string in this class therefore means rebuilding every assembly that refers to it, not
        /// only this one.
        /// </summary>
        public const string show_110_answer = "show__show_110_answer";
        public const string show_110_ellen_1 = "show__show_110_ellen_1";
        public const string show_110_question = "show__show_110_question";
        public const string show_111_answer = "show__show_111_answer";
        public const string show_111_ellen_1 = "show__show_111_ellen_1";
        public const string show_111_question = "show__show_111_question";
        public const string show_112_answer = "show__show_112_answer";
        public const string show_112_ellen_1 = "show__show_112_ellen_1";
        public const string show_112_question = "show__show_112_question";
        public const string show_113_answer = "show__show_113_answer";
        public const string show_113_ellen_1 = "show__show_113_ellen_1";
        public const string show_113_question = "show__show_113_question";
        public const string show_114_answer = "show__show_114_answer";
        public const string show_114_ellen_1 = "show__show_114_ellen_1";
        public const string show_114_question = "show__show_114_question";
        public const string show_115_answer = "show__show_115_answer";
        public const string show_115_ellen_1 = "show__show_115_ellen_1";
        public const string show_115_question = "show__show_115_question";
        public const string show_116_answer = "show__show_116_answer";
        public const string show_116_ellen_1 = "show__show_116_ellen_1";
        public const string show_116_question = "show__show_116_question";
        public const string show_117_answer = "show__show_117_answer";
        public const string show_117_ellen_1 = "show__show_117_ellen_1";
        public const string show_117_question = "show__show_117_question";
        public const string show_118_answer = "show__show_118_answer";
        public const string show_118_ellen_1 = "show__show_118_ellen_1";
        public const string show_118_question = "show__show_118_question";
        public const string show_119_answer = "show__show_119_answer";
        public const string show_119_ellen_1 = "show__show_119_ellen_1";
        public const string show_119_question = "show__show_119_question";
        /// <summary>
        /// For every member, CategoryPrefix + nameof(member) equals the member's value. Example:
        /// nameof(show_12_answer) yields "show_12_answer", and prefixing "show__" gives
        /// "show__show_12_answer", the string below. This holds because each value here is the
        /// prefix plus the exact member name.
        /// </summary>
        public const string show_12_answer = "show__show_12_answer";
        public const string show_12_ellen_1 = "show__show_12_ellen_1";
        public const string show_12_question = "show__show_12_question";
        /// <summary>
        /// The group for 120 comes right after the group for 12 and opens the 120–129 run, ten
        /// numbers that all begin with "12" as text.
        /// </summary>
        public const string show_120_answer = "show__show_120_answer";
        public const string show_120_ellen_1 = "show__show_120_ellen_1";
        public const string show_120_question = "show__show_120_question";
        public const string show_121_answer = "show__show_121_answer";
        public const string show_121_ellen_1 = "show__show_121_ellen_1";
        public const string show_121_question = "show__show_121_question";
        public const string show_122_answer = "show__show_122_answer";
        public const string show_122_ellen_1 = "show__show_122_ellen_1";
        public const string show_122_question = "show__show_122_question";
        public const string show_123_answer = "show__show_123_answer";
        public const string show_123_ellen_1 = "show__show_123_ellen_1";
        public const string show_123_question = "show__show_123_question";
        public const string show_124_answer = "show__show_124_answer";
        public const string show_124_ellen_1 = "show__show_124_ellen_1";
        public const string show_124_question = "show__show_124_question";
        public const string show_125_answer = "show__show_125_answer";
        public const string show_125_ellen_1 = "show__show_125_ellen_1";
        public const string show_125_question = "show__show_125_question";
        public const string show_126_answer = "show__show_126_answer";
        public const string show_126_ellen_1 = "show__show_126_ellen_1";
        public const string show_126_question = "show__show_126_question";
        public const string show_127_answer = "show__show_127_answer";
        public const string show_127_ellen_1 = "show__show_127_ellen_1";
        public const string show_127_question = "show__show_127_question";
        public const string show_128_answer = "show__show_128_answer";
        public const string show_128_ellen_1 = "show__show_128_ellen_1";
        public const string show_128_question = "show__show_128_question";
        public const string show_129_answer = "show__show_129_answer";
        public const string show_129_ellen_1 = "show__show_129_ellen_1";
        public const string show_129_question = "show__show_129_question";
        /// <summary>
        /// Renaming a member while keeping its string leaves the key text unchanged. It does break
        /// compilation of every caller that uses the old name, and the nameof relationship no
        /// longer holds for that member. Changing the string while keeping the name compiles
        /// everywhere but changes the key those callers send.
        /// </summary>
        public const string show_13_answer = "show__show_13_answer";
        public const string show_13_ellen_1 = "show__show_13_ellen_1";
        public const string show_13_question = "show__show_13_question";
        public const string show_130_answer = "show__show_130_answer";
        public const string show_130_ellen_1 = "show__show_130_ellen_1";
        public const string show_130_question = "show__show_130_question";
        public const string show_131_answer = "show__show_131_answer";
        public const string show_131_ellen_1 = "show__show_131_ellen_1";
        public const string show_131_question = "show__show_131_question";
        public const string show_132_answer = "show__show_132_answer";
        public const string show_132_ellen_1 = "show__show_132_ellen_1";
        public const string show_132_question = "show__show_132_question";
        public const string show_133_answer = "show__show_133_answer";
        public const string show_133_ellen_1 = "show__show_133_ellen_1";
        public const string show_133_question = "show__show_133_question";
        public const string show_134_answer = "show__show_134_answer";
        public const string show_134_ellen_1 = "show__show_134_ellen_1";
        public const string show_134_question = "show__show_134_question";
        public const string show_135_answer = "show__show_135_answer";
        public const string show_135_ellen_1 = "show__show_135_ellen_1";
        public const string show_135_question = "show__show_135_question";
        public const string show_136_answer = "show__show_136_answer";
        public const string show_136_ellen_1 = "show__show_136_ellen_1";
        public const string show_136_question = "show__show_136_question";
        public const string show_137_answer = "show__show_137_answer";
        public const string show_137_ellen_1 = "show__show_137_ellen_1";
        public const string show_137_question = "show__show_137_question";
        public const string show_138_answer = "show__show_138_answer";
        public const string show_138_ellen_1 = "show__show_138_ellen_1";
        public const string show_138_question = "show__show_138_question";
        public const string show_139_answer = "show__show_139_answer";
        public const string show_139_ellen_1 = "show__show_139_ellen_1";
        public const string show_139_question = "show__show_139_question";
        /// <summary>
        /// All values use only lowercase ASCII letters, digits and underscores. Ordinal and ordinal
        /// case-insensitive comparisons therefore give the same equality result for any two keys in
        /// this class.
        /// </summary>
        public const string show_14_answer = "show__show_14_answer";
        public const string show_14_ellen_1 = "show__show_14_ellen_1";
        public const string show_14_question = "show__show_14_question";
        public const string show_140_answer = "show__show_140_answer";
        public const string show_140_ellen_1 = "show__show_140_ellen_1";
        public const string show_140_question = "show__show_140_question";
        public const string show_141_answer = "show__show_141_answer";
        public const string show_141_ellen_1 = "show__show_141_ellen_1";
        public const string show_141_question = "show__show_141_question";
        public const string show_142_answer = "show__show_142_answer";
        public const string show_142_ellen_1 = "show__show_142_ellen_1";
        public const string show_142_question = "show__show_142_question";
        public const string show_143_answer = "show__show_143_answer";
        public const string show_143_ellen_1 = "show__show_143_ellen_1";
        public const string show_143_question = "show__show_143_question";
        public const string show_144_answer = "show__show_144_answer";
        public const string show_144_ellen_1 = "show__show_144_ellen_1";
        public const string show_144_question = "show__show_144_question";
        public const string show_145_answer = "show__show_145_answer";
        public const string show_145_ellen_1 = "show__show_145_ellen_1";
        public const string show_145_question = "show__show_145_question";
        public const string show_146_answer = "show__show_146_answer";
        public const string show_146_ellen_1 = "show__show_146_ellen_1";
        public const string show_146_question = "show__show_146_question";
        public const string show_147_answer = "show__show_147_answer";
        public const string show_147_ellen_1 = "show__show_147_ellen_1";
        public const string show_147_question = "show__show_147_question";
        public const string show_148_answer = "show__show_148_answer";
        public const string show_148_ellen_1 = "show__show_148_ellen_1";
        public const string show_148_question = "show__show_148_question";
        public const string show_149_answer = "show__show_149_answer";
        public const string show_149_ellen_1 = "show__show_149_ellen_1";
        public const string show_149_question = "show__show_149_question";
        /// <summary>
        /// Key lengths stay within a small range. The shortest values belong to one-digit numbers
        /// with the answer suffix, such as "show__show_1_answer" at 19 characters. The longest
        /// belong to three-digit numbers with the question suffix, such as
        /// "show__show_150_question" at 23 characters.
        /// </summary>
        public const string show_15_answer = "show__show_15_answer";
        public const string show_15_ellen_1 = "show__show_15_ellen_1";
        public const string show_15_question = "show__show_15_question";
        public const string show_150_answer = "show__show_150_answer";
        public const string show_150_ellen_1 = "show__show_150_ellen_1";
        public const string show_150_question = "show__show_150_question";
        public const string show_151_answer = "show__show_151_answer";
        public const string show_151_ellen_1 = "show__show_151_ellen_1";
        public const string show_151_question = "show__show_151_question";
        public const string show_152_answer = "show__show_152_answer";
        public const string show_152_ellen_1 = "show__show_152_ellen_1";
        public const string show_152_question = "show__show_152_question";
        public const string show_153_answer = "show__show_153_answer";
        public const string show_153_ellen_1 = "show__show_153_ellen_1";
        public const string show_153_question = "show__show_153_question";
        public const string show_154_answer = "show__show_154_answer";
        public const string show_154_ellen_1 = "show__show_154_ellen_1";
        public const string show_154_question = "show__show_154_question";
        public const string show_155_answer = "show__show_155_answer";
        public const string show_155_ellen_1 = "show__show_155_ellen_1";
        public const string show_155_question = "show__show_155_question";
        public const string show_156_answer = "show__show_156_answer";
        public const string show_156_ellen_1 = "show__show_156_ellen_1";
        public const string show_156_question = "show__show_156_question";
        public const string show_157_answer = "show__show_157_answer";
        public const string show_157_ellen_1 = "show__show_157_ellen_1";
        public const string show_157_question = "show__show_157_question";
        public const string show_158_answer = "show__show_158_answer";
        public const string show_158_ellen_1 = "show__show_158_ellen_1";
        public const string show_158_question = "show__show_158_question";
        public const string show_159_answer = "show__show_159_answer";
        public const string show_159_ellen_1 = "show__show_159_ellen_1";
        public const string show_159_question = "show__show_159_question";
        public const string show_16_answer = "show__show_16_answer";
        public const string show_16_ellen_1 = "show__show_16_ellen_1";
        public const string show_16_question = "show__show_16_question";
        /// <summary>
        /// The 160s hold nine numbers, 160 through 168, while every other run of ten such as 10–19
        /// or 150–159 is full. 168 is the highest number in this class, so its group is the last of
        /// all groups that begin with 1 as text apart from 17, 18 and 19.
        /// </summary>
        public const string show_160_answer = "show__show_160_answer";
        public const string show_160_ellen_1 = "show__show_160_ellen_1";
        public const string show_160_question = "show__show_160_question";
        public const string show_161_answer = "show__show_161_answer";
        public const string show_161_ellen_1 = "show__show_161_ellen_1";
        public const string show_161_question = "show__show_161_question";
        public const string show_162_answer = "show__show_162_answer";
        public const string show_162_ellen_1 = "show__show_162_ellen_1";
        public const string show_162_question = "show__show_162_question";
        public const string show_163_answer = "show__show_163_answer";
        public const string show_163_ellen_1 = "show__show_163_ellen_1";
        public const string show_163_question = "show__show_163_question";
        public const string show_164_answer = "show__show_164_answer";
        public const string show_164_ellen_1 = "show__show_164_ellen_1";
        public const string show_164_question = "show__show_164_question";
        public const string show_165_answer = "show__show_165_answer";
        public const string show_165_ellen_1 = "show__show_165_ellen_1";
        public const string show_165_question = "show__show_165_question";
        public const string show_166_answer = "show__show_166_answer";
        public const string show_166_ellen_1 = "show__show_166_ellen_1";
        public const string show_166_question = "show__show_166_question";
        public const string show_167_answer = "show__show_167_answer";
        public const string show_167_ellen_1 = "show__show_167_ellen_1";
        public const string show_167_question = "show__show_167_question";
        public const string show_168_answer = "show__show_168_answer";
        public const string show_168_ellen_1 = "show__show_168_ellen_1";
        public const string show_168_question = "show__show_168_question";
        /// <summary>
        /// 17 follows 168 because, as text, "16" sorts before "17" and all of 160–168 begin with
        /// "16". A new number 169 would go directly above this line to keep the textual order, and
        /// 170 would go directly after the group for 17.
        /// </summary>
        public const string show_17_answer = "show__show_17_answer";
        public const string show_17_ellen_1 = "show__show_17_ellen_1";
        public const string show_17_question = "show__show_17_question";
        public const string show_18_answer = "show__show_18_answer";
        public const string show_18_ellen_1 = "show__show_18_ellen_1";
        public const string show_18_question = "show__show_18_question";
        public const string show_19_answer = "show__show_19_answer";
        public const string show_19_ellen_1 = "show__show_19_ellen_1";
        public const string show_19_question = "show__show_19_question";
        /// <summary>
        /// Each one-digit number sits directly after the last number that starts with the previous
        /// digit and directly before its own two-digit run. Here 2 follows 19 and precedes 20
        /// through 29, and the same holds for 3 through 9.
        /// </summary>
        public const string show_2_answer = "show__show_2_answer";
        public const string show_2_ellen_1 = "show__show_2_ellen_1";
        public const string show_2_question = "show__show_2_question";
        public const string show_20_answer = "show__show_20_answer";
        public const string show_20_ellen_1 = "show__show_20_ellen_1";
        public const string show_20_question = "show__show_20_question";
        public const string show_21_answer = "show__show_21_answer";
        public const string show_21_ellen_1 = "show__show_21_ellen_1";
        public const string show_21_question = "show__show_21_question";
        public const string show_22_answer = "show__show_22_answer";
        public const string show_22_ellen_1 = "show__show_22_ellen_1";
        public const string show_22_question = "show__show_22_question";
        public const string show_23_answer = "show__show_23_answer";
        public const string show_23_ellen_1 = "show__show_23_ellen_1";
        public const string show_23_question = "show__show_23_question";
        public const string show_24_answer = "show__show_24_answer";
        public const string show_24_ellen_1 = "show__show_24_ellen_1";
        public const string show_24_question = "show__show_24_question";
        public const string show_25_answer = "show__show_25_answer";
        public const string show_25_ellen_1 = "show__show_25_ellen_1";
        public const string show_25_question = "show__show_25_question";
        public const string show_26_answer = "show__show_26_answer";
        public const string show_26_ellen_1 = "show__show_26_ellen_1";
        public const string show_26_question = "show__show_26_question";
        public const string show_27_answer = "show__show_27_answer";
        public const string show_27_ellen_1 = "show__show_27_ellen_1";
        public const string show_27_question = "show__show_27_question";
        public const string show_28_answer = "show__show_28_answer";
        public const string show_28_ellen_1 = "show__show_28_ellen_1";
        public const string show_28_question = "show__show_28_question";
        public const string show_29_answer = "show__show_29_answer";
        public const string show_29_ellen_1 = "show__show_29_ellen_1";
        public const string show_29_question = "show__show_29_question";
        /// <summary>
        /// Show.Deck.cs adds members to this same class. A numbered member whose name matched one
        /// of its four names, such as show_name, would be a duplicate member and stop the build.
        /// The distinct names there also keep their values apart from every value here.
        /// </summary>
        public const string show_3_answer = "show__show_3_answer";
        public const string show_3_ellen_1 = "show__show_3_ellen_1";
        public const string show_3_question = "show__show_3_question";
        public const string show_30_answer = "show__show_30_answer";
        public const string show_30_ellen_1 = "show__show_30_ellen_1";
        public const string show_30_question = "show__show_30_question";
        public const string show_31_answer = "show__show_31_answer";
        public const string show_31_ellen_1 = "show__show_31_ellen_1";
        public const string show_31_question = "show__show_31_question";
        public const string show_32_answer = "show__show_32_answer";
        public const string show_32_ellen_1 = "show__show_32_ellen_1";
        public const string show_32_question = "show__show_32_question";
        public const string show_33_answer = "show__show_33_answer";
        public const string show_33_ellen_1 = "show__show_33_ellen_1";
        public const string show_33_question = "show__show_33_question";
        public const string show_34_answer = "show__show_34_answer";
        public const string show_34_ellen_1 = "show__show_34_ellen_1";
        public const string show_34_question = "show__show_34_question";
        public const string show_35_answer = "show__show_35_answer";
        public const string show_35_ellen_1 = "show__show_35_ellen_1";
        public const string show_35_question = "show__show_35_question";
        public const string show_36_answer = "show__show_36_answer";
        public const string show_36_ellen_1 = "show__show_36_ellen_1";
        public const string show_36_question = "show__show_36_question";
        public const string show_37_answer = "show__show_37_answer";
        public const string show_37_ellen_1 = "show__show_37_ellen_1";
        public const string show_37_question = "show__show_37_question";
        public const string show_38_answer = "show__show_38_answer";
        public const string show_38_ellen_1 = "show__show_38_ellen_1";
        public const string show_38_question = "show__show_38_question";
        public const string show_39_answer = "show__show_39_answer";
        public const string show_39_ellen_1 = "show__show_39_ellen_1";
        public const string show_39_question = "show__show_39_question";
        /// <summary>
        /// A loop over n from 1 to 168 and the three suffixes yields 504 strings. Every one of them
        /// is a value in this class, and none is one of the four fixed keys, which carry no number.
        /// Code that must cover all keys of the category has to include those four separately.
        /// </summary>
        public const string show_4_answer = "show__show_4_answer";
        public const string show_4_ellen_1 = "show__show_4_ellen_1";
        public const string show_4_question = "show__show_4_question";
        public const string show_40_answer = "show__show_40_answer";
        public const string show_40_ellen_1 = "show__show_40_ellen_1";
        public const string show_40_question = "show__show_40_question";
        public const string show_41_answer = "show__show_41_answer";
        public const string show_41_ellen_1 = "show__show_41_ellen_1";
        public const string show_41_question = "show__show_41_question";
        public const string show_42_answer = "show__show_42_answer";
        public const string show_42_ellen_1 = "show__show_42_ellen_1";
        public const string show_42_question = "show__show_42_question";
        public const string show_43_answer = "show__show_43_answer";
        public const string show_43_ellen_1 = "show__show_43_ellen_1";
        public const string show_43_question = "show__show_43_question";
        public const string show_44_answer = "show__show_44_answer";
        public const string show_44_ellen_1 = "show__show_44_ellen_1";
        public const string show_44_question = "show__show_44_question";
        public const string show_45_answer = "show__show_45_answer";
        public const string show_45_ellen_1 = "show__show_45_ellen_1";
        public const string show_45_question = "show__show_45_question";
        public const string show_46_answer = "show__show_46_answer";
        public const string show_46_ellen_1 = "show__show_46_ellen_1";
        public const string show_46_question = "show__show_46_question";
        public const string show_47_answer = "show__show_47_answer";
        public const string show_47_ellen_1 = "show__show_47_ellen_1";
        public const string show_47_question = "show__show_47_question";
        public const string show_48_answer = "show__show_48_answer";
        public const string show_48_ellen_1 = "show__show_48_ellen_1";
        public const string show_48_question = "show__show_48_question";
        public const string show_49_answer = "show__show_49_answer";
        public const string show_49_ellen_1 = "show__show_49_ellen_1";
        public const string show_49_question = "show__show_49_question";
        /// <summary>
        /// A number can be read back from any numbered key by skipping the 11 characters of
        /// "show__show_" and taking the digits up to the next underscore. Example:
        /// "show__show_5_question" leaves "5_question" after the skip, and the digits before the
        /// underscore give 5. The same steps on "show__show_50_answer" give 50.
        /// </summary>
        public const string show_5_answer = "show__show_5_answer";
        public const string show_5_ellen_1 = "show__show_5_ellen_1";
        public const string show_5_question = "show__show_5_question";
        public const string show_50_answer = "show__show_50_answer";
        public const string show_50_ellen_1 = "show__show_50_ellen_1";
        public const string show_50_question = "show__show_50_question";
        public const string show_51_answer = "show__show_51_answer";
        public const string show_51_ellen_1 = "show__show_51_ellen_1";
        public const string show_51_question = "show__show_51_question";
        public const string show_52_answer = "show__show_52_answer";
        public const string show_52_ellen_1 = "show__show_52_ellen_1";
        public const string show_52_question = "show__show_52_question";
        public const string show_53_answer = "show__show_53_answer";
        public const string show_53_ellen_1 = "show__show_53_ellen_1";
        public const string show_53_question = "show__show_53_question";
        public const string show_54_answer = "show__show_54_answer";
        public const string show_54_ellen_1 = "show__show_54_ellen_1";
        public const string show_54_question = "show__show_54_question";
        public const string show_55_answer = "show__show_55_answer";
        public const string show_55_ellen_1 = "show__show_55_ellen_1";
        public const string show_55_question = "show__show_55_question";
        public const string show_56_answer = "show__show_56_answer";
        public const string show_56_ellen_1 = "show__show_56_ellen_1";
        public const string show_56_question = "show__show_56_question";
        public const string show_57_answer = "show__show_57_answer";
        public const string show_57_ellen_1 = "show__show_57_ellen_1";
        public const string show_57_question = "show__show_57_question";
        public const string show_58_answer = "show__show_58_answer";
        public const string show_58_ellen_1 = "show__show_58_ellen_1";
        public const string show_58_question = "show__show_58_question";
        public const string show_59_answer = "show__show_59_answer";
        public const string show_59_ellen_1 = "show__show_59_ellen_1";
        public const string show_59_question = "show__show_59_question";
        /// <summary>
        /// As constants, these members can appear in switch case labels, attribute arguments and
        /// default parameter values, which static readonly fields could not.
        /// </summary>
        public const string show_6_answer = "show__show_6_answer";
        public const string show_6_ellen_1 = "show__show_6_ellen_1";
        public const string show_6_question = "show__show_6_question";
        public const string show_60_answer = "show__show_60_answer";
        public const string show_60_ellen_1 = "show__show_60_ellen_1";
        public const string show_60_question = "show__show_60_question";
        public const string show_61_answer = "show__show_61_answer";
        public const string show_61_ellen_1 = "show__show_61_ellen_1";
        public const string show_61_question = "show__show_61_question";
        public const string show_62_answer = "show__show_62_answer";
        public const string show_62_ellen_1 = "show__show_62_ellen_1";
        public const string show_62_question = "show__show_62_question";
        public const string show_63_answer = "show__show_63_answer";
        public const string show_63_ellen_1 = "show__show_63_ellen_1";
        public const string show_63_question = "show__show_63_question";
        public const string show_64_answer = "show__show_64_answer";
        public const string show_64_ellen_1 = "show__show_64_ellen_1";
        public const string show_64_question = "show__show_64_question";
        public const string show_65_answer = "show__show_65_answer";
        public const string show_65_ellen_1 = "show__show_65_ellen_1";
        public const string show_65_question = "show__show_65_question";
        public const string show_66_answer = "show__show_66_answer";
        public const string show_66_ellen_1 = "show__show_66_ellen_1";
        public const string show_66_question = "show__show_66_question";
        public const string show_67_answer = "show__show_67_answer";
        public const string show_67_ellen_1 = "show__show_67_ellen_1";
        public const string show_67_question = "show__show_67_question";
        public const string show_68_answer = "show__show_68_answer";
        public const string show_68_ellen_1 = "show__show_68_ellen_1";
        public const string show_68_question = "show__show_68_question";
        public const string show_69_answer = "show__show_69_answer";
        public const string show_69_ellen_1 = "show__show_69_ellen_1";
        public const string show_69_question = "show__show_69_question";
        /// <summary>
        /// For every one-digit number from 2 to 9, its group is followed by exactly ten two-digit
        /// groups, here 70 through 79. That gives 33 members per run, counting the single-digit
        /// group.
        /// </summary>
        public const string show_7_answer = "show__show_7_answer";
        public const string show_7_ellen_1 = "show__show_7_ellen_1";
        public const string show_7_question = "show__show_7_question";
        public const string show_70_answer = "show__show_70_answer";
        public const string show_70_ellen_1 = "show__show_70_ellen_1";
        public const string show_70_question = "show__show_70_question";
        public const string show_71_answer = "show__show_71_answer";
        public const string show_71_ellen_1 = "show__show_71_ellen_1";
        public const string show_71_question = "show__show_71_question";
        public const string show_72_answer = "show__show_72_answer";
        public const string show_72_ellen_1 = "show__show_72_ellen_1";
        public const string show_72_question = "show__show_72_question";
        public const string show_73_answer = "show__show_73_answer";
        public const string show_73_ellen_1 = "show__show_73_ellen_1";
        public const string show_73_question = "show__show_73_question";
        public const string show_74_answer = "show__show_74_answer";
        public const string show_74_ellen_1 = "show__show_74_ellen_1";
        public const string show_74_question = "show__show_74_question";
        public const string show_75_answer = "show__show_75_answer";
        public const string show_75_ellen_1 = "show__show_75_ellen_1";
        public const string show_75_question = "show__show_75_question";
        public const string show_76_answer = "show__show_76_answer";
        public const string show_76_ellen_1 = "show__show_76_ellen_1";
        public const string show_76_question = "show__show_76_question";
        public const string show_77_answer = "show__show_77_answer";
        public const string show_77_ellen_1 = "show__show_77_ellen_1";
        public const string show_77_question = "show__show_77_question";
        public const string show_78_answer = "show__show_78_answer";
        public const string show_78_ellen_1 = "show__show_78_ellen_1";
        public const string show_78_question = "show__show_78_question";
        public const string show_79_answer = "show__show_79_answer";
        public const string show_79_ellen_1 = "show__show_79_ellen_1";
        public const string show_79_question = "show__show_79_question";
        /// <summary>
        /// Neighbouring numbers can sit far apart in this list: the group for 8 comes 11 groups (33
        /// members) after the group for 7, with 70 through 79 in between.
        /// </summary>
        public const string show_8_answer = "show__show_8_answer";
        public const string show_8_ellen_1 = "show__show_8_ellen_1";
        public const string show_8_question = "show__show_8_question";
        public const string show_80_answer = "show__show_80_answer";
        public const string show_80_ellen_1 = "show__show_80_ellen_1";
        public const string show_80_question = "show__show_80_question";
        public const string show_81_answer = "show__show_81_answer";
        public const string show_81_ellen_1 = "show__show_81_ellen_1";
        public const string show_81_question = "show__show_81_question";
        public const string show_82_answer = "show__show_82_answer";
        public const string show_82_ellen_1 = "show__show_82_ellen_1";
        public const string show_82_question = "show__show_82_question";
        public const string show_83_answer = "show__show_83_answer";
        public const string show_83_ellen_1 = "show__show_83_ellen_1";
        public const string show_83_question = "show__show_83_question";
        public const string show_84_answer = "show__show_84_answer";
        public const string show_84_ellen_1 = "show__show_84_ellen_1";
        public const string show_84_question = "show__show_84_question";
        public const string show_85_answer = "show__show_85_answer";
        public const string show_85_ellen_1 = "show__show_85_ellen_1";
        public const string show_85_question = "show__show_85_question";
        public const string show_86_answer = "show__show_86_answer";
        public const string show_86_ellen_1 = "show__show_86_ellen_1";
        public const string show_86_question = "show__show_86_question";
        public const string show_87_answer = "show__show_87_answer";
        public const string show_87_ellen_1 = "show__show_87_ellen_1";
        public const string show_87_question = "show__show_87_question";
        public const string show_88_answer = "show__show_88_answer";
        public const string show_88_ellen_1 = "show__show_88_ellen_1";
        public const string show_88_question = "show__show_88_question";
        public const string show_89_answer = "show__show_89_answer";
        public const string show_89_ellen_1 = "show__show_89_ellen_1";
        public const string show_89_question = "show__show_89_question";
        /// <summary>
        /// 9 follows 89, and the 90s run that comes next closes the list, because no number in this
        /// class begins with a digit larger than 9.
        /// </summary>
        public const string show_9_answer = "show__show_9_answer";
        public const string show_9_ellen_1 = "show__show_9_ellen_1";
        public const string show_9_question = "show__show_9_question";
        public const string show_90_answer = "show__show_90_answer";
        public const string show_90_ellen_1 = "show__show_90_ellen_1";
        public const string show_90_question = "show__show_90_question";
        public const string show_91_answer = "show__show_91_answer";
        public const string show_91_ellen_1 = "show__show_91_ellen_1";
        public const string show_91_question = "show__show_91_question";
        public const string show_92_answer = "show__show_92_answer";
        public const string show_92_ellen_1 = "show__show_92_ellen_1";
        public const string show_92_question = "show__show_92_question";
        public const string show_93_answer = "show__show_93_answer";
        public const string show_93_ellen_1 = "show__show_93_ellen_1";
        public const string show_93_question = "show__show_93_question";
        public const string show_94_answer = "show__show_94_answer";
        public const string show_94_ellen_1 = "show__show_94_ellen_1";
        public const string show_94_question = "show__show_94_question";
        public const string show_95_answer = "show__show_95_answer";
        public const string show_95_ellen_1 = "show__show_95_ellen_1";
        public const string show_95_question = "show__show_95_question";
        public const string show_96_answer = "show__show_96_answer";
        public const string show_96_ellen_1 = "show__show_96_ellen_1";
        public const string show_96_question = "show__show_96_question";
        public const string show_97_answer = "show__show_97_answer";
        public const string show_97_ellen_1 = "show__show_97_ellen_1";
        public const string show_97_question = "show__show_97_question";
        public const string show_98_answer = "show__show_98_answer";
        public const string show_98_ellen_1 = "show__show_98_ellen_1";
        public const string show_98_question = "show__show_98_question";
        /// <summary>
        /// The group for 99 ends the class. It is the greatest of the numbers here when compared as
        /// text, even though 168 is the greatest numerically.
        /// </summary>
        public const string show_99_answer = "show__show_99_answer";
        public const string show_99_ellen_1 = "show__show_99_ellen_1";
        public const string show_99_question = "show__show_99_question";
    }
}
