
/*
 * Holds two string keys, each CategoryPrefix plus the constant's name.
 */
namespace LocKeys {

public static class Photo_options_ui {
	public const string CategoryPrefix = "photo_options_ui__";
	public const string from_camera = "photo_options_ui__from_camera";
	public const string pick_photo = "photo_options_ui__pick_photo";
}

} // namespace
