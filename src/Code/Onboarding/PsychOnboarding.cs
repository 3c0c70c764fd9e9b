using System.Collections;
using Core.Analytics;
using Core.Logging;
using MfUnity.Localization;
using UnityEngine;

namespace Code.Onboarding {
    /// <summary>
    /// A new player's first steps, in the order of AnalyticsSteps: the first intro video, the name
    /// prompt (home opens the profile screen once the first tutorial is satisfied and the name is
    /// empty), the second video, three tutorial popups on home, then the player is marked done on
    /// the server. Each step waits until home is the topmost screen.
    /// </summary>
    public class PsychOnboarding {

        private bool FirstVideoStarted;
        /// <summary>
        /// The app the running onboarding belongs to; null when none runs.
        /// </summary>
        private App RunningUnder;

        /// <summary>
        /// Called after the player data syncs at login; starts the onboarding for a player who has
        /// not finished it. A running onboarding goes on.
        /// </summary>
        public void Initialize() {
            if (IsCompleted() || RunningUnder == App.Inst) {
                return;
            }
            FirstVideoStarted = false;
            RunningUnder = App.Inst;
            CoroutineRunner.StartCoroutine("psych_onboarding", Run());
        }

        /// <summary>
        /// True once the first video has started (home is covered until it ends) or the onboarding
        /// was finished before.
        /// </summary>
        public bool IsFirstTutorialSatisfied() {
            return FirstVideoStarted || IsCompleted();
        }

        private bool IsCompleted() {
            return !string.IsNullOrEmpty(Player.PlayerPrivateInstance.OnboardingCompleted);
        }

        private IEnumerator Run() {
            yield return WaitForHome();
            PsychAnalytics.TrackFirstVideoStartNew();
            FirstVideoStarted = true;
            yield return PlayVideo(PlayVideoSet.Intro1VideoPath);
            PsychAnalytics.TrackFirstVideoCompleteNew();

            // Home, on focus, opens the profile screen while the name is empty.
            if (string.IsNullOrEmpty(Player.Profile.Name)) {
                PsychAnalytics.TrackPlayerAskedToSetNameNew();
                while (string.IsNullOrEmpty(Player.Profile.Name)) {
                    yield return null;
                }
                PsychAnalytics.TrackSetNameNew();
            }

            yield return WaitForHome();
            PsychAnalytics.TrackSecondVideoStartNew();
            yield return PlayVideo(PlayVideoSet.Intro2VideoPath);
            PsychAnalytics.TrackSecondVideoNew();

            yield return WaitForHome();
            HomeSet home = App.Inst.SetManager.GetSetByTypeTopmost<HomeSet>(false);
            PsychAnalytics.TrackShowFirstPopupNew();
            yield return ShowPopup(home.OnboardingTitleBorder, "onboarding__popup_1_body");
            PsychAnalytics.TrackShowSecondPopupNew();
            yield return ShowPopup(home.OnboardingPlaySubtext, "onboarding__popup_2_body");
            PsychAnalytics.TrackShowThirdPopupNew();
            yield return ShowPopup(home.OnboardingJoinAGame, "onboarding__popup_3_body");

            Player.PlayerPrivateInstance.SetOnboardingCompleted(global::Game.Settings.AppSettings.BundleVersion,
                PsychAnalytics.TrackOnboardingCompleteNew,
                error => { error.Consume(); MfLog.Error(LC.Game, "Set_Onboarding_Completed failed: {0}", error); });
            RunningUnder = null;
        }

        private static IEnumerator WaitForHome() {
            var stack = App.Inst.SetManager.SetStack;
            while (stack.Count == 0 || !(stack[stack.Count - 1] is HomeSet)) {
                yield return null;
            }
        }

        private static IEnumerator PlayVideo(string path) {
            bool done = false;
            PlayVideoSet.Create(new[] { path }, ScreenOrientation.Portrait, FullScreenMovieControlMode.CancelOnInput, () => done = true);
            while (!done) {
                yield return null;
            }
        }

        private static IEnumerator ShowPopup(GameObject target, string messageKey) {
            bool done = false;
            App.Inst.SetManager.OpenSet<TutorialSet>(set => set.SetTarget(target.transform, Loc.Get(messageKey), () => done = true));
            while (!done) {
                yield return null;
            }
        }
    }
}
