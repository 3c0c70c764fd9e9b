// Stand-in for the maker's Firebase REST client: sign-in by device id, reads and writes of JSON nodes, and
// listeners kept current by polling. Requests go to <database url><path>.json, routed to the stand-in server.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using Firebase.Network.DotNetHTTP;
using UnityEngine;

namespace Firebase
{
    public static class RESTWrapper
    {
        public enum ConnectionStates
        {
            Disconnected,
            Connecting,
            Connected
        }

        private const int kRequestTimeoutMs = 20000;
        private const int kPollPeriodMs = 300;
        private const double kCooldownAfterErrorSeconds = 3;

        private static string sUrl;
        private static string sDeviceId;
        private static Action<NetworkError> sOnAuthError;
        private static Action<NetworkError> sOnUnhandledError;
        private static ConnectionStates sState;
        private static int sSignInAttempt;

        /// <summary>Raised when a write is sent and when it is answered; a poll spanning a write is dropped.</summary>
        private static int sWriteSerial;
        private static readonly List<CoreFirebaseObject> sListeners = new List<CoreFirebaseObject>();
        private static int sListenerCount;
        private static Timer sPollTimer;
        private static long sPollPostedAtTicks;

        /// <summary>Set by the login screen; nothing here depends on it.</summary>
        internal static bool InitializedForGameplay;

        /// <summary>Once-only requests by name: the epoch second until which a repeat is dropped (MaxValue while in flight).</summary>
        public static Dictionary<string, double> RequestsList = new Dictionary<string, double>();

        public static string AuthID { get; private set; }

        /// <summary>Setting Disconnected after Initialize signs in again (Connecting, then Connected or onAuthError).</summary>
        public static ConnectionStates State
        {
            get { return sState; }
            set
            {
                sState = value;
                if (value == ConnectionStates.Disconnected && sUrl != null)
                {
                    SignIn();
                }
            }
        }

        /// <summary>Remembers the database url and handlers, then signs in: POST &lt;url&gt;signIn {"DeviceId"} gives
        /// AuthID and State Connected; a failure goes to onAuthError and leaves State Disconnected. Errors nobody
        /// consumes go to onUnhandledError.</summary>
        public static void Initialize(string apiKey, string url, string deviceId, Action<NetworkError> onAuthError, Action<NetworkError> onUnhandledError)
        {
            sUrl = url;
            sDeviceId = deviceId;
            sOnAuthError = onAuthError;
            sOnUnhandledError = onUnhandledError;
            SignIn();
        }

        public static void SetInitializedForGameplay(bool initialized)
        {
            InitializedForGameplay = initialized;
        }

        public static string CombinePath(params string[] parts)
        {
            return string.Join("/", parts.Where(part => !string.IsNullOrEmpty(part)).Select(part => part.Trim('/')));
        }

        private static void SignIn()
        {
            var attempt = ++sSignInAttempt;
            sState = ConnectionStates.Connecting;
            AuthID = null;
            const string name = "SignIn";
            var body = FirebaseData.ToJson(new Dictionary<string, object> { { "DeviceId", sDeviceId } });
            HTTP.SendASync(sUrl.TrimEnd('/') + "/signIn", HTTP.VerbTypes.POST, null, body, kRequestTimeoutMs,
                (status, text) =>
                {
                    if (attempt != sSignInAttempt)
                    {
                        return;
                    }
                    string authId = null;
                    if (status == HttpStatusCode.OK)
                    {
                        try
                        {
                            authId = (FirebaseData.Parse(text) as Dictionary<string, object>)?.GetValueOrDefault("AuthId") as string;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    if (string.IsNullOrEmpty(authId))
                    {
                        sState = ConnectionStates.Disconnected;
                        NetworkError.CreateAndCall(name, "Sign-in failed: " + text, status, sOnAuthError);
                        return;
                    }
                    AuthID = authId;
                    sState = ConnectionStates.Connected;
                },
                () =>
                {
                    if (attempt == sSignInAttempt)
                    {
                        sState = ConnectionStates.Disconnected;
                        NetworkError.CreateAndCall(name, "Sign-in timed out", ErrorTypes.Timeout, sOnAuthError);
                    }
                },
                message =>
                {
                    if (attempt == sSignInAttempt)
                    {
                        sState = ConnectionStates.Disconnected;
                        NetworkError.CreateAndCall(name, message, ErrorTypes.Unknown, sOnAuthError);
                    }
                });
        }

        /// <summary>PATCHes the dummy's keys onto target's node (nested dummies merge key by key, IsOkToOverrideInPatch
        /// ones replace their node). The change is applied to target locally when the server agrees, and also at
        /// once when updateLocalDataImmediately.</summary>
        public static void Patch(string nameForLogging, CoreFirebaseObject target, CoreFirebaseObject dummy, bool updateLocalDataImmediately,
                                 Action onSuccess, Action<NetworkError> onError)
        {
            var patch = dummy.BuildPatch();
            Write(nameForLogging, target, HTTP.VerbTypes.PATCH, patch, updateLocalDataImmediately,
                  () => target.UpdateLocalData(FirebaseData.ApplyPatch(target.ToData(), patch), CoreFirebaseObject.UpdateTypes.Complete, true),
                  onSuccess, onError);
        }

        /// <summary>Patch, dropped while a request of the same name is in flight or within 3 s after it failed.</summary>
        public static void PatchOnce(string nameForLogging, CoreFirebaseObject target, CoreFirebaseObject dummy, bool updateLocalDataImmediately,
                                     Action onSend, Action onSuccess, Action<NetworkError> onError)
        {
            if (RequestsList.TryGetValue(nameForLogging, out var blockedUntil) && blockedUntil >= EpochNow())
            {
                return;
            }
            RequestsList[nameForLogging] = double.MaxValue;
            onSend?.Invoke();
            Patch(nameForLogging, target, dummy, updateLocalDataImmediately,
                  () =>
                  {
                      RequestsList.Remove(nameForLogging);
                      onSuccess?.Invoke();
                  },
                  error =>
                  {
                      RequestsList[nameForLogging] = EpochNow() + kCooldownAfterErrorSeconds;
                      onError?.Invoke(error);
                  });
        }

        /// <summary>PUTs the dummy's JSON as target's whole node.</summary>
        public static void OverrideData(string nameForLogging, CoreFirebaseObject target, CoreFirebaseObject dummy, bool updateLocalDataImmediately,
                                        Action onSuccess, Action<NetworkError> onError)
        {
            var data = dummy.ToData();
            Write(nameForLogging, target, HTTP.VerbTypes.PUT, data, updateLocalDataImmediately,
                  () => target.UpdateLocalData(data, CoreFirebaseObject.UpdateTypes.Complete, true), onSuccess, onError);
        }

        /// <summary>DELETEs target's node.</summary>
        public static void RemoveData(string nameForLogging, CoreFirebaseObject target, bool updateLocalDataImmediately,
                                      Action onSuccess, Action<NetworkError> onError)
        {
            Write(nameForLogging, target, HTTP.VerbTypes.DELETE, null, updateLocalDataImmediately,
                  () => target.UpdateLocalData(null, CoreFirebaseObject.UpdateTypes.Complete, true), onSuccess, onError);
        }

        private static void Write(string nameForLogging, CoreFirebaseObject target, HTTP.VerbTypes verb, object body, bool updateLocalDataImmediately,
                                  Action applyLocally, Action onSuccess, Action<NetworkError> onError)
        {
            if (updateLocalDataImmediately)
            {
                applyLocally();
            }
            sWriteSerial++;
            Send(nameForLogging, target.Path, verb, body, (data, text) =>
            {
                sWriteSerial++;
                applyLocally();
                onSuccess?.Invoke();
            }, error =>
            {
                sWriteSerial++;
                onError?.Invoke(error);
            });
        }

        internal static void Get(string nameForLogging, string path, Action<object, string> onData, Action<NetworkError> onError)
        {
            Send(nameForLogging, path, HTTP.VerbTypes.GET, null, onData, onError);
        }

        /// <summary>Sends to &lt;url&gt;&lt;path&gt;.json; a 200 answer that parses goes to onData (parsed, raw text),
        /// anything else becomes a NetworkError for onError.</summary>
        private static void Send(string nameForLogging, string path, HTTP.VerbTypes verb, object body,
                                 Action<object, string> onData, Action<NetworkError> onError)
        {
            if (sUrl == null)
            {
                EngineLoop.Post(() => NetworkError.CreateAndCall(nameForLogging, "RESTWrapper is not initialized", ErrorTypes.UnknownError, onError));
                return;
            }
            var url = sUrl.TrimEnd('/') + "/" + path + ".json" + (AuthID != null ? "?auth=" + Uri.EscapeDataString(AuthID) : "");
            var json = verb == HTTP.VerbTypes.PUT || verb == HTTP.VerbTypes.PATCH ? FirebaseData.ToJson(body) : null;
            HTTP.SendASync(url, verb, null, json, kRequestTimeoutMs,
                (status, text) =>
                {
                    if (status != HttpStatusCode.OK)
                    {
                        NetworkError.CreateAndCall(nameForLogging, text, status, onError);
                        return;
                    }
                    object data;
                    try
                    {
                        data = FirebaseData.Parse(text);
                    }
                    catch (Exception e)
                    {
                        NetworkError.CreateAndCall(nameForLogging, "Bad JSON from " + path + ": " + e.Message, ErrorTypes.UnknownError, onError);
                        return;
                    }
                    onData(data, text);
                },
                () => NetworkError.CreateAndCall(nameForLogging, "Request timed out: " + path, ErrorTypes.Timeout, onError),
                message => NetworkError.CreateAndCall(nameForLogging, message, ErrorTypes.Unknown, onError));
        }

        internal static void ReportUnhandled(NetworkError error)
        {
            if (sOnUnhandledError != null)
            {
                sOnUnhandledError(error);
            }
            else
            {
                Console.Error.WriteLine("Unhandled network error: " + error);
            }
        }

        private static double EpochNow()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() / 1000.0;
        }

        #region Listeners
        internal static void AddListener(CoreFirebaseObject obj)
        {
            if (obj.IsDummy || obj.Listening)
            {
                return;
            }
            obj.Listening = true;
            obj.ListenerFailing = false;
            obj.LastPolledText = null;
            sListeners.Add(obj);
            Volatile.Write(ref sListenerCount, sListeners.Count);
            if (sPollTimer == null)
            {
                sPollTimer = new Timer(_ => OnPollTimer(), null, kPollPeriodMs, kPollPeriodMs);
            }
        }

        internal static void RemoveListener(CoreFirebaseObject obj)
        {
            obj.Listening = false;
            sListeners.Remove(obj);
            Volatile.Write(ref sListenerCount, sListeners.Count);
        }

        /// <summary>Timer thread: queues one poll round on the frame thread at a time (a round queued more than
        /// 2 s ago is taken as lost, e.g. to EngineLoop.Reset).</summary>
        private static void OnPollTimer()
        {
            if (Volatile.Read(ref sListenerCount) == 0)
            {
                return;
            }
            var now = DateTime.UtcNow.Ticks;
            var postedAt = Interlocked.Read(ref sPollPostedAtTicks);
            if (postedAt != 0 && now - postedAt < 2 * TimeSpan.TicksPerSecond)
            {
                return;
            }
            if (Interlocked.CompareExchange(ref sPollPostedAtTicks, now, postedAt) == postedAt)
            {
                EngineLoop.Post(PollListeners);
            }
        }

        private static void PollListeners()
        {
            Interlocked.Exchange(ref sPollPostedAtTicks, 0);
            foreach (var obj in sListeners.ToList())
            {
                if (!obj.IsFrozen && (!obj.PollInFlight || (DateTime.UtcNow - obj.PollSentAt).TotalMilliseconds > kRequestTimeoutMs))
                {
                    Poll(obj);
                }
            }
        }

        /// <summary>GETs a listened node; new data that differs from the object's is mapped onto it (raising
        /// OnNewDataForGameplay only on change). The first failure of a run goes to OnListenerError.</summary>
        private static void Poll(CoreFirebaseObject obj)
        {
            obj.PollInFlight = true;
            obj.PollSentAt = DateTime.UtcNow;
            var serial = sWriteSerial;
            Get("Listener-" + obj.Path, obj.Path, (data, text) =>
            {
                obj.PollInFlight = false;
                if (!obj.Listening || serial != sWriteSerial)
                {
                    return;
                }
                obj.ListenerFailing = false;
                if (text == obj.LastPolledText && serial == obj.LastPolledSerial)
                {
                    return;
                }
                obj.LastPolledText = text;
                obj.LastPolledSerial = serial;
                if (!FirebaseData.JsonEquals(data, obj.ToData()))
                {
                    obj.UpdateLocalData(data, CoreFirebaseObject.UpdateTypes.Complete, true);
                }
            }, error =>
            {
                obj.PollInFlight = false;
                if (!obj.Listening || obj.ListenerFailing)
                {
                    error.Consume();
                    return;
                }
                obj.ListenerFailing = true;
                obj.OnListenerError(error);
            });
        }
        #endregion
    }
}
