/*
 * Adds four unnumbered keys to the partial Show class, each written as the shared category prefix
 * plus its member name.
 */
namespace LocKeys
{
    public static partial class Show
    {
        public const string show_name = "show__show_name";
        public const string show_prompt = "show__show_prompt";
        public const string show_description = "show__show_description";
        public const string show_description_short = "show__show_description_short";
    }
}
