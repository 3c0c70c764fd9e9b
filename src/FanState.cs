/// <summary>
/// Two states, Expanded and Collapsed, numbered implicitly 0 and 1.
/// </summary>
public enum FanState {
    Expanded,
    Collapsed
}
