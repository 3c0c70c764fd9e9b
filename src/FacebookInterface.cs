/*
 * Wraps the Facebook Unity SDK for initialization, login and logout, sharing, app invites and
 * profile pictures. Init must run first; when it finishes or a login succeeds, FBOnLoggedIn caches
 * the current user's picture and raises OnLogin. Pictures are fetched in two steps: a Graph call
 * with redirect=false returns JSON holding the image URL, then a coroutine on App.Inst downloads
 * the image. The picture can be returned through a callback or saved as a PNG under FBDataPath.
 */
using Facebook.Unity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using MfUnity.Extensions;

public static class FacebookInterface
{
    public static string FBDataPath = Core.Util.PersistentData.RootPath + "/FBData/";
    public static event Action OnLogin;
    public static event Action OnLogout;
    private static Texture2D ProfilePicture = null;
    public const int kPictureSize = 128;

    /// <summary>
    /// When initialization completes, FBOnInitComplete activates the app and, if a session already
    /// exists, runs the same path as a fresh login.
    /// </summary>
    public static void Init()
    {
        FB.Init(FBOnInitComplete, FBOnHideUnity);
    }

    public static void Login()
    {
        List<string> perms = new List<string>() { "public_profile", "email", "user_friends" };
        FB.LogInWithReadPermissions(perms, FBLoginCallback);
    }

    public static void Logout()
    {
        FB.LogOut();
        // The cached picture is cleared so a later login for another user does not return it.
        ProfilePicture = null;
        OnLogout.SafeInvoke();
    }

    public static void Post(string title, string description)
    {
        string link = "http://play.google.com/store/apps/details?id=com.solnolix.psych";
        string pictureUrl = "https://images.example/share-picture.png";
        FB.ShareLink(new Uri(link), title, description, new Uri(pictureUrl));
    }

    public static void InviteFriends(string title, string message)
    {
        FB.AppRequest(message, null, null, null, null, title, "", FBLogCallback);
    }

    public static void SaveProfilePicture(string userID)
    {
        // When the texture is null, the method calls itself to fetch again.
        LoadPicture(GetPictureURL(userID, kPictureSize, kPictureSize), (pictureTexture) =>
            {
                if (pictureTexture != null)
                    SaveTexture2DAsPNG(pictureTexture, userID + ".png");
                else
                    SaveProfilePicture(userID);
            });
    }

    public static bool IsLoggedIn()
    {
        return FB.IsLoggedIn;
    }

    public static string GetUserID()
    {
        if (AccessToken.CurrentAccessToken != null)
        {
            return AccessToken.CurrentAccessToken.UserId;
        }
        return null;
    }

    public static void GetTextureForUserID(string userID, LoadPictureCallback callback)
    {
        // Only the logged-in user's picture is cached, and only after FBOnLoggedIn has stored it.
        // Any other id causes a new fetch each time.
        if (userID == GetUserID() && ProfilePicture != null)
        {
            callback(ProfilePicture);
            return;
        }

        LoadPicture(GetPictureURL(userID, kPictureSize, kPictureSize), callback);
    }

    private static void FBLogCallback(IResult result)
    {
        if (result == null)
            return;
    }

    private static void FBOnInitComplete()
    {
        FB.ActivateApp();
        if (FB.IsLoggedIn)
        {
            FBOnLoggedIn();
        }
    }

    private static void FBOnLoggedIn()
    {
        GetTextureForUserID(GetUserID(), (texture) =>
            {
                ProfilePicture = texture;
            });
        // OnLogin fires right away, before the picture fetch finishes, so listeners may still see
        // no cached picture.
        OnLogin.SafeInvoke();
    }

    private static void APICallback(IResult result)
    {
        if (result.Error != null)
        {
            FB.API("/me?fields=id,first_name,friends.limit(100).fields(first_name,id)", HttpMethod.GET, APICallback);
            return;
        }
    }

    private static void MyPictureCallback(Texture2D texture)
    {
        if (texture == null)
        {
            LoadPicture(GetPictureURL("me", kPictureSize, kPictureSize), MyPictureCallback);
            return;
        }

        SaveTexture2DAsPNG(texture, "me.png");
    }

    private static void SaveTexture2DAsPNG(Texture2D texture, string filename)
    {
        byte[] bytes = texture.EncodeToPNG();
        // The texture is destroyed once encoded, so callers must not use it after this call.
        UnityEngine.Object.Destroy(texture);

        File.WriteAllBytes(FBDataPath + filename, bytes);
    }

    private static void LoadPicture(string url, LoadPictureCallback callback)
    {
        FB.API(url, HttpMethod.GET, (IGraphResult result) =>
            {
                if (result.Error != null)
                {
                    Core.Logging.MfLog.Warn(Core.Logging.LC.Facebook, result.Error);
                    // On a Graph error, the callback is never invoked.
                    return;
                }

                var textureUrl = string.Empty;

                try
                {
                    textureUrl = DeserializePictureURLString(result.RawResult);

                    App.Inst.StartCoroutine(LoadPictureEnumerator(textureUrl, callback));
                }
                catch (Exception)
                {
                    // A response that does not match the expected JSON shape throws during
                    // deserialization and is reported as a null texture.
                    callback(null);
                }
            });
    }

    private static IEnumerator LoadPictureEnumerator(string url, LoadPictureCallback callback)
    {
        var www = new WWW(url);
        yield return www;
        callback(www.texture);
    }

    /// <summary>
    /// Example: GetPictureURL("123", 128, 128) gives
    /// "/123/picture?g&amp;width=128&amp;height=128&amp;redirect=false".
    /// </summary>
    private static string GetPictureURL(string facebookID, int? width = null, int? height = null, string type = null)
    {
        StringBuilder url = new StringBuilder();
        url.Append("/");
        url.Append(facebookID);
        url.Append("/picture?g");
        if (width != null)
        {
            url.Append("&width=");
            url.Append(width.ToString());
        }
        if (height != null)
        {
            url.Append("&height=");
            url.Append(height.ToString());
        }
        if (type != null)
        {
            url.Append("&type=");
            url.Append(type);
        }
        url.Append("&redirect=false");
        return url.ToString();
    }

    private static string DeserializePictureURLString(string response)
    {
        return DeserializePictureURLObject(Facebook.MiniJSON.Json.Deserialize(response));
    }

    private static string DeserializePictureURLObject(object pictureObj)
    {
        // Expects a response shaped like {"data":{"url":...}} and returns null when the url entry
        // is missing.
        var picture = (Dictionary<string, object>)(((Dictionary<string, object>)pictureObj)["data"]);

        object url;
        if (picture.TryGetValue("url", out url))
            return (string)url;
        return null;
    }

    private static void FBOnHideUnity(bool isGameShown)
    {

    }

    private static void FBLoginCallback(IResult result)
    {
        if (result.Error != null)
        {

        }
        else
        {
            if (FB.IsLoggedIn)
                FBOnLoggedIn();
        }
    }

    public delegate void LoadPictureCallback(Texture2D texture);
}
