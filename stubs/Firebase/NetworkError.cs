// Stand-in for the maker's Firebase client errors: one failed request, handed to its callback and, if nobody
// consumes it, to the game's unhandled-error handler.
using System;
using System.Net;

namespace Firebase
{
    public enum ErrorTypes
    {
        MissingData,
        UnknownError,
        Unknown,
        Timeout
    }

    public class NetworkError
    {
        private HttpStatusCode? mStatus;

        private NetworkError(string nameForLogging, string info, ErrorTypes type)
        {
            NameForLogging = nameForLogging;
            Info = info;
            Type = type;
        }

        public string NameForLogging { get; private set; }
        public string Info { get; private set; }
        public ErrorTypes Type { get; private set; }

        /// <summary>The text shown to the player if the error goes unhandled.</summary>
        public string BodyMessage { get; set; }

        public bool IsConsumed { get; private set; }

        /// <summary>Marks the error handled: it will not reach the unhandled-error handler.</summary>
        public void Consume()
        {
            IsConsumed = true;
        }

        /// <summary>Calls callback (if any) with a new error; if it is not consumed by then, hands it to the
        /// onUnhandledError given to RESTWrapper.Initialize.</summary>
        public static void CreateAndCall(string nameForLogging, string info, ErrorTypes type, Action<NetworkError> callback)
        {
            Call(new NetworkError(nameForLogging, info, type), callback);
        }

        /// <summary>The same for an HTTP answer other than success (Type UnknownError).</summary>
        public static void CreateAndCall(string nameForLogging, string info, HttpStatusCode status, Action<NetworkError> callback)
        {
            Call(new NetworkError(nameForLogging, info, ErrorTypes.UnknownError) { mStatus = status }, callback);
        }

        private static void Call(NetworkError error, Action<NetworkError> callback)
        {
            callback?.Invoke(error);
            if (!error.IsConsumed)
            {
                RESTWrapper.ReportUnhandled(error);
            }
        }

        public override string ToString()
        {
            var status = mStatus.HasValue ? " HTTP " + (int)mStatus.Value + " " + mStatus.Value : "";
            return NameForLogging + " [" + Type + status + "]: " + Info;
        }
    }
}
