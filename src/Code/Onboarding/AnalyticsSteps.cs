/*
 * Ten onboarding steps with explicit values 1 through 10, in the order listed.
 */
namespace Code.Onboarding {
    public enum AnalyticsSteps {
	    FirstVideoStart = 1,
	    FirstVideoComplete = 2,
	    SetNamePrompt = 3,
	    SetNameComplete = 4,
	    SecondVideoStart = 5,
	    SecondVideoComplete = 6,
	    Popup1Shown = 7,
	    Popup2Shown = 8,
	    Popup3Shown = 9,
	    OnboardingComplete = 10,
    }
}
