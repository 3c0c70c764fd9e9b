/*
 * Answer kinds, each tagged with a DBString value; None carries null.
 */
using MfCommon.Util;

public enum AnswerTypes {
    [DBString(null)]
    None = 0,
    [DBString("correct_answer")]
    CorrectAnswer = 1,
    [DBString("other_player")]
    OtherPlayer = 2,
    [DBString("ellen")]
    Ellen = 3
}
