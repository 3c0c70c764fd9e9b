/*
 * Holds string constants for three numbered animal previews, each value being CategoryPrefix
 * followed by the member's own name, so the prefix and every literal must change together.
 */
namespace LocKeys {
public static class Animals_preview {
/// <summary>
/// Not used to build the values below; they repeat it literally, so renaming the prefix means
/// editing each constant.
/// </summary>
public const string CategoryPrefix = "animals_preview__";

/// <summary>
/// Every preview number has an answer, norsavan_1 and question key; a new preview needs all three.
/// </summary>
public const string animals_preview_1_answer = "animals_preview__animals_preview_1_answer";
public const string animals_preview_1_norsavan_1 = "animals_preview__animals_preview_1_norsavan_1";
public const string animals_preview_1_question = "animals_preview__animals_preview_1_question";
public const string animals_preview_2_answer = "animals_preview__animals_preview_2_answer";
public const string animals_preview_2_norsavan_1 = "animals_preview__animals_preview_2_norsavan_1";
public const string animals_preview_2_question = "animals_preview__animals_preview_2_question";
public const string animals_preview_3_answer = "animals_preview__animals_preview_3_answer";
public const string animals_preview_3_norsavan_1 = "animals_preview__animals_preview_3_norsavan_1";
public const string animals_preview_3_question = "animals_preview__animals_preview_3_question";
}
}
