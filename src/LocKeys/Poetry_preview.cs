/*
 * Holds compile-time string keys for the poetry preview category. Each key is built by putting
 * CategoryPrefix in front of the constant's own name, and the keys come in numbered question and
 * answer pairs.
 */
namespace LocKeys
{
    public static class Poetry_preview
    {
        public const string CategoryPrefix = "poetry_preview__";

        /// <summary>
        /// Folds to poetry_preview__poetry_preview_1_answer, one literal.
        /// </summary>
        public const string poetry_preview_1_answer = CategoryPrefix + "poetry_preview_1_answer";

        public const string poetry_preview_1_question = CategoryPrefix + "poetry_preview_1_question";

        public const string poetry_preview_2_answer = CategoryPrefix + "poetry_preview_2_answer";

        public const string poetry_preview_2_question = CategoryPrefix + "poetry_preview_2_question";

        public const string poetry_preview_3_answer = CategoryPrefix + "poetry_preview_3_answer";

        public const string poetry_preview_3_question = CategoryPrefix + "poetry_preview_3_question";
    }
}
