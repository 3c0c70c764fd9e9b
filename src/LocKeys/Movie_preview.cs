/*
 * Holds fixed string keys for one category. Each key's value is the category prefix followed by
 * the constant's own name, so any key can be matched to this category by its leading text.
 */
namespace LocKeys {
    // [start-system-generated-static]
    
    public static class Movie_preview {
        /// <summary>
        /// Shared leading part of every key below. The values spell it out in full, so changing it
        /// here would not change them.
        /// </summary>
        public const string CategoryPrefix = "movie_preview__";
        public const string movie_preview_1_answer = "movie_preview__movie_preview_1_answer";
        /// <summary>
        /// The norsavan_1 key sits between answer and question within each numbered round, covering
        /// rounds 1 to 3.
        /// </summary>
        public const string movie_preview_1_norsavan_1 = "movie_preview__movie_preview_1_norsavan_1";
        /// <summary>
        /// Rounds 2 and 3 below repeat round 1's three-key pattern, with only the digit changed.
        /// </summary>
        public const string movie_preview_1_question = "movie_preview__movie_preview_1_question";
        public const string movie_preview_2_answer = "movie_preview__movie_preview_2_answer";
        public const string movie_preview_2_norsavan_1 = "movie_preview__movie_preview_2_norsavan_1";
        public const string movie_preview_2_question = "movie_preview__movie_preview_2_question";
        public const string movie_preview_3_answer = "movie_preview__movie_preview_3_answer";
        public const string movie_preview_3_norsavan_1 = "movie_preview__movie_preview_3_norsavan_1";
        public const string movie_preview_3_question = "movie_preview__movie_preview_3_question";
    }
    
    // [end-system-generated-static]
}
