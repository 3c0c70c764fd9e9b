/*
 * Player states within a game, valued 0 to 4; None carries a null DBString.
 */
using MfCommon.Util;

public enum PlayerGameStates {
    [DBString(null)]
    None = 0,
    [DBString("active")]
    Active = 1,
    [DBString("pending")]
    Pending = 2,
    [DBString("kicked_out")]
    KickedOut = 3,
    [DBString("quit")]
    Quit = 4
}
