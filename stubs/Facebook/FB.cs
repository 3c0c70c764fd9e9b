// Stand-in for the Facebook Unity SDK's FB calls: one stand-in user signs in, shares and invites print, picture queries answer a blank picture.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    public static class FB
    {
        private const string StandInUserId = "fb-stand-in-user";

        public static bool IsLoggedIn
        {
            get { return AccessToken.CurrentAccessToken != null; }
        }

        public static void Init(Action onInitComplete, Action<bool> onHideUnity)
        {
            EngineLoop.Post(() => onInitComplete());
        }

        public static void ActivateApp()
        {
            // App-activation analytics: nothing to send here.
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            AccessToken.CurrentAccessToken = new AccessToken(StandInUserId);
            EngineLoop.Post(() => callback(new Result(null, "{\"user_id\":\"" + StandInUserId + "\"}")));
        }

        public static void LogOut()
        {
            AccessToken.CurrentAccessToken = null;
        }

        public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription, Uri photoURL)
        {
            Console.WriteLine("facebook: share " + contentURL);
        }

        /// <summary>Parameters named as the caller (FacebookInterface.InviteFriends) passes them: the 6th is the title.</summary>
        public static void AppRequest(string message, IEnumerable<string> to, IEnumerable<object> filters, IEnumerable<string> excludeIds,
            int? maxRecipients, string title, string data, FacebookDelegate<IAppRequestResult> callback)
        {
            Console.WriteLine("facebook: invite " + title);
            EngineLoop.Post(() => callback(new Result(null, "{\"to\":[]}")));
        }

        /// <summary>Answers picture queries ("/<id>/picture?...") with a blank picture (empty url); other queries get an error.</summary>
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback)
        {
            Result result = query.Contains("/picture")
                ? new Result(null, "{\"data\":{\"height\":128,\"width\":128,\"is_silhouette\":true,\"url\":\"\"}}")
                : new Result("stand-in answers picture queries only: " + query, null);
            EngineLoop.Post(() => callback(result));
        }
    }
}
