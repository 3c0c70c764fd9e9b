/*
 * Game lifecycle states valued 1 to 4, from NotStarted to GameEnded, with None as 0 and a null
 * DBString.
 */
using MfCommon.Util;

public enum GameStates {
    [DBString(null)]
    None = 0,
    [DBString("not_started")]
    NotStarted = 1,
    [DBString("round_in_progress")]
    RoundInProgress = 2,
    [DBString("round_ended")]
    RoundEnded = 3,
    [DBString("game_ended")]
    GameEnded = 4
}
