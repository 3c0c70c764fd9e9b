/*
 * Holds string constants for one key category, where each value is CategoryPrefix followed by the
 * constant's own name, so code can refer to these strings by a compile-time name instead of
 * retyping the literal text.
 */
namespace LocKeys {
    public static class Wordup_preview {
        /// <summary>
        /// Every value below begins with this prefix, but each one spells the prefix out rather
        /// than concatenating it, so changing the prefix means editing every literal too.
        /// </summary>
        public const string CategoryPrefix = "wordup_preview__";
        /// <summary>
        /// For example, prefix wordup_preview__ plus the name wordup_preview_1_answer gives the
        /// doubled text seen here.
        /// </summary>
        public const string wordup_preview_1_answer = "wordup_preview__wordup_preview_1_answer";
        /// <summary>
        /// Each round has exactly three norsavan lines, numbered 1 to 3.
        /// </summary>
        public const string wordup_preview_1_norsavan_1 = "wordup_preview__wordup_preview_1_norsavan_1";
        public const string wordup_preview_1_norsavan_2 = "wordup_preview__wordup_preview_1_norsavan_2";
        public const string wordup_preview_1_norsavan_3 = "wordup_preview__wordup_preview_1_norsavan_3";
        public const string wordup_preview_1_question = "wordup_preview__wordup_preview_1_question";
        public const string wordup_preview_2_answer = "wordup_preview__wordup_preview_2_answer";
        public const string wordup_preview_2_norsavan_1 = "wordup_preview__wordup_preview_2_norsavan_1";
        public const string wordup_preview_2_norsavan_2 = "wordup_preview__wordup_preview_2_norsavan_2";
        public const string wordup_preview_2_norsavan_3 = "wordup_preview__wordup_preview_2_norsavan_3";
        public const string wordup_preview_2_question = "wordup_preview__wordup_preview_2_question";
        /// <summary>
        /// Round 3 keys follow the same shape, with only the round number changed.
        /// </summary>
        public const string wordup_preview_3_answer = "wordup_preview__wordup_preview_3_answer";
        public const string wordup_preview_3_norsavan_1 = "wordup_preview__wordup_preview_3_norsavan_1";
        public const string wordup_preview_3_norsavan_2 = "wordup_preview__wordup_preview_3_norsavan_2";
        public const string wordup_preview_3_norsavan_3 = "wordup_preview__wordup_preview_3_norsavan_3";
	    }
	}
