
/*
 * Holds onboarding string keys; each value is CategoryPrefix plus the constant's name, and being
 * const, the literal is compiled into each caller.
 */
namespace LocKeys {

public static class Onboarding {
	public const string CategoryPrefix = "onboarding__";
	/// <summary>
	/// The name already starts with onboarding, so the value carries that word twice after the
	/// prefix.
	/// </summary>
	public const string onboarding_popup_button = "onboarding__onboarding_popup_button";
	public const string popup_1_body = "onboarding__popup_1_body";
	public const string popup_2_body = "onboarding__popup_2_body";
	public const string popup_3_body = "onboarding__popup_3_body";
	public const string popup_4_body = "onboarding__popup_4_body";
	public const string share_popup_body = "onboarding__share_popup_body";
	public const string share_popup_button_1 = "onboarding__share_popup_button_1";
	public const string share_popup_button_2 = "onboarding__share_popup_button_2";
	public const string video_end_popup = "onboarding__video_end_popup";
}

} // namespace
