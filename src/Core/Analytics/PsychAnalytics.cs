/*
 * Sends the game's analytics to Swrve as named events. Each public Track method fixes the payload
 * keys for one AnalyticEvents member and passes its arguments as values. The private Track method
 * pairs keys with values into a dictionary and sends the dictionary under the name that the Swrve
 * indexer gives.
 */
using System.Collections.Generic;

namespace Core.Analytics
{
    /// <summary>
    /// One Track method per AnalyticEvents member that the game sends. Each sends a Swrve named
    /// event under the event's name, with its arguments as the payload.
    /// </summary>
    public static class PsychAnalytics
    {
        /// <summary>
        /// The Swrve event name of each analytic event: the enum member's name.
        /// </summary>
        public class EventNames
        {
            /// <summary>
            /// The name is the enum member's ToString, so renaming a member renames the event that
            /// is sent.
            /// </summary>
            public string this[AnalyticEvents analyticEvent]
            {
                get { return analyticEvent.ToString(); }
            }
        }

        /// <summary>
        /// This single instance is what Track uses to turn an event into its Swrve name.
        /// </summary>
        public static readonly EventNames Swrve = new EventNames();

        /// <summary>
        /// The payload holds only the key "os", set to whatever string the caller passes.
        /// </summary>
        public static void TrackPlayerLoginNew(string os) { Track(AnalyticEvents.PlayerLoginNew, "os", os); }
        /// <summary>
        /// Events with no arguments are sent with an empty payload.
        /// </summary>
        public static void TrackFirstVideoStartNew() { Track(AnalyticEvents.FirstVideoStartNew); }
        public static void TrackFirstVideoCompleteNew() { Track(AnalyticEvents.FirstVideoCompleteNew); }
        public static void TrackPlayerAskedToSetNameNew() { Track(AnalyticEvents.PlayerAskedToSetNameNew); }
        public static void TrackSetNameNew() { Track(AnalyticEvents.SetNameNew); }
        public static void TrackSecondVideoStartNew() { Track(AnalyticEvents.SecondVideoStartNew); }
        public static void TrackSecondVideoNew() { Track(AnalyticEvents.SecondVideoNew); }
        public static void TrackShowFirstPopupNew() { Track(AnalyticEvents.ShowFirstPopupNew); }
        public static void TrackShowSecondPopupNew() { Track(AnalyticEvents.ShowSecondPopupNew); }
        public static void TrackShowThirdPopupNew() { Track(AnalyticEvents.ShowThirdPopupNew); }
        public static void TrackOnboardingCompleteNew() { Track(AnalyticEvents.OnboardingCompleteNew); }
        public static void TrackPurchaseDeckWithCoinsNew(string deck, string cost) { Track(AnalyticEvents.PurchaseDeckWithCoinsNew, "deck", deck, "cost", cost); }
        public static void TrackDeckSelectedNew(string deck, string unlocked) { Track(AnalyticEvents.DeckSelectedNew, "deck", deck, "unlocked", unlocked); }
        public static void TrackTapHostGameNew(string deck, string unlocked) { Track(AnalyticEvents.TapHostGameNew, "deck", deck, "unlocked", unlocked); }
        public static void TrackTapJoinGameNew() { Track(AnalyticEvents.TapJoinGameNew); }
        public static void TrackSucceedInJoiningAGameNew(string deck) { Track(AnalyticEvents.SucceedInJoiningAGameNew, "deck", deck); }
        public static void TrackJoinGameFailureNew(string reason) { Track(AnalyticEvents.JoinGameFailureNew, "reason", reason); }
        public static void TrackAddEllenNew(string deck, string isHost) { Track(AnalyticEvents.AddEllenNew, "deck", deck, "isHost", isHost); }
        public static void TrackRoundStartNew(string deck, string askOn, string isHost) { Track(AnalyticEvents.RoundStartNew, "deck", deck, "askOn", askOn, "isHost", isHost); }
        public static void TrackAnswerSetNew(string deck, string askOn, string isHost) { Track(AnalyticEvents.AnswerSetNew, "deck", deck, "askOn", askOn, "isHost", isHost); }
        public static void TrackCollectAnswerSetNew(string deck, string question, string answer) { Track(AnalyticEvents.CollectAnswerSetNew, "deck", deck, "question", question, "answer", answer); }
        public static void TrackAnswerSelectedNew(string deck, string askOn, string isHost) { Track(AnalyticEvents.AnswerSelectedNew, "deck", deck, "askOn", askOn, "isHost", isHost); }
        public static void TrackCollectAnswerSelectedNew(string deck, string question, string answer) { Track(AnalyticEvents.CollectAnswerSelectedNew, "deck", deck, "question", question, "answer", answer); }
        /// <summary>
        /// This method has four pairs: for example ("d", "q", "text", "true") gives the payload
        /// deck=d, askOn=q, answerType=text, isHost=true.
        /// </summary>
        public static void TrackRoundCompleteNew(string deck, string askOn, string answerType, string isHost) { Track(AnalyticEvents.RoundCompleteNew, "deck", deck, "askOn", askOn, "answerType", answerType, "isHost", isHost); }
        public static void TrackDeckSwitchedNew(string deck, string askOn, string isHost) { Track(AnalyticEvents.DeckSwitchedNew, "deck", deck, "askOn", askOn, "isHost", isHost); }
        public static void TrackPlayerReadysUpNew(string deck, string askOn, string isHost) { Track(AnalyticEvents.PlayerReadysUpNew, "deck", deck, "askOn", askOn, "isHost", isHost); }
        public static void TrackPlayerLeavesGameNew(string deck, string askOn, string isHost) { Track(AnalyticEvents.PlayerLeavesGameNew, "deck", deck, "askOn", askOn, "isHost", isHost); }
        public static void TrackPlayerGetsKickedNew(string deck, string askOn) { Track(AnalyticEvents.PlayerGetsKickedNew, "deck", deck, "askOn", askOn); }
        public static void TrackGameEndsFromRoundsNew(string deck) { Track(AnalyticEvents.GameEndsFromRoundsNew, "deck", deck); }
        public static void TrackGameCancelledNew(string deck) { Track(AnalyticEvents.GameCancelledNew, "deck", deck); }
        public static void TrackChangeProfileImageNew(string url, string firstPic) { Track(AnalyticEvents.ChangeProfileImageNew, "url", url, "firstPic", firstPic); }
        public static void TrackChangePsychFaceNew(string url, string firstPic) { Track(AnalyticEvents.ChangePsychFaceNew, "url", url, "firstPic", firstPic); }
        public static void TrackChangeNameNew(string newName, string oldName) { Track(AnalyticEvents.ChangeNameNew, "newName", newName, "oldName", oldName); }
        public static void TrackLoginCoinsCollectedNew(string amount, string flag) { Track(AnalyticEvents.LoginCoinsCollectedNew, "amount", amount, "flag", flag); }
        public static void TrackLoginVideoWatchedNew() { Track(AnalyticEvents.LoginVideoWatchedNew); }
        public static void TrackButtonTapsNew(string button) { Track(AnalyticEvents.ButtonTapsNew, "button", button); }
        public static void TrackAcceptPushNotificatioNew() { Track(AnalyticEvents.AcceptPushNotificatioNew); }
        /// <summary>
        /// All values arrive as strings, so any number, such as a coin amount or balance, must be
        /// formatted by the caller first.
        /// </summary>
        public static void TrackCoinTransactionLogNew(string amount, string spent, string balance, string source) { Track(AnalyticEvents.CoinTransactionLogNew, "amount", amount, "spent", spent, "balance", balance, "source", source); }

        /// <summary>
        /// keysAndValues alternates payload key and value: key, value, key, value...
        /// </summary>
        private static void Track(AnalyticEvents analyticEvent, params string[] keysAndValues)
        {
            // A fresh dictionary is built for every call, so no payload is shared between events.
            var payload = new Dictionary<string, string>();
            // Stopping at i + 1 < Length drops an odd trailing key that has no value, and an empty
            // array gives an empty payload.
            for (int i = 0; i + 1 < keysAndValues.Length; i += 2)
            {
                // A key passed twice keeps only its later value.
                payload[keysAndValues[i]] = keysAndValues[i + 1];
            }
            SwrvePlugin.Track(Swrve[analyticEvent], payload);
        }
    }
}
