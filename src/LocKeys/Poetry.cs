/*
 * Defines fixed string keys as compile-time constants, so other code can name a key through a
 * field instead of spelling out its text. Every value is the CategoryPrefix text followed by the
 * field's own name; for example, poetry_42_question holds "poetry__poetry_42_question". Most
 * fields come in numbered trios. Four unnumbered keys for the category's description, short
 * description, name and prompt close the list. There are no methods, no mutable state and no call
 * order to respect. Because each member is const, the C# compiler copies its value into every
 * place that uses it.
 */
namespace LocKeys
{
    /// <summary>
    /// The class is static, so it cannot be instantiated and only groups the constants. C#
    /// constants are implicitly static, so each key is read through the class name, as in
    /// Poetry.poetry_7_answer. Nothing in this class lists, counts or registers its fields. Adding
    /// a key therefore needs only a new const line whose value matches its name, placed where its
    /// name falls in the existing order.
    /// </summary>
    public static class Poetry
    {
        /// <summary>
        /// The prefix ends in two underscores, and no field name here contains a double underscore.
        /// So splitting any value at its first "__" gives back "poetry" and the field name:
        /// "poetry__poetry_1_answer" splits into "poetry" and "poetry_1_answer". The other values
        /// do not refer to this constant; each literal spells the prefix out in full. Editing
        /// CategoryPrefix alone therefore changes no other key, and every value would have to be
        /// edited to match.
        /// </summary>
        public const string CategoryPrefix = "poetry__";
        /// <summary>
        /// Each numbered item has exactly three keys, in the order answer, norsavan_1, question.
        /// Items run from 1 to 185 with no gap and no duplicate, which gives 555 item keys. The
        /// fields are sorted by their text, not by number, so 1 is followed by 10 and then 100 to
        /// 109 before 11 appears. A new item belongs where its name sorts as text, not after 185.
        /// </summary>
        public const string poetry_1_answer = "poetry__poetry_1_answer";
        /// <summary>
        /// The suffix norsavan_1 ends in a 1. Any further line of the same kind for an item would
        /// need its own suffix, so that each key stays distinct.
        /// </summary>
        public const string poetry_1_norsavan_1 = "poetry__poetry_1_norsavan_1";
        /// <summary>
        /// The three suffixes answer, norsavan_1 and question begin with a, n and q, which is
        /// alphabetical order. Keeping them in this order inside every item keeps the whole list in
        /// text order, and item 10's trio starts with the next field.
        /// </summary>
        public const string poetry_1_question = "poetry__poetry_1_question";
        /// <summary>
        /// Here poetry_1_ is placed ahead of poetry_10_, so the order used treats the underscore
        /// after a number as coming before any further digit. In plain ordinal character order, '_'
        /// (code 95) comes after '0' (code 48). A strict ordinal sort of these names would
        /// therefore move item 10's keys in front of item 1's, and item 100's in front of item
        /// 10's, reordering many of the fields.
        /// </summary>
        public const string poetry_10_answer = "poetry__poetry_10_answer";
        public const string poetry_10_norsavan_1 = "poetry__poetry_10_norsavan_1";
        public const string poetry_10_question = "poetry__poetry_10_question";
        /// <summary>
        /// Three-digit items only appear after their two-digit stem. Item 10 is followed by 100 to
        /// 109, item 11 by 110 to 119, and so on up to item 18, whose followers stop at 185. The
        /// underscore-first rule decides each boundary, because "poetry_10_" ends its number one
        /// character before "poetry_100" does.
        /// </summary>
        public const string poetry_100_answer = "poetry__poetry_100_answer";
        public const string poetry_100_norsavan_1 = "poetry__poetry_100_norsavan_1";
        public const string poetry_100_question = "poetry__poetry_100_question";
        public const string poetry_101_answer = "poetry__poetry_101_answer";
        public const string poetry_101_norsavan_1 = "poetry__poetry_101_norsavan_1";
        public const string poetry_101_question = "poetry__poetry_101_question";
        public const string poetry_102_answer = "poetry__poetry_102_answer";
        public const string poetry_102_norsavan_1 = "poetry__poetry_102_norsavan_1";
        public const string poetry_102_question = "poetry__poetry_102_question";
        public const string poetry_103_answer = "poetry__poetry_103_answer";
        public const string poetry_103_norsavan_1 = "poetry__poetry_103_norsavan_1";
        public const string poetry_103_question = "poetry__poetry_103_question";
        public const string poetry_104_answer = "poetry__poetry_104_answer";
        public const string poetry_104_norsavan_1 = "poetry__poetry_104_norsavan_1";
        public const string poetry_104_question = "poetry__poetry_104_question";
        public const string poetry_105_answer = "poetry__poetry_105_answer";
        public const string poetry_105_norsavan_1 = "poetry__poetry_105_norsavan_1";
        public const string poetry_105_question = "poetry__poetry_105_question";
        public const string poetry_106_answer = "poetry__poetry_106_answer";
        public const string poetry_106_norsavan_1 = "poetry__poetry_106_norsavan_1";
        public const string poetry_106_question = "poetry__poetry_106_question";
        public const string poetry_107_answer = "poetry__poetry_107_answer";
        public const string poetry_107_norsavan_1 = "poetry__poetry_107_norsavan_1";
        public const string poetry_107_question = "poetry__poetry_107_question";
        public const string poetry_108_answer = "poetry__poetry_108_answer";
        public const string poetry_108_norsavan_1 = "poetry__poetry_108_norsavan_1";
        public const string poetry_108_question = "poetry__poetry_108_question";
        public const string poetry_109_answer = "poetry__poetry_109_answer";
        public const string poetry_109_norsavan_1 = "poetry__poetry_109_norsavan_1";
        public const string poetry_109_question = "poetry__poetry_109_question";
        /// <summary>
        /// From item 11 on, each stem from 11 to 17 opens a block of eleven items: the stem plus
        /// its ten three-digit followers. That makes 33 constants per block. Item 12's first key
        /// therefore comes 33 constants after this one, and item 13's first key comes 33 after
        /// that.
        /// </summary>
        public const string poetry_11_answer = "poetry__poetry_11_answer";
        public const string poetry_11_norsavan_1 = "poetry__poetry_11_norsavan_1";
        public const string poetry_11_question = "poetry__poetry_11_question";
        public const string poetry_110_answer = "poetry__poetry_110_answer";
        public const string poetry_110_norsavan_1 = "poetry__poetry_110_norsavan_1";
        public const string poetry_110_question = "poetry__poetry_110_question";
        public const string poetry_111_answer = "poetry__poetry_111_answer";
        public const string poetry_111_norsavan_1 = "poetry__poetry_111_norsavan_1";
        public const string poetry_111_question = "poetry__poetry_111_question";
        public const string poetry_112_answer = "poetry__poetry_112_answer";
        public const string poetry_112_norsavan_1 = "poetry__poetry_112_norsavan_1";
        public const string poetry_112_question = "poetry__poetry_112_question";
        public const string poetry_113_answer = "poetry__poetry_113_answer";
        public const string poetry_113_norsavan_1 = "poetry__poetry_113_norsavan_1";
        public const string poetry_113_question = "poetry__poetry_113_question";
        public const string poetry_114_answer = "poetry__poetry_114_answer";
        public const string poetry_114_norsavan_1 = "poetry__poetry_114_norsavan_1";
        public const string poetry_114_question = "poetry__poetry_114_question";
        public const string poetry_115_answer = "poetry__poetry_115_answer";
        public const string poetry_115_norsavan_1 = "poetry__poetry_115_norsavan_1";
        public const string poetry_115_question = "poetry__poetry_115_question";
        public const string poetry_116_answer = "poetry__poetry_116_answer";
        public const string poetry_116_norsavan_1 = "poetry__poetry_116_norsavan_1";
        public const string poetry_116_question = "poetry__poetry_116_question";
        public const string poetry_117_answer = "poetry__poetry_117_answer";
        public const string poetry_117_norsavan_1 = "poetry__poetry_117_norsavan_1";
        public const string poetry_117_question = "poetry__poetry_117_question";
        public const string poetry_118_answer = "poetry__poetry_118_answer";
        public const string poetry_118_norsavan_1 = "poetry__poetry_118_norsavan_1";
        public const string poetry_118_question = "poetry__poetry_118_question";
        public const string poetry_119_answer = "poetry__poetry_119_answer";
        public const string poetry_119_norsavan_1 = "poetry__poetry_119_norsavan_1";
        public const string poetry_119_question = "poetry__poetry_119_question";
        public const string poetry_12_answer = "poetry__poetry_12_answer";
        public const string poetry_12_norsavan_1 = "poetry__poetry_12_norsavan_1";
        public const string poetry_12_question = "poetry__poetry_12_question";
        /// <summary>
        /// Because these are const strings, they can be used wherever C# demands a constant, such
        /// as case labels in a switch over a key, or attribute arguments. A switch with two case
        /// labels of equal value does not compile. So two fields that held the same text could not
        /// both serve as labels in one switch.
        /// </summary>
        public const string poetry_120_answer = "poetry__poetry_120_answer";
        public const string poetry_120_norsavan_1 = "poetry__poetry_120_norsavan_1";
        public const string poetry_120_question = "poetry__poetry_120_question";
        public const string poetry_121_answer = "poetry__poetry_121_answer";
        public const string poetry_121_norsavan_1 = "poetry__poetry_121_norsavan_1";
        public const string poetry_121_question = "poetry__poetry_121_question";
        public const string poetry_122_answer = "poetry__poetry_122_answer";
        public const string poetry_122_norsavan_1 = "poetry__poetry_122_norsavan_1";
        public const string poetry_122_question = "poetry__poetry_122_question";
        public const string poetry_123_answer = "poetry__poetry_123_answer";
        public const string poetry_123_norsavan_1 = "poetry__poetry_123_norsavan_1";
        public const string poetry_123_question = "poetry__poetry_123_question";
        public const string poetry_124_answer = "poetry__poetry_124_answer";
        public const string poetry_124_norsavan_1 = "poetry__poetry_124_norsavan_1";
        public const string poetry_124_question = "poetry__poetry_124_question";
        public const string poetry_125_answer = "poetry__poetry_125_answer";
        public const string poetry_125_norsavan_1 = "poetry__poetry_125_norsavan_1";
        public const string poetry_125_question = "poetry__poetry_125_question";
        public const string poetry_126_answer = "poetry__poetry_126_answer";
        public const string poetry_126_norsavan_1 = "poetry__poetry_126_norsavan_1";
        public const string poetry_126_question = "poetry__poetry_126_question";
        public const string poetry_127_answer = "poetry__poetry_127_answer";
        public const string poetry_127_norsavan_1 = "poetry__poetry_127_norsavan_1";
        public const string poetry_127_question = "poetry__poetry_127_question";
        public const string poetry_128_answer = "poetry__poetry_128_answer";
        public const string poetry_128_norsavan_1 = "poetry__poetry_128_norsavan_1";
        public const string poetry_128_question = "poetry__poetry_128_question";
        public const string poetry_129_answer = "poetry__poetry_129_answer";
        public const string poetry_129_norsavan_1 = "poetry__poetry_129_norsavan_1";
        public const string poetry_129_question = "poetry__poetry_129_question";
        /// <summary>
        /// The item number appears in plain decimal with no leading zeros, so its width varies from
        /// one to three digits. With the prefix, "poetry__poetry_13_answer" is 24 characters long
        /// and "poetry__poetry_130_answer" is 25. A key built from a number must use this unpadded
        /// form: "poetry__poetry_" + 13 + "_answer" gives exactly the value of poetry_13_answer.
        /// </summary>
        public const string poetry_13_answer = "poetry__poetry_13_answer";
        public const string poetry_13_norsavan_1 = "poetry__poetry_13_norsavan_1";
        public const string poetry_13_question = "poetry__poetry_13_question";
        public const string poetry_130_answer = "poetry__poetry_130_answer";
        public const string poetry_130_norsavan_1 = "poetry__poetry_130_norsavan_1";
        public const string poetry_130_question = "poetry__poetry_130_question";
        public const string poetry_131_answer = "poetry__poetry_131_answer";
        public const string poetry_131_norsavan_1 = "poetry__poetry_131_norsavan_1";
        public const string poetry_131_question = "poetry__poetry_131_question";
        public const string poetry_132_answer = "poetry__poetry_132_answer";
        public const string poetry_132_norsavan_1 = "poetry__poetry_132_norsavan_1";
        public const string poetry_132_question = "poetry__poetry_132_question";
        public const string poetry_133_answer = "poetry__poetry_133_answer";
        public const string poetry_133_norsavan_1 = "poetry__poetry_133_norsavan_1";
        public const string poetry_133_question = "poetry__poetry_133_question";
        public const string poetry_134_answer = "poetry__poetry_134_answer";
        public const string poetry_134_norsavan_1 = "poetry__poetry_134_norsavan_1";
        public const string poetry_134_question = "poetry__poetry_134_question";
        public const string poetry_135_answer = "poetry__poetry_135_answer";
        public const string poetry_135_norsavan_1 = "poetry__poetry_135_norsavan_1";
        public const string poetry_135_question = "poetry__poetry_135_question";
        public const string poetry_136_answer = "poetry__poetry_136_answer";
        public const string poetry_136_norsavan_1 = "poetry__poetry_136_norsavan_1";
        public const string poetry_136_question = "poetry__poetry_136_question";
        public const string poetry_137_answer = "poetry__poetry_137_answer";
        public const string poetry_137_norsavan_1 = "poetry__poetry_137_norsavan_1";
        public const string poetry_137_question = "poetry__poetry_137_question";
        public const string poetry_138_answer = "poetry__poetry_138_answer";
        public const string poetry_138_norsavan_1 = "poetry__poetry_138_norsavan_1";
        public const string poetry_138_question = "poetry__poetry_138_question";
        public const string poetry_139_answer = "poetry__poetry_139_answer";
        public const string poetry_139_norsavan_1 = "poetry__poetry_139_norsavan_1";
        public const string poetry_139_question = "poetry__poetry_139_question";
        /// <summary>
        /// Giving two fields the same name is a compile error. The compiler never compares a value
        /// with its field's name or with the other values, though. A copied line whose name was
        /// changed to 14 but whose value still carried 13 would build, and would quietly duplicate
        /// item 13's key. For item 14, both the name and the value must carry 14.
        /// </summary>
        public const string poetry_14_answer = "poetry__poetry_14_answer";
        public const string poetry_14_norsavan_1 = "poetry__poetry_14_norsavan_1";
        public const string poetry_14_question = "poetry__poetry_14_question";
        public const string poetry_140_answer = "poetry__poetry_140_answer";
        public const string poetry_140_norsavan_1 = "poetry__poetry_140_norsavan_1";
        public const string poetry_140_question = "poetry__poetry_140_question";
        public const string poetry_141_answer = "poetry__poetry_141_answer";
        public const string poetry_141_norsavan_1 = "poetry__poetry_141_norsavan_1";
        public const string poetry_141_question = "poetry__poetry_141_question";
        public const string poetry_142_answer = "poetry__poetry_142_answer";
        public const string poetry_142_norsavan_1 = "poetry__poetry_142_norsavan_1";
        public const string poetry_142_question = "poetry__poetry_142_question";
        public const string poetry_143_answer = "poetry__poetry_143_answer";
        public const string poetry_143_norsavan_1 = "poetry__poetry_143_norsavan_1";
        public const string poetry_143_question = "poetry__poetry_143_question";
        public const string poetry_144_answer = "poetry__poetry_144_answer";
        public const string poetry_144_norsavan_1 = "poetry__poetry_144_norsavan_1";
        public const string poetry_144_question = "poetry__poetry_144_question";
        public const string poetry_145_answer = "poetry__poetry_145_answer";
        public const string poetry_145_norsavan_1 = "poetry__poetry_145_norsavan_1";
        public const string poetry_145_question = "poetry__poetry_145_question";
        public const string poetry_146_answer = "poetry__poetry_146_answer";
        public const string poetry_146_norsavan_1 = "poetry__poetry_146_norsavan_1";
        public const string poetry_146_question = "poetry__poetry_146_question";
        public const string poetry_147_answer = "poetry__poetry_147_answer";
        public const string poetry_147_norsavan_1 = "poetry__poetry_147_norsavan_1";
        public const string poetry_147_question = "poetry__poetry_147_question";
        public const string poetry_148_answer = "poetry__poetry_148_answer";
        public const string poetry_148_norsavan_1 = "poetry__poetry_148_norsavan_1";
        public const string poetry_148_question = "poetry__poetry_148_question";
        public const string poetry_149_answer = "poetry__poetry_149_answer";
        public const string poetry_149_norsavan_1 = "poetry__poetry_149_norsavan_1";
        public const string poetry_149_question = "poetry__poetry_149_question";
        /// <summary>
        /// Const values are copied into the using code when it is compiled. Changing the text of a
        /// key such as poetry_15_answer therefore takes effect in another assembly only after that
        /// assembly is rebuilt. Renaming a field instead breaks, at compile time, any code that
        /// still uses the old name.
        /// </summary>
        public const string poetry_15_answer = "poetry__poetry_15_answer";
        public const string poetry_15_norsavan_1 = "poetry__poetry_15_norsavan_1";
        public const string poetry_15_question = "poetry__poetry_15_question";
        public const string poetry_150_answer = "poetry__poetry_150_answer";
        public const string poetry_150_norsavan_1 = "poetry__poetry_150_norsavan_1";
        public const string poetry_150_question = "poetry__poetry_150_question";
        public const string poetry_151_answer = "poetry__poetry_151_answer";
        public const string poetry_151_norsavan_1 = "poetry__poetry_151_norsavan_1";
        public const string poetry_151_question = "poetry__poetry_151_question";
        public const string poetry_152_answer = "poetry__poetry_152_answer";
        public const string poetry_152_norsavan_1 = "poetry__poetry_152_norsavan_1";
        public const string poetry_152_question = "poetry__poetry_152_question";
        public const string poetry_153_answer = "poetry__poetry_153_answer";
        public const string poetry_153_norsavan_1 = "poetry__poetry_153_norsavan_1";
        public const string poetry_153_question = "poetry__poetry_153_question";
        public const string poetry_154_answer = "poetry__poetry_154_answer";
        public const string poetry_154_norsavan_1 = "poetry__poetry_154_norsavan_1";
        public const string poetry_154_question = "poetry__poetry_154_question";
        public const string poetry_155_answer = "poetry__poetry_155_answer";
        public const string poetry_155_norsavan_1 = "poetry__poetry_155_norsavan_1";
        public const string poetry_155_question = "poetry__poetry_155_question";
        public const string poetry_156_answer = "poetry__poetry_156_answer";
        public const string poetry_156_norsavan_1 = "poetry__poetry_156_norsavan_1";
        public const string poetry_156_question = "poetry__poetry_156_question";
        public const string poetry_157_answer = "poetry__poetry_157_answer";
        public const string poetry_157_norsavan_1 = "poetry__poetry_157_norsavan_1";
        public const string poetry_157_question = "poetry__poetry_157_question";
        public const string poetry_158_answer = "poetry__poetry_158_answer";
        public const string poetry_158_norsavan_1 = "poetry__poetry_158_norsavan_1";
        public const string poetry_158_question = "poetry__poetry_158_question";
        public const string poetry_159_answer = "poetry__poetry_159_answer";
        public const string poetry_159_norsavan_1 = "poetry__poetry_159_norsavan_1";
        public const string poetry_159_question = "poetry__poetry_159_question";
        /// <summary>
        /// Nothing ties the three keys of an item together except the number shared by their names
        /// and values. The keys for item 16 are exactly the three fields whose names start with
        /// poetry_16_, and their values start with "poetry__poetry_16_" followed by answer,
        /// norsavan_1 or question.
        /// </summary>
        public const string poetry_16_answer = "poetry__poetry_16_answer";
        public const string poetry_16_norsavan_1 = "poetry__poetry_16_norsavan_1";
        public const string poetry_16_question = "poetry__poetry_16_question";
        public const string poetry_160_answer = "poetry__poetry_160_answer";
        public const string poetry_160_norsavan_1 = "poetry__poetry_160_norsavan_1";
        public const string poetry_160_question = "poetry__poetry_160_question";
        public const string poetry_161_answer = "poetry__poetry_161_answer";
        public const string poetry_161_norsavan_1 = "poetry__poetry_161_norsavan_1";
        public const string poetry_161_question = "poetry__poetry_161_question";
        public const string poetry_162_answer = "poetry__poetry_162_answer";
        public const string poetry_162_norsavan_1 = "poetry__poetry_162_norsavan_1";
        public const string poetry_162_question = "poetry__poetry_162_question";
        public const string poetry_163_answer = "poetry__poetry_163_answer";
        public const string poetry_163_norsavan_1 = "poetry__poetry_163_norsavan_1";
        public const string poetry_163_question = "poetry__poetry_163_question";
        public const string poetry_164_answer = "poetry__poetry_164_answer";
        public const string poetry_164_norsavan_1 = "poetry__poetry_164_norsavan_1";
        public const string poetry_164_question = "poetry__poetry_164_question";
        public const string poetry_165_answer = "poetry__poetry_165_answer";
        public const string poetry_165_norsavan_1 = "poetry__poetry_165_norsavan_1";
        public const string poetry_165_question = "poetry__poetry_165_question";
        public const string poetry_166_answer = "poetry__poetry_166_answer";
        public const string poetry_166_norsavan_1 = "poetry__poetry_166_norsavan_1";
        public const string poetry_166_question = "poetry__poetry_166_question";
        public const string poetry_167_answer = "poetry__poetry_167_answer";
        public const string poetry_167_norsavan_1 = "poetry__poetry_167_norsavan_1";
        public const string poetry_167_question = "poetry__poetry_167_question";
        public const string poetry_168_answer = "poetry__poetry_168_answer";
        public const string poetry_168_norsavan_1 = "poetry__poetry_168_norsavan_1";
        public const string poetry_168_question = "poetry__poetry_168_question";
        public const string poetry_169_answer = "poetry__poetry_169_answer";
        public const string poetry_169_norsavan_1 = "poetry__poetry_169_norsavan_1";
        public const string poetry_169_question = "poetry__poetry_169_question";
        /// <summary>
        /// Item 17 opens the last full-sized block among the two-digit stems: 17 and 170 to 179,
        /// which is 11 items and 33 keys, ending with poetry_179_question.
        /// </summary>
        public const string poetry_17_answer = "poetry__poetry_17_answer";
        public const string poetry_17_norsavan_1 = "poetry__poetry_17_norsavan_1";
        public const string poetry_17_question = "poetry__poetry_17_question";
        public const string poetry_170_answer = "poetry__poetry_170_answer";
        public const string poetry_170_norsavan_1 = "poetry__poetry_170_norsavan_1";
        public const string poetry_170_question = "poetry__poetry_170_question";
        public const string poetry_171_answer = "poetry__poetry_171_answer";
        public const string poetry_171_norsavan_1 = "poetry__poetry_171_norsavan_1";
        public const string poetry_171_question = "poetry__poetry_171_question";
        public const string poetry_172_answer = "poetry__poetry_172_answer";
        public const string poetry_172_norsavan_1 = "poetry__poetry_172_norsavan_1";
        public const string poetry_172_question = "poetry__poetry_172_question";
        public const string poetry_173_answer = "poetry__poetry_173_answer";
        public const string poetry_173_norsavan_1 = "poetry__poetry_173_norsavan_1";
        public const string poetry_173_question = "poetry__poetry_173_question";
        public const string poetry_174_answer = "poetry__poetry_174_answer";
        public const string poetry_174_norsavan_1 = "poetry__poetry_174_norsavan_1";
        public const string poetry_174_question = "poetry__poetry_174_question";
        public const string poetry_175_answer = "poetry__poetry_175_answer";
        public const string poetry_175_norsavan_1 = "poetry__poetry_175_norsavan_1";
        public const string poetry_175_question = "poetry__poetry_175_question";
        public const string poetry_176_answer = "poetry__poetry_176_answer";
        public const string poetry_176_norsavan_1 = "poetry__poetry_176_norsavan_1";
        public const string poetry_176_question = "poetry__poetry_176_question";
        public const string poetry_177_answer = "poetry__poetry_177_answer";
        public const string poetry_177_norsavan_1 = "poetry__poetry_177_norsavan_1";
        public const string poetry_177_question = "poetry__poetry_177_question";
        public const string poetry_178_answer = "poetry__poetry_178_answer";
        public const string poetry_178_norsavan_1 = "poetry__poetry_178_norsavan_1";
        public const string poetry_178_question = "poetry__poetry_178_question";
        public const string poetry_179_answer = "poetry__poetry_179_answer";
        public const string poetry_179_norsavan_1 = "poetry__poetry_179_norsavan_1";
        public const string poetry_179_question = "poetry__poetry_179_question";
        /// <summary>
        /// Item 18's block is short. It holds only 18 and 180 to 185, which is 7 items and 21 keys
        /// instead of 33. It is the only stem from 10 to 18 without all ten three-digit followers.
        /// </summary>
        public const string poetry_18_answer = "poetry__poetry_18_answer";
        public const string poetry_18_norsavan_1 = "poetry__poetry_18_norsavan_1";
        public const string poetry_18_question = "poetry__poetry_18_question";
        public const string poetry_180_answer = "poetry__poetry_180_answer";
        public const string poetry_180_norsavan_1 = "poetry__poetry_180_norsavan_1";
        public const string poetry_180_question = "poetry__poetry_180_question";
        public const string poetry_181_answer = "poetry__poetry_181_answer";
        public const string poetry_181_norsavan_1 = "poetry__poetry_181_norsavan_1";
        public const string poetry_181_question = "poetry__poetry_181_question";
        public const string poetry_182_answer = "poetry__poetry_182_answer";
        public const string poetry_182_norsavan_1 = "poetry__poetry_182_norsavan_1";
        public const string poetry_182_question = "poetry__poetry_182_question";
        public const string poetry_183_answer = "poetry__poetry_183_answer";
        public const string poetry_183_norsavan_1 = "poetry__poetry_183_norsavan_1";
        public const string poetry_183_question = "poetry__poetry_183_question";
        public const string poetry_184_answer = "poetry__poetry_184_answer";
        public const string poetry_184_norsavan_1 = "poetry__poetry_184_norsavan_1";
        public const string poetry_184_question = "poetry__poetry_184_question";
        /// <summary>
        /// Item 185 has the highest number, and its question key closes the block of names that
        /// start with 1. That block holds 1, 10 to 19 and 100 to 185: 1 + 10 + 86 = 97 items and
        /// 291 keys.
        /// </summary>
        public const string poetry_185_answer = "poetry__poetry_185_answer";
        public const string poetry_185_norsavan_1 = "poetry__poetry_185_norsavan_1";
        public const string poetry_185_question = "poetry__poetry_185_question";
        /// <summary>
        /// Item 19 follows 185 because the comparison of "185" with "19" is settled at the second
        /// character, where '8' comes before '9'. No item numbers 190 or above exist, so item 19
        /// stands alone with a single trio before item 2 begins.
        /// </summary>
        public const string poetry_19_answer = "poetry__poetry_19_answer";
        public const string poetry_19_norsavan_1 = "poetry__poetry_19_norsavan_1";
        public const string poetry_19_question = "poetry__poetry_19_question";
        /// <summary>
        /// Item 2 only arrives after all 97 items whose number starts with 1. It is the 98th item
        /// in field order, and its answer is the 292nd item key (3 × 97 + 1).
        /// </summary>
        public const string poetry_2_answer = "poetry__poetry_2_answer";
        public const string poetry_2_norsavan_1 = "poetry__poetry_2_norsavan_1";
        public const string poetry_2_question = "poetry__poetry_2_question";
        /// <summary>
        /// From stem 2 on, no three-digit numbers exist. Each single digit d from 2 to 9 forms a
        /// block of d followed by d0 to d9, which is 11 items and 33 keys. A new item 200 would
        /// sort after item 20's question, since "poetry_20_" ends before "poetry_200", and before
        /// item 21, since '0' precedes '1'.
        /// </summary>
        public const string poetry_20_answer = "poetry__poetry_20_answer";
        public const string poetry_20_norsavan_1 = "poetry__poetry_20_norsavan_1";
        public const string poetry_20_question = "poetry__poetry_20_question";
        public const string poetry_21_answer = "poetry__poetry_21_answer";
        public const string poetry_21_norsavan_1 = "poetry__poetry_21_norsavan_1";
        public const string poetry_21_question = "poetry__poetry_21_question";
        public const string poetry_22_answer = "poetry__poetry_22_answer";
        public const string poetry_22_norsavan_1 = "poetry__poetry_22_norsavan_1";
        public const string poetry_22_question = "poetry__poetry_22_question";
        public const string poetry_23_answer = "poetry__poetry_23_answer";
        public const string poetry_23_norsavan_1 = "poetry__poetry_23_norsavan_1";
        public const string poetry_23_question = "poetry__poetry_23_question";
        public const string poetry_24_answer = "poetry__poetry_24_answer";
        public const string poetry_24_norsavan_1 = "poetry__poetry_24_norsavan_1";
        public const string poetry_24_question = "poetry__poetry_24_question";
        public const string poetry_25_answer = "poetry__poetry_25_answer";
        public const string poetry_25_norsavan_1 = "poetry__poetry_25_norsavan_1";
        public const string poetry_25_question = "poetry__poetry_25_question";
        public const string poetry_26_answer = "poetry__poetry_26_answer";
        public const string poetry_26_norsavan_1 = "poetry__poetry_26_norsavan_1";
        public const string poetry_26_question = "poetry__poetry_26_question";
        public const string poetry_27_answer = "poetry__poetry_27_answer";
        public const string poetry_27_norsavan_1 = "poetry__poetry_27_norsavan_1";
        public const string poetry_27_question = "poetry__poetry_27_question";
        public const string poetry_28_answer = "poetry__poetry_28_answer";
        public const string poetry_28_norsavan_1 = "poetry__poetry_28_norsavan_1";
        public const string poetry_28_question = "poetry__poetry_28_question";
        public const string poetry_29_answer = "poetry__poetry_29_answer";
        public const string poetry_29_norsavan_1 = "poetry__poetry_29_norsavan_1";
        public const string poetry_29_question = "poetry__poetry_29_question";
        /// <summary>
        /// Item 3 is the 109th item in field order: the 97 items of the 1-block plus the 11 items
        /// of block 2 (2 and 20 to 29) come before it.
        /// </summary>
        public const string poetry_3_answer = "poetry__poetry_3_answer";
        public const string poetry_3_norsavan_1 = "poetry__poetry_3_norsavan_1";
        public const string poetry_3_question = "poetry__poetry_3_question";
        public const string poetry_30_answer = "poetry__poetry_30_answer";
        public const string poetry_30_norsavan_1 = "poetry__poetry_30_norsavan_1";
        public const string poetry_30_question = "poetry__poetry_30_question";
        public const string poetry_31_answer = "poetry__poetry_31_answer";
        public const string poetry_31_norsavan_1 = "poetry__poetry_31_norsavan_1";
        public const string poetry_31_question = "poetry__poetry_31_question";
        public const string poetry_32_answer = "poetry__poetry_32_answer";
        public const string poetry_32_norsavan_1 = "poetry__poetry_32_norsavan_1";
        public const string poetry_32_question = "poetry__poetry_32_question";
        public const string poetry_33_answer = "poetry__poetry_33_answer";
        public const string poetry_33_norsavan_1 = "poetry__poetry_33_norsavan_1";
        public const string poetry_33_question = "poetry__poetry_33_question";
        public const string poetry_34_answer = "poetry__poetry_34_answer";
        public const string poetry_34_norsavan_1 = "poetry__poetry_34_norsavan_1";
        public const string poetry_34_question = "poetry__poetry_34_question";
        public const string poetry_35_answer = "poetry__poetry_35_answer";
        public const string poetry_35_norsavan_1 = "poetry__poetry_35_norsavan_1";
        public const string poetry_35_question = "poetry__poetry_35_question";
        public const string poetry_36_answer = "poetry__poetry_36_answer";
        public const string poetry_36_norsavan_1 = "poetry__poetry_36_norsavan_1";
        public const string poetry_36_question = "poetry__poetry_36_question";
        public const string poetry_37_answer = "poetry__poetry_37_answer";
        public const string poetry_37_norsavan_1 = "poetry__poetry_37_norsavan_1";
        public const string poetry_37_question = "poetry__poetry_37_question";
        public const string poetry_38_answer = "poetry__poetry_38_answer";
        public const string poetry_38_norsavan_1 = "poetry__poetry_38_norsavan_1";
        public const string poetry_38_question = "poetry__poetry_38_question";
        public const string poetry_39_answer = "poetry__poetry_39_answer";
        public const string poetry_39_norsavan_1 = "poetry__poetry_39_norsavan_1";
        public const string poetry_39_question = "poetry__poetry_39_question";
        /// <summary>
        /// The single-digit stems follow a fixed position rule. Stem d starts at item 98 + 11 × (d
        /// − 2) in field order. For d = 4 that gives 98 + 22 = 120, so poetry_4_answer is item key
        /// 3 × 119 + 1 = 358.
        /// </summary>
        public const string poetry_4_answer = "poetry__poetry_4_answer";
        public const string poetry_4_norsavan_1 = "poetry__poetry_4_norsavan_1";
        public const string poetry_4_question = "poetry__poetry_4_question";
        public const string poetry_40_answer = "poetry__poetry_40_answer";
        public const string poetry_40_norsavan_1 = "poetry__poetry_40_norsavan_1";
        public const string poetry_40_question = "poetry__poetry_40_question";
        public const string poetry_41_answer = "poetry__poetry_41_answer";
        public const string poetry_41_norsavan_1 = "poetry__poetry_41_norsavan_1";
        public const string poetry_41_question = "poetry__poetry_41_question";
        public const string poetry_42_answer = "poetry__poetry_42_answer";
        public const string poetry_42_norsavan_1 = "poetry__poetry_42_norsavan_1";
        public const string poetry_42_question = "poetry__poetry_42_question";
        public const string poetry_43_answer = "poetry__poetry_43_answer";
        public const string poetry_43_norsavan_1 = "poetry__poetry_43_norsavan_1";
        public const string poetry_43_question = "poetry__poetry_43_question";
        public const string poetry_44_answer = "poetry__poetry_44_answer";
        public const string poetry_44_norsavan_1 = "poetry__poetry_44_norsavan_1";
        public const string poetry_44_question = "poetry__poetry_44_question";
        public const string poetry_45_answer = "poetry__poetry_45_answer";
        public const string poetry_45_norsavan_1 = "poetry__poetry_45_norsavan_1";
        public const string poetry_45_question = "poetry__poetry_45_question";
        public const string poetry_46_answer = "poetry__poetry_46_answer";
        public const string poetry_46_norsavan_1 = "poetry__poetry_46_norsavan_1";
        public const string poetry_46_question = "poetry__poetry_46_question";
        public const string poetry_47_answer = "poetry__poetry_47_answer";
        public const string poetry_47_norsavan_1 = "poetry__poetry_47_norsavan_1";
        public const string poetry_47_question = "poetry__poetry_47_question";
        public const string poetry_48_answer = "poetry__poetry_48_answer";
        public const string poetry_48_norsavan_1 = "poetry__poetry_48_norsavan_1";
        public const string poetry_48_question = "poetry__poetry_48_question";
        public const string poetry_49_answer = "poetry__poetry_49_answer";
        public const string poetry_49_norsavan_1 = "poetry__poetry_49_norsavan_1";
        public const string poetry_49_question = "poetry__poetry_49_question";
        /// <summary>
        /// Item 5 is the 131st item in field order. Its block, 5 and 50 to 59, spans items 131 to
        /// 141, which are item keys 391 to 423.
        /// </summary>
        public const string poetry_5_answer = "poetry__poetry_5_answer";
        public const string poetry_5_norsavan_1 = "poetry__poetry_5_norsavan_1";
        public const string poetry_5_question = "poetry__poetry_5_question";
        public const string poetry_50_answer = "poetry__poetry_50_answer";
        public const string poetry_50_norsavan_1 = "poetry__poetry_50_norsavan_1";
        public const string poetry_50_question = "poetry__poetry_50_question";
        public const string poetry_51_answer = "poetry__poetry_51_answer";
        public const string poetry_51_norsavan_1 = "poetry__poetry_51_norsavan_1";
        public const string poetry_51_question = "poetry__poetry_51_question";
        public const string poetry_52_answer = "poetry__poetry_52_answer";
        public const string poetry_52_norsavan_1 = "poetry__poetry_52_norsavan_1";
        public const string poetry_52_question = "poetry__poetry_52_question";
        public const string poetry_53_answer = "poetry__poetry_53_answer";
        public const string poetry_53_norsavan_1 = "poetry__poetry_53_norsavan_1";
        public const string poetry_53_question = "poetry__poetry_53_question";
        public const string poetry_54_answer = "poetry__poetry_54_answer";
        public const string poetry_54_norsavan_1 = "poetry__poetry_54_norsavan_1";
        public const string poetry_54_question = "poetry__poetry_54_question";
        public const string poetry_55_answer = "poetry__poetry_55_answer";
        public const string poetry_55_norsavan_1 = "poetry__poetry_55_norsavan_1";
        public const string poetry_55_question = "poetry__poetry_55_question";
        public const string poetry_56_answer = "poetry__poetry_56_answer";
        public const string poetry_56_norsavan_1 = "poetry__poetry_56_norsavan_1";
        public const string poetry_56_question = "poetry__poetry_56_question";
        public const string poetry_57_answer = "poetry__poetry_57_answer";
        public const string poetry_57_norsavan_1 = "poetry__poetry_57_norsavan_1";
        public const string poetry_57_question = "poetry__poetry_57_question";
        public const string poetry_58_answer = "poetry__poetry_58_answer";
        public const string poetry_58_norsavan_1 = "poetry__poetry_58_norsavan_1";
        public const string poetry_58_question = "poetry__poetry_58_question";
        public const string poetry_59_answer = "poetry__poetry_59_answer";
        public const string poetry_59_norsavan_1 = "poetry__poetry_59_norsavan_1";
        public const string poetry_59_question = "poetry__poetry_59_question";
        /// <summary>
        /// Item 6 is the 142nd item, so its answer, norsavan_1 and question keys are item keys 424,
        /// 425 and 426. Block 6 ends with item 69 as the 152nd item.
        /// </summary>
        public const string poetry_6_answer = "poetry__poetry_6_answer";
        public const string poetry_6_norsavan_1 = "poetry__poetry_6_norsavan_1";
        public const string poetry_6_question = "poetry__poetry_6_question";
        public const string poetry_60_answer = "poetry__poetry_60_answer";
        public const string poetry_60_norsavan_1 = "poetry__poetry_60_norsavan_1";
        public const string poetry_60_question = "poetry__poetry_60_question";
        public const string poetry_61_answer = "poetry__poetry_61_answer";
        public const string poetry_61_norsavan_1 = "poetry__poetry_61_norsavan_1";
        public const string poetry_61_question = "poetry__poetry_61_question";
        public const string poetry_62_answer = "poetry__poetry_62_answer";
        public const string poetry_62_norsavan_1 = "poetry__poetry_62_norsavan_1";
        public const string poetry_62_question = "poetry__poetry_62_question";
        public const string poetry_63_answer = "poetry__poetry_63_answer";
        public const string poetry_63_norsavan_1 = "poetry__poetry_63_norsavan_1";
        public const string poetry_63_question = "poetry__poetry_63_question";
        public const string poetry_64_answer = "poetry__poetry_64_answer";
        public const string poetry_64_norsavan_1 = "poetry__poetry_64_norsavan_1";
        public const string poetry_64_question = "poetry__poetry_64_question";
        public const string poetry_65_answer = "poetry__poetry_65_answer";
        public const string poetry_65_norsavan_1 = "poetry__poetry_65_norsavan_1";
        public const string poetry_65_question = "poetry__poetry_65_question";
        public const string poetry_66_answer = "poetry__poetry_66_answer";
        public const string poetry_66_norsavan_1 = "poetry__poetry_66_norsavan_1";
        public const string poetry_66_question = "poetry__poetry_66_question";
        public const string poetry_67_answer = "poetry__poetry_67_answer";
        public const string poetry_67_norsavan_1 = "poetry__poetry_67_norsavan_1";
        public const string poetry_67_question = "poetry__poetry_67_question";
        public const string poetry_68_answer = "poetry__poetry_68_answer";
        public const string poetry_68_norsavan_1 = "poetry__poetry_68_norsavan_1";
        public const string poetry_68_question = "poetry__poetry_68_question";
        public const string poetry_69_answer = "poetry__poetry_69_answer";
        public const string poetry_69_norsavan_1 = "poetry__poetry_69_norsavan_1";
        public const string poetry_69_question = "poetry__poetry_69_question";
        /// <summary>
        /// Item 7 is the 153rd item. Its block, 7 and 70 to 79, spans items 153 to 163 in field
        /// order.
        /// </summary>
        public const string poetry_7_answer = "poetry__poetry_7_answer";
        public const string poetry_7_norsavan_1 = "poetry__poetry_7_norsavan_1";
        public const string poetry_7_question = "poetry__poetry_7_question";
        public const string poetry_70_answer = "poetry__poetry_70_answer";
        public const string poetry_70_norsavan_1 = "poetry__poetry_70_norsavan_1";
        public const string poetry_70_question = "poetry__poetry_70_question";
        public const string poetry_71_answer = "poetry__poetry_71_answer";
        public const string poetry_71_norsavan_1 = "poetry__poetry_71_norsavan_1";
        public const string poetry_71_question = "poetry__poetry_71_question";
        public const string poetry_72_answer = "poetry__poetry_72_answer";
        public const string poetry_72_norsavan_1 = "poetry__poetry_72_norsavan_1";
        public const string poetry_72_question = "poetry__poetry_72_question";
        public const string poetry_73_answer = "poetry__poetry_73_answer";
        public const string poetry_73_norsavan_1 = "poetry__poetry_73_norsavan_1";
        public const string poetry_73_question = "poetry__poetry_73_question";
        public const string poetry_74_answer = "poetry__poetry_74_answer";
        public const string poetry_74_norsavan_1 = "poetry__poetry_74_norsavan_1";
        public const string poetry_74_question = "poetry__poetry_74_question";
        public const string poetry_75_answer = "poetry__poetry_75_answer";
        public const string poetry_75_norsavan_1 = "poetry__poetry_75_norsavan_1";
        public const string poetry_75_question = "poetry__poetry_75_question";
        public const string poetry_76_answer = "poetry__poetry_76_answer";
        public const string poetry_76_norsavan_1 = "poetry__poetry_76_norsavan_1";
        public const string poetry_76_question = "poetry__poetry_76_question";
        public const string poetry_77_answer = "poetry__poetry_77_answer";
        public const string poetry_77_norsavan_1 = "poetry__poetry_77_norsavan_1";
        public const string poetry_77_question = "poetry__poetry_77_question";
        public const string poetry_78_answer = "poetry__poetry_78_answer";
        public const string poetry_78_norsavan_1 = "poetry__poetry_78_norsavan_1";
        public const string poetry_78_question = "poetry__poetry_78_question";
        public const string poetry_79_answer = "poetry__poetry_79_answer";
        public const string poetry_79_norsavan_1 = "poetry__poetry_79_norsavan_1";
        public const string poetry_79_question = "poetry__poetry_79_question";
        /// <summary>
        /// Item 8 is the 164th item. The rule 98 + 11 × (8 − 2) = 164 agrees, and block 8 runs
        /// through item 89 as the 174th.
        /// </summary>
        public const string poetry_8_answer = "poetry__poetry_8_answer";
        public const string poetry_8_norsavan_1 = "poetry__poetry_8_norsavan_1";
        public const string poetry_8_question = "poetry__poetry_8_question";
        public const string poetry_80_answer = "poetry__poetry_80_answer";
        public const string poetry_80_norsavan_1 = "poetry__poetry_80_norsavan_1";
        public const string poetry_80_question = "poetry__poetry_80_question";
        public const string poetry_81_answer = "poetry__poetry_81_answer";
        public const string poetry_81_norsavan_1 = "poetry__poetry_81_norsavan_1";
        public const string poetry_81_question = "poetry__poetry_81_question";
        public const string poetry_82_answer = "poetry__poetry_82_answer";
        public const string poetry_82_norsavan_1 = "poetry__poetry_82_norsavan_1";
        public const string poetry_82_question = "poetry__poetry_82_question";
        public const string poetry_83_answer = "poetry__poetry_83_answer";
        public const string poetry_83_norsavan_1 = "poetry__poetry_83_norsavan_1";
        public const string poetry_83_question = "poetry__poetry_83_question";
        public const string poetry_84_answer = "poetry__poetry_84_answer";
        public const string poetry_84_norsavan_1 = "poetry__poetry_84_norsavan_1";
        public const string poetry_84_question = "poetry__poetry_84_question";
        public const string poetry_85_answer = "poetry__poetry_85_answer";
        public const string poetry_85_norsavan_1 = "poetry__poetry_85_norsavan_1";
        public const string poetry_85_question = "poetry__poetry_85_question";
        public const string poetry_86_answer = "poetry__poetry_86_answer";
        public const string poetry_86_norsavan_1 = "poetry__poetry_86_norsavan_1";
        public const string poetry_86_question = "poetry__poetry_86_question";
        public const string poetry_87_answer = "poetry__poetry_87_answer";
        public const string poetry_87_norsavan_1 = "poetry__poetry_87_norsavan_1";
        public const string poetry_87_question = "poetry__poetry_87_question";
        public const string poetry_88_answer = "poetry__poetry_88_answer";
        public const string poetry_88_norsavan_1 = "poetry__poetry_88_norsavan_1";
        public const string poetry_88_question = "poetry__poetry_88_question";
        public const string poetry_89_answer = "poetry__poetry_89_answer";
        public const string poetry_89_norsavan_1 = "poetry__poetry_89_norsavan_1";
        public const string poetry_89_question = "poetry__poetry_89_question";
        /// <summary>
        /// Item 9 opens the last numbered block as the 175th item. With 90 to 99 it reaches the
        /// 185th item, which matches the full count: 97 items in the 1-block plus 8 blocks of 11
        /// gives 97 + 88 = 185.
        /// </summary>
        public const string poetry_9_answer = "poetry__poetry_9_answer";
        public const string poetry_9_norsavan_1 = "poetry__poetry_9_norsavan_1";
        public const string poetry_9_question = "poetry__poetry_9_question";
        public const string poetry_90_answer = "poetry__poetry_90_answer";
        public const string poetry_90_norsavan_1 = "poetry__poetry_90_norsavan_1";
        public const string poetry_90_question = "poetry__poetry_90_question";
        public const string poetry_91_answer = "poetry__poetry_91_answer";
        public const string poetry_91_norsavan_1 = "poetry__poetry_91_norsavan_1";
        public const string poetry_91_question = "poetry__poetry_91_question";
        public const string poetry_92_answer = "poetry__poetry_92_answer";
        public const string poetry_92_norsavan_1 = "poetry__poetry_92_norsavan_1";
        public const string poetry_92_question = "poetry__poetry_92_question";
        public const string poetry_93_answer = "poetry__poetry_93_answer";
        public const string poetry_93_norsavan_1 = "poetry__poetry_93_norsavan_1";
        public const string poetry_93_question = "poetry__poetry_93_question";
        public const string poetry_94_answer = "poetry__poetry_94_answer";
        public const string poetry_94_norsavan_1 = "poetry__poetry_94_norsavan_1";
        public const string poetry_94_question = "poetry__poetry_94_question";
        public const string poetry_95_answer = "poetry__poetry_95_answer";
        public const string poetry_95_norsavan_1 = "poetry__poetry_95_norsavan_1";
        public const string poetry_95_question = "poetry__poetry_95_question";
        public const string poetry_96_answer = "poetry__poetry_96_answer";
        public const string poetry_96_norsavan_1 = "poetry__poetry_96_norsavan_1";
        public const string poetry_96_question = "poetry__poetry_96_question";
        public const string poetry_97_answer = "poetry__poetry_97_answer";
        public const string poetry_97_norsavan_1 = "poetry__poetry_97_norsavan_1";
        public const string poetry_97_question = "poetry__poetry_97_question";
        public const string poetry_98_answer = "poetry__poetry_98_answer";
        public const string poetry_98_norsavan_1 = "poetry__poetry_98_norsavan_1";
        public const string poetry_98_question = "poetry__poetry_98_question";
        /// <summary>
        /// Item 99 is the last numbered item in field order. Its question,
        /// "poetry__poetry_99_question", is the 555th and final item key. The unnumbered keys
        /// follow because they continue with a letter where the numbered names have a digit.
        /// </summary>
        public const string poetry_99_answer = "poetry__poetry_99_answer";
        public const string poetry_99_norsavan_1 = "poetry__poetry_99_norsavan_1";
        public const string poetry_99_question = "poetry__poetry_99_question";
        /// <summary>
        /// The unnumbered keys belong to no item and carry no number. After "poetry_" they continue
        /// with a letter, and letters follow every digit in ordinal order as well as in the order
        /// used here. So these keys come after every numbered field, and a new unnumbered key sorts
        /// among them by its letters.
        /// </summary>
        public const string poetry_description = "poetry__poetry_description";
        /// <summary>
        /// description_short comes after description because a name that is a prefix of a longer
        /// name sorts first. Its value follows the same pattern as every other key: "poetry__" plus
        /// "poetry_description_short".
        /// </summary>
        public const string poetry_description_short = "poetry__poetry_description_short";
        /// <summary>
        /// name is placed after both description keys because 'n' follows 'd'. Its value,
        /// "poetry__poetry_name", matches CategoryPrefix + "poetry_name".
        /// </summary>
        public const string poetry_name = "poetry__poetry_name";
        /// <summary>
        /// prompt is last because 'p' follows 'n'. With it, the class holds 555 item keys and 4
        /// unnumbered keys, 559 keys in all, plus CategoryPrefix, for 560 constants.
        /// </summary>
        public const string poetry_prompt = "poetry__poetry_prompt";
    }
}
