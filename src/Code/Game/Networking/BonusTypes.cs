/*
 * Two bonus kinds, numbered implicitly from zero: LoginBonus 0, VideoBonus 1.
 */
namespace Code.Game.Networking {
    public enum BonusTypes {
	    LoginBonus,
	    VideoBonus
    }
}
