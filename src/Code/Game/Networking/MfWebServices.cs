/*
 * Wraps the game's HTTP web service: most public calls first check that an auth id and a token
 * exist, then build a dictionary payload and post it as JSON to WebServiceUrl plus a method name.
 * SendPostRequest adds the token and sends asynchronously. It turns timeouts, transport errors,
 * non-OK statuses and unparsable bodies into NetworkError callbacks. Calls routed through
 * SendPostRequestOnce are deduplicated per logging key in RESTWrapper.RequestsList, which also
 * holds a short cooldown after a failure. Initialize has to succeed first, because it fetches
 * PlayerId and sets the server time offset that SynchedTime reads.
 */
using Firebase;
using Firebase.Network.DotNetHTTP;
using fastJSON;
using Game.Network;
using System;
using System.Collections.Generic;
using System.Net;
using Core.Logging;
using MfCommon.Diagnostics;
using MfUnity;
using MfUnity.Extensions;
using MfUnity.ThirdParty.Fabric;

namespace Code.Game.Networking
{
    public static class MfWebServices
    {
        /// <summary>
        /// Passed to HTTP.SendASync as the timeout for every request, i.e. 60 seconds; when it
        /// expires, the timeout callback reports ErrorTypes.Timeout.
        /// </summary>
        private const int kRequestTimeoutDurationInMilliSec = 60000;

        /// <summary>
        /// Set only by a successful retrieveProfile response in GetPlayerIdRequest; Initialize
        /// clears it to null first, so it stays null until that request succeeds.
        /// </summary>
        public static string PlayerId { get; private set; }
        /// <summary>
        /// Method names are appended to this by plain string concatenation with no separator added,
        /// so the base value must already end where the method name should start.
        /// </summary>
        public static string WebServiceUrl;

        /// <summary>
        /// Seconds to add to client epoch time to get server time; written by SetRelativeTime and
        /// left at 0.0 until then, which SynchedTime asserts against.
        /// </summary>
        private static double mServerTimeOffset;

        /// <summary>
        /// Invoked with the logging name right after each request is handed to HTTP.SendASync,
        /// before any response arrives.
        /// </summary>
        public static System.Action<string> OnWebServiceSent; //To be used for tracking purposes only.

        /// <summary>
        /// Fails early through onError when the auth id or token is missing; otherwise stores the
        /// URL, clears PlayerId and requests the profile, so onSuccess means PlayerId and the
        /// server offset are both set.
        /// </summary>
        public static void Initialize(string webServiceUrl, System.Action onSuccess, System.Action<NetworkError> onError)
        {
            if (!IsReadyForServerRequest("MfWebService-Initialize", onError))
            {
                return;
            }

            WebServiceUrl = webServiceUrl;
            PlayerId = null;

            // Get the player's playerId - Needed for initialization.
            GetPlayerIdRequest(RESTWrapper.AuthID,
                // Success
                ()=>
                {
                    onSuccess.SafeInvoke();
                },
                // Error
                (error)=>
                {
                    // Logs the auth id and error info before passing the same error on.
                    MfLog.Error(LC.MfWebService, "Error getting ProfileId for AuthId: {0}/{1}", RESTWrapper.AuthID, error.Info);
                    onError.SafeInvoke(error);
                }
            );
        }

        #region Public methods
        /// <summary>
        /// Only an empty deck name or exactly zero rounds is rejected here, with
        /// ErrorTypes.UnknownError and no request sent; this input check runs before the readiness
        /// check.
        /// </summary>
        public static void CreateGame(string deckName, Boolean askNorsavanOn, Int32 numberRounds, System.Action<CoreFirebaseObject> onSuccess, System.Action<NetworkError> onError)
        {
            if (string.IsNullOrEmpty(deckName)
                || numberRounds == 0)
            {
                NetworkError.CreateAndCall("CreateGame", "Bad input data", ErrorTypes.UnknownError, onError);
                return;
            }
            if (!IsReadyForServerRequest("MfWebService-CreateGame", onError))
            {
                return;
            }

            CreateGameRequest(deckName, askNorsavanOn, numberRounds, onSuccess, onError);
        }

        /// <summary>
        /// Goes through SendPostRequestOnce, so a second call while a start-round request is in
        /// flight, or within its failure cooldown, does nothing and invokes none of the callbacks,
        /// not even onSend.
        /// </summary>
        public static void StartRoundOnce(string deckName, Boolean askNorsavanOn, System.Action onSend, System.Action<GameInstance> onSuccess, System.Action<NetworkError> onError)
        {
            if (string.IsNullOrEmpty(deckName))
            {
                NetworkError.CreateAndCall("StartRound", "Bad input data", ErrorTypes.UnknownError, onError);
                return;
            }
            if (!IsReadyForServerRequest("MfWebService-StartRound", onError))
            {
                return;
            }
            StartRoundRequestOnce(deckName, askNorsavanOn, onSend, onSuccess, onError);
        }

        /// <summary>
        /// Uses the same once-only routing as StartRoundOnce, keyed by its logging name
        /// MfWebService-EndGame.
        /// </summary>
        public static void EndGameOnce(Boolean didCreateNewGame, System.Action onSend, System.Action onSuccess, System.Action<NetworkError> onError)
        {
            if (!IsReadyForServerRequest("MfWebService-EndGame", onError))
            {
                return;
            }
            EndGameRequestOnce(didCreateNewGame, onSend, onSuccess, onError);
        }

        /// <summary>
        /// onSuccess receives the count from the server's CoinsGranted field; a missing or
        /// unconvertible value is reported through onError instead.
        /// </summary>
        public static void CollectEndGameCoins(System.Action onSend, System.Action<Int64> onSuccess, System.Action<NetworkError> onError)
        {
            if (!IsReadyForServerRequest("MfWebService-CollectEndGameCoins", onError))
            {
                return;
            }
            CollectEndGameCoinsOnce(onSend, onSuccess, onError);
        }

        public static void ResetEndGameCoins(System.Action onSend, System.Action onSuccess, System.Action<NetworkError> onError)
        {
            if (!IsReadyForServerRequest("MfWebService-ResetEndGameCoins", onError))
            {
                return;
            }
            ResetEndGameCoinsOnce(onSend, onSuccess, onError);
        }

        /// <summary>
        /// The enum is mapped to the string the server expects inside RedeemBonusRequest.
        /// </summary>
        public static void RedeemBonus(BonusTypes bonus, System.Action onSend, System.Action onSuccess, System.Action<NetworkError> onError)
        {
            if (!IsReadyForServerRequest("MfWebService-RedeemBonus", onError))
            {
                return;
            }
            RedeemBonusRequest(bonus, onSend, onSuccess, onError);
        }

        /// <summary>
        /// Sent with plain SendPostRequest, so repeated calls are not deduplicated and each one
        /// reaches the server.
        /// </summary>
        public static void BuyDeckWithCoins(string deckName, System.Action onSuccess, System.Action<NetworkError> onError)
        {
            if (!IsReadyForServerRequest("MfWebService-BuyDeckWithCoins", onError))
            {
                return;
            }
            BuyDeckWithCoinsRequest(deckName, onSuccess, onError);
        }

        /// <summary>
        /// The payload carries the auth id, a platform tag and the store's signature and original
        /// JSON; RedeemIAPRequest reports the server's verdict as success, an IAP error or a
        /// network error.
        /// </summary>
        public static void RedeemIAPAndroid(string purchaseSignature, string purchaseOriginalJson, System.Action OnSuccess, System.Action<IAPServerResponse> OnIAPError, System.Action<NetworkError> OnNetworkError)
        {
            var dict = new Dictionary<string, Object>()
            {
                { "AuthId", RESTWrapper.AuthID },
                { "Platform", "Android" },
                { "PurchaseSignature", purchaseSignature },
                { "PurchaseOriginalJson", purchaseOriginalJson }
            };

            RedeemIAPRequest(dict, OnSuccess, OnIAPError, OnNetworkError);
        }

        /// <summary>
        /// The payload carries the auth id, a platform tag and the receipt data.
        /// </summary>
        public static void RedeemIAPIOS(string appStoreKey, string receiptData, string transactionId, System.Action OnSuccess, System.Action<IAPServerResponse> OnIAPError, System.Action<NetworkError> OnNetworkError)
        {
            var dict = new Dictionary<string, Object>()
            {
                { "AuthId", RESTWrapper.AuthID },
                { "Platform", "IOS" },
                { "ReceiptData", receiptData }
            };

            RedeemIAPRequest(dict, OnSuccess, OnIAPError, OnNetworkError);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Adds the stored offset to the client's current epoch time, e.g. a client time of
        /// 1,000,000 s with an offset of 498 gives 1,000,498 s as a DateTime. Meaningful only after
        /// Initialize has succeeded.
        /// </summary>
        public static System.DateTime SynchedTime()
        {
            Assert.IsTrue(mServerTimeOffset != 0.0, "Server offset not set!");

            return MfApp.Inst.EpochTimeAsDateTime().AddSeconds(mServerTimeOffset);
        }

        #endregion

        #region Request handlers
        /// <summary>
        /// Requires both RESTWrapper.AuthID and the player's token to be non-empty; otherwise it
        /// reports through onError and returns false, so callers can just return. The message
        /// includes the auth id but only whether a token exists, never its value.
        /// </summary>
        private static Boolean IsReadyForServerRequest(string nameForLogging, System.Action<NetworkError> onError)
        {
            // Check if web service is ready for server requests yet.
            if (string.IsNullOrEmpty(RESTWrapper.AuthID) || string.IsNullOrEmpty(Player.SettingsInstance.Token))
            {
                var tokenState = string.IsNullOrEmpty(Player.SettingsInstance.Token) ? "no token" : "token set";
                NetworkError.CreateAndCall(nameForLogging, "Missing data for initializing web service {0}/{1}".Fmt(RESTWrapper.AuthID, tokenState), ErrorTypes.UnknownError, onError);
                return false;
            }
            return true;
        }

        private static void GetPlayerIdRequest(string authId, System.Action onSuccess, System.Action<NetworkError> onError)
        {
            var dict = new Dictionary<string, Object>()
            {
                { "AuthId", RESTWrapper.AuthID },
            };

            // Captured before sending, so that SetRelativeTime can measure how long the round trip
            // took.
            var currentTime = MfApp.Inst.EpochTimeInSeconds();

            SendPostRequest("MfWebService-GetPlayerId", "retrieveProfile", dict,
                // Success
                (parsedResponse) =>
                {
                    // A missing PlayerId or TimeNow key throws here, as does a TimeNow that
                    // Double.Parse cannot read; in those cases onSuccess is not reached.
                    var responseDict = (Dictionary<string, Object>)parsedResponse;
                    PlayerId = responseDict["PlayerId"].ToString();
                    var serverTime = Double.Parse(responseDict["TimeNow"].ToString());
                    SetRelativeTime(currentTime, serverTime);
                    Assert.IsTrue(!string.IsNullOrEmpty(PlayerId),
                        "Empty PlayerId for AuthId " + RESTWrapper.AuthID);

                    onSuccess.SafeInvoke();

                    MfCrashlyticsGlue.setUserIdentifier(PlayerId);
                },
                // Error
                (error)=> {
                    onError.SafeInvoke(error);
                }
            );
        }

        private static void CreateGameRequest(string deckName, Boolean askNorsavanOn, Int32 numberRounds, System.Action<CoreFirebaseObject> onSuccess, System.Action<NetworkError> onError)
        {
            // The host is identified by Player.PlayerID, while the other requests send the auth
            // id.
            var dict = new Dictionary<string, Object>()
            {
                { "HostId", Player.PlayerID },
                { "DeckName", deckName },
                { "AskNorsavanOn", askNorsavanOn },
                { "MaxRounds", numberRounds }
            };

            SendPostRequest("MfWebService-CreateGameWithDeckRequest", "createGame", dict,
                // Success
                (parsedResponse) =>
                {
                    if (parsedResponse != null)
                    {
                        var dictReturned = (Dictionary<string, Object>)parsedResponse;
                        // The response must contain GameKey; the whole response is then loaded as
                        // a complete update into a new root GameInstance at the path derived from
                        // that key.
                        var gameKey = dictReturned["GameKey"].ToString();
                        var gameInstance = CoreFirebaseObject.CreateRootObject<GameInstance>(GameInstance.GetPathFromGameKey(gameKey), gameKey);
                        gameInstance.UpdateLocalData(parsedResponse, CoreFirebaseObject.UpdateTypes.Complete, true);
                        onSuccess.SafeInvoke(gameInstance);
                    }
                    else
                    {
                        MfLog.Error(LC.MfWebService, "CreateGameWithDeckRequest returned null");
                        NetworkError.CreateAndCall("MfWebService-CreateGameWithDeckRequest", "CreateGameWithDeckRequest returned null", HttpStatusCode.NoContent, onError);
                    }
                },
                // Error
                (error) =>
                {
                    onError.SafeInvoke(error);
                }
            );
        }

        private static void StartRoundRequestOnce(string deckName, Boolean askNorsavanOn, System.Action onSend, System.Action<GameInstance> onSuccess, System.Action<NetworkError> onError)
        {
            var dict = new Dictionary<string, Object>()
            {
                { "AuthId", RESTWrapper.AuthID },
                { "DeckName", deckName },
                { "AskNorsavanOn", askNorsavanOn }
            };

            SendPostRequestOnce("MfWebService-StartRoundRequest", "startRound", dict, onSend,
                // Success
                (parsedResponse) =>
                {
                    if (parsedResponse != null)
                    {
                        var dictReturned = (Dictionary<string, Object>)parsedResponse;
                        // Same handling as in CreateGameRequest: GameKey picks the root path, and
                        // the full response fills the new GameInstance.
                        var gameKey = dictReturned["GameKey"].ToString();
                        var gameInstance = CoreFirebaseObject.CreateRootObject<GameInstance>(GameInstance.GetPathFromGameKey(gameKey), gameKey);
                        gameInstance.UpdateLocalData(parsedResponse, CoreFirebaseObject.UpdateTypes.Complete, true);
                        onSuccess.SafeInvoke(gameInstance);
                    }
                    else
                    {
                        MfLog.Error(LC.MfWebService, "StartRoundRequest returned null");
                        NetworkError.CreateAndCall("MfWebService-StartRoundRequest", "StartRoundRequest returned null", HttpStatusCode.NoContent, onError);
                    }
                },
                // Error
                (error) =>
                {
                    onError.SafeInvoke(error);
                }
            );
        }

        private static void EndGameRequestOnce(Boolean didCreateNewGame, System.Action onSend, System.Action onSuccess, System.Action<NetworkError> onError)
        {
            var dict = new Dictionary<string, Object>()
            {
                { "AuthId", RESTWrapper.AuthID }
            };

            // The flag is added only when restart-deck is enabled in the game properties;
            // otherwise the server never receives it.
            if (GameData.GamePropertyData.EnableRestartDeck)
            {
                dict.Add("DidCreateNewGame", didCreateNewGame);
            }

            SendPostRequestOnce("MfWebService-EndGame", "endGame", dict, onSend,
                // Success
                (parsedResponse) =>
                {
                    onSuccess.SafeInvoke();
                },
                // Error
                (error) =>
                {
                    onError.SafeInvoke(error);
                }
            );
        }

        private static void CollectEndGameCoinsOnce(System.Action onSend, System.Action<Int64> onSuccess, System.Action<NetworkError> onError)
        {
            var dict = new Dictionary<string, Object>()
            {
                { "AuthId", RESTWrapper.AuthID }
            };
            SendPostRequestOnce("MfWebService-CollectEndGameCoins", "collectEndGameCoins", dict, onSend,
                // Success
                (parsedResponse) =>
                {
                    // Stays null unless CoinsGranted exists and converts. For example, 250 becomes
                    // 250 and goes to onSuccess, while "abc" fails to convert, is logged, and
                    // falls to the NoContent error below.
                    Int64? reward = null;

                    if (parsedResponse != null)
                    {
                        var dictReturned = (Dictionary<string, Object>)parsedResponse;
                        if (dictReturned.ContainsKey("CoinsGranted"))
                        {
                            var prop = dictReturned["CoinsGranted"];
                            try
                            {
                                reward = Convert.ToInt64(prop);
                            }
                            catch (Exception e)
                            {
                                MfLog.Error(LC.MfWebService, "Failed to convert {0} to an interger: {1}", prop, e.ToString());
                            }
                        }
                    }
                    if (reward.HasValue)
                    {
                        onSuccess.SafeInvoke(reward.Value);
                    }
                    else
                    {
                        var err = "CollectEndGameCoins failed return the coin amount";
                        MfLog.Error(LC.MfWebService, err);
                        NetworkError.CreateAndCall("MfWebService-CollectEndGameCoins", err, HttpStatusCode.NoContent, onError);
                    }
                },
                // Error
                (error) =>
                {
                    onError.SafeInvoke(error);
                }
            );
        }

        private static void ResetEndGameCoinsOnce(System.Action onSend, System.Action onSuccess, System.Action<NetworkError> onError)
        {
            var dict = new Dictionary<string, Object>()
            {
                { "AuthId", RESTWrapper.AuthID }
            };
            SendPostRequestOnce("MfWebService-ResetEndGameCoins", "resetEndGameCoins", dict, onSend,
                // Success
                (parsedResponse) =>
                {
                    onSuccess.SafeInvoke();
                },
                // Error
                (error) =>
                {
                    onError.SafeInvoke(error);
                }
            );
        }

        private static void RedeemBonusRequest(BonusTypes bonus, System.Action onSend, System.Action onSuccess, System.Action<NetworkError> onError)
        {
            var loggingName = "MfWebService-RedeemBonusRequest";
            String bonusString = null;
            // Only LoginBonus and VideoBonus have strings; any other value leaves bonusString
            // null, and it is still sent under BonusType.
            switch (bonus)
            {
                case BonusTypes.LoginBonus :
                    bonusString = "login";
                    break;
                case BonusTypes.VideoBonus :
                    bonusString = "video";
                    break;
                default :
                    break;
            }
            var dict = new Dictionary<string, Object>()
            {
                { "AuthId", RESTWrapper.AuthID },
                { "BonusType", bonusString }
            };

            SendPostRequestOnce(loggingName, "redeemBonus", dict, onSend,
                // Success
                (parsedResponse) =>
                {
                    // Any non-null parsed body counts as success; its contents are not read.
                    if (parsedResponse != null)
                    {
                        var dictReturned = (Dictionary<string, Object>)parsedResponse;
                        onSuccess.SafeInvoke();
                    }
                    else
                    {
                        MfLog.Error(LC.MfWebService, "RedeemBonusRequest returned null");
                        NetworkError.CreateAndCall(loggingName, "RedeemBonusRequest returned null", HttpStatusCode.NoContent, onError);
                    }
                },
                // Error
                (error) =>
                {
                    onError.SafeInvoke(error);
                }
            );
        }

        private static void BuyDeckWithCoinsRequest(string deckName, System.Action onSuccess, System.Action<NetworkError> onError)
        {
            var loggingName = "MfWebService-BuyDeckWithCoinsRequest";
            var dict = new Dictionary<string, Object>()
            {
                { "AuthId", RESTWrapper.AuthID },
                { "DeckName", deckName }
            };

            SendPostRequest(loggingName, "buyDeckWithCoins", dict,
                // Success
                (parsedResponse) =>
                {
                    if (parsedResponse != null)
                    {
                        onSuccess.SafeInvoke();
                    }
                    else
                    {
                        MfLog.Error(LC.MfWebService, "BuyDeckWithCoinsRequest returned null");
                        NetworkError.CreateAndCall(loggingName, "BuyDeckWithCoinsRequest returned null", HttpStatusCode.NoContent, onError);
                    }
                },
                // Error
                (error) =>
                {
                    onError.SafeInvoke(error);
                }
            );
        }

        private static void RedeemIAPRequest(Dictionary<string, Object> iapPayload, System.Action onSuccess, System.Action<IAPServerResponse> onIAPError, System.Action<NetworkError> onNetworkError)
        {
            var loggingName = "MfWebService-RedeemIAPRequest";

            SendPostRequest(loggingName, "validateIAP", iapPayload,
                // Success
                (parsedResponse) =>
                {
                    if (parsedResponse != null)
                    {
                        var dictReturned = parsedResponse as Dictionary<string, Object>;
                        // Expects a result field in the response; its string is turned into an
                        // IAPServerResponse, whose Type decides between onSuccess and onIAPError.
                        var serverResponse = IAPServerResponse.CreateFromResponse(dictReturned["result"].ToString());

                        if (serverResponse.Type == IAPResponseTypes.Success)
                        {
                            onSuccess.SafeInvoke();
                        }
                        else
                        {
                            onIAPError.SafeInvoke(serverResponse);
                        }
                        return;
                    }
                    else
                    {
                        MfLog.Error(LC.MfWebService, "RedeemIAPRequest returned null");
                        NetworkError.CreateAndCall(loggingName, "RedeemIAPRequest returned null", HttpStatusCode.NoContent, onNetworkError);
                    }
                },
                // Error
                (error) =>
                {
                    onNetworkError.SafeInvoke(error);
                }
            );
        }

        /// <summary>
        /// Guards a request with a per-key timestamp in RESTWrapper.RequestsList: an absent key or
        /// an expired cooldown lets it through, and an in-flight request or an active cooldown
        /// drops the call silently. Only the first call in such a window fires any callback.
        /// </summary>
        private static void SendPostRequestOnce(string uniqueKey, string methodURL, Dictionary<string, System.Object> payloadDict, System.Action onSend, System.Action<System.Object> onSuccess, System.Action<NetworkError> onError)
        {
            double epochTime = MfApp.Inst.EpochTimeInSeconds();
            // Example: after a failure at time 100 the stored value is 103; a call at 103 is
            // dropped because 103 < 103 is false, and a call at 104 goes through.
            if (RESTWrapper.RequestsList.ContainsKey(uniqueKey) == false || RESTWrapper.RequestsList[uniqueKey] < epochTime)
            {
                // MaxValue marks the key as in flight, so no later call passes the check until a
                // response arrives.
                RESTWrapper.RequestsList[uniqueKey] = double.MaxValue;
                // onSend fires only when the request actually goes out.
                onSend.SafeInvoke();
                SendPostRequest(uniqueKey, methodURL, payloadDict,
                    (object successResp) =>
                    {
                        // Removing the key lets the next call through immediately.
                        RESTWrapper.RequestsList.Remove(uniqueKey);
                        onSuccess.SafeInvoke(successResp);
                    },
                    (NetworkError error) =>
                    {
                        // Replaces the in-flight marker with a cooldown end time, so a retry is
                        // accepted only once that time has passed.
                        RESTWrapper.RequestsList[uniqueKey] = MfApp.Inst.EpochTimeInSeconds() + 3; //3 seconds cooldown...
                        onError.SafeInvoke(error);
                    }
                );
            }
        }

        /// <summary>
        /// Posts the payload as JSON and routes the single outcome to exactly one callback. Success
        /// requires both a 200 status and a parsed body; a timeout, a transport error or anything
        /// else becomes a NetworkError under loggingName.
        /// </summary>
        private static void SendPostRequest(string loggingName, string methodURL, Dictionary<string, System.Object> payloadDict, System.Action<System.Object> onSuccess, System.Action<NetworkError> onError)
        {
            Assert.IsNotNull(methodURL, "Method URL cannot be null");

            var requestURL = WebServiceUrl + methodURL;

            // The token is written into the caller's dictionary and overwrites any existing Token
            // entry.
            payloadDict["Token"] = Player.SettingsInstance.Token;

            var parameters = new JSONParameters();
            // With UseExtensions off, fastJSON does not add its type metadata, so the server
            // receives plain JSON objects.
            parameters.UseExtensions = false;

            string json = JSON.Instance.ToJSON(payloadDict, parameters);
            HTTP.SendASync(requestURL, HTTP.VerbTypes.POST, null, json, kRequestTimeoutDurationInMilliSec,
                (HttpStatusCode statusCode, String responseJson) =>
                {
                    var parsedResponse = ParseJsonResponse(responseJson);
                    // A 200 status with an unparsable body still counts as failure; the raw
                    // response text becomes the error info.
                    if (statusCode == HttpStatusCode.OK && parsedResponse != null)
                    {
                        onSuccess.SafeInvoke(parsedResponse);
                    }
                    else
                    {
                        NetworkError.CreateAndCall(loggingName, responseJson, statusCode, onError);
                    }
                },
                () =>
                {
                    NetworkError.CreateAndCall(loggingName, "Request timedout. Url: " + requestURL, ErrorTypes.Timeout, onError);
                },
                (errorInfo) =>
                {
                    NetworkError.CreateAndCall(loggingName, errorInfo, ErrorTypes.Unknown, onError);
                }
            );
            // Fires as soon as the send starts, whatever the outcome.
            OnWebServiceSent.SafeInvoke(loggingName);
        }

        /// <summary>
        /// After logging the text, returns null on any parse exception, which SendPostRequest
        /// treats as failure.
        /// </summary>
        private static System.Object ParseJsonResponse(String json)
        {
            try
            {
                return JSON.Instance.Parse(json);
            }
            catch (System.Exception e)
            {
                MfLog.Error(LC.MfWebService, "Error parsing {0}/{1}", json, e);
                return null;
            }
        }
        #endregion

        #region Server time
        /// <summary>
        /// Example: a request sent at client time 1000 whose reply arrives at 1002 with server time
        /// 1500 gives friction 2 and an offset of 1500 - 1002 = 498.
        /// </summary>
        private static void SetRelativeTime(double clientTime, double serverTime)
        {
            // Compensate for time spent asking server for data.
            var currentTime = MfApp.Inst.EpochTimeInSeconds();
            var friction = currentTime - clientTime;
            mServerTimeOffset = serverTime - (clientTime + friction);
        }
        #endregion
    }

}//namespace Code.Game.Networking
