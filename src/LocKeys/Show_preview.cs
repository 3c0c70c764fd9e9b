/*
 * Defines the keys for three preview entries, numbered 1 to 3, each with the same answer, ellen_1
 * and question trio as Show and the same prefix-plus-member-name value pattern.
 */
namespace LocKeys
{
    public static partial class Show_preview
    {
        /// <summary>
        /// Keys here never start with Show's "show__" prefix, so a test on that prefix separates
        /// the two categories.
        /// </summary>
        public const string CategoryPrefix = "show_preview__";
        public const string show_preview_1_answer = "show_preview__show_preview_1_answer";
        public const string show_preview_1_ellen_1 = "show_preview__show_preview_1_ellen_1";
        public const string show_preview_1_question = "show_preview__show_preview_1_question";
        public const string show_preview_2_answer = "show_preview__show_preview_2_answer";
        public const string show_preview_2_ellen_1 = "show_preview__show_preview_2_ellen_1";
        public const string show_preview_2_question = "show_preview__show_preview_2_question";
        public const string show_preview_3_answer = "show_preview__show_preview_3_answer";
        public const string show_preview_3_ellen_1 = "show_preview__show_preview_3_ellen_1";
        public const string show_preview_3_question = "show_preview__show_preview_3_question";
    }
}
