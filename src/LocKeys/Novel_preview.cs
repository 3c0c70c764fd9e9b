
/*
 * Holds string keys for the novel_preview group; each value is CategoryPrefix followed by the
 * constant's own name, letting callers use symbols instead of literals.
 */
namespace LocKeys {

public static class Novel_preview {
	/// <summary>
	/// Later values spell this prefix out instead of concatenating it, so changing it means editing
	/// each one.
	/// </summary>
	public const string CategoryPrefix = "novel_preview__";
	public const string novel_preview_1_answer = "novel_preview__novel_preview_1_answer";
	public const string novel_preview_1_ellen_1 = "novel_preview__novel_preview_1_ellen_1";
	public const string novel_preview_1_question = "novel_preview__novel_preview_1_question";
	public const string novel_preview_2_answer = "novel_preview__novel_preview_2_answer";
	public const string novel_preview_2_ellen_1 = "novel_preview__novel_preview_2_ellen_1";
	public const string novel_preview_2_question = "novel_preview__novel_preview_2_question";
	public const string novel_preview_3_answer = "novel_preview__novel_preview_3_answer";
	public const string novel_preview_3_ellen_1 = "novel_preview__novel_preview_3_ellen_1";
	public const string novel_preview_3_question = "novel_preview__novel_preview_3_question";
}

} // namespace
