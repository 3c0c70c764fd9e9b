/// <summary>
/// The logo screen shown over login where NOT_ANDROID is defined. LoginScreenSet opens it and sets
/// LoginSet; the Android player compiles those calls out, so it holds nothing more.
/// </summary>
public class LoginLogoSet : Set
{
    /// <summary>
    /// A property, not a field, so no prefab fills it: only LoginScreenSet sets it.
    /// </summary>
    public LoginScreenSet LoginSet { get; set; }
}
