/*
 * Supplies service configuration as static read-only properties: the Firebase key and database
 * address, the web service address, MoPub and AdColony ad identifiers, Swrve app settings and GDPR
 * consent API settings. Each property returns its private static field. Nothing in the class
 * writes those fields, so callers always get the same values.
 */
namespace Game.Settings
{
   public static class Credentials
   {
      private static string _FirebaseAPIKey = "YOUR_FIREBASE_API_KEY";
      public static string FirebaseAPIKey
      {
         get { return _FirebaseAPIKey; }
      }
      private static string _FirebaseDBUrl = "https://database.example/";
      public static string FirebaseDBUrl
      {
         get { return _FirebaseDBUrl; }
      }
      private static string _MfWebServiceUrl = "https://webservice.example/";
      public static string MfWebServiceUrl
      {
         get { return _MfWebServiceUrl; }
      }
      /// <summary>
      /// MoPub has one identifier per ad format: 320x50 banner, reward video and interstitial.
      /// </summary>
      private static string _MoPubBanner320x50 = "YOUR_MOPUB_BANNER_AD_UNIT_ID";
      public static string MoPubBanner320x50
      {
         get { return _MoPubBanner320x50; }
      }
      private static string _MoPubRewardVideo = "YOUR_MOPUB_REWARD_VIDEO_AD_UNIT_ID";
      public static string MoPubRewardVideo
      {
         get { return _MoPubRewardVideo; }
      }
      private static string _MoPubInterstitial = "YOUR_MOPUB_INTERSTITIAL_AD_UNIT_ID";
      public static string MoPubInterstitial
      {
         get { return _MoPubInterstitial; }
      }
      /// <summary>
      /// This is the only integer setting; every other property here is a string.
      /// </summary>
      private static int _SwrveAppID = 0;
      public static int SwrveAppID
      {
         get { return _SwrveAppID; }
      }
      private static string _SwrveAPIKey = "YOUR_SWRVE_API_KEY";
      public static string SwrveAPIKey
      {
         get { return _SwrveAPIKey; }
      }
      private static string _SwrveGCMSenderId = "YOUR_GCM_SENDER_ID";
      public static string SwrveGCMSenderId
      {
         get { return _SwrveGCMSenderId; }
      }
      private static string _AdColonyAppID = "YOUR_ADCOLONY_APP_ID";
      public static string AdColonyAppID
      {
         get { return _AdColonyAppID; }
      }
      /// <summary>
      /// AdColony uses one app identifier plus a separate zone identifier for each ad type.
      /// </summary>
      private static string _AdColonyVideoZoneId = "YOUR_ADCOLONY_VIDEO_ZONE_ID";
      public static string AdColonyVideoZoneId
      {
         get { return _AdColonyVideoZoneId; }
      }
      private static string _AdColonyInterstitialZoneId = "YOUR_ADCOLONY_INTERSTITIAL_ZONE_ID";
      public static string AdColonyInterstitialZoneId
      {
         get { return _AdColonyInterstitialZoneId; }
      }
      private static string _GDPRApiKey = "YOUR_GDPR_API_KEY";
      public static string GDPRApiKey
      {
         get { return _GDPRApiKey; }
      }
      /// <summary>
      /// The address settings here are full URLs, unlike the ad identifiers above.
      /// </summary>
      private static string _GDPRApiHost = "https://consent.example/prod/gdpr";
      public static string GDPRApiHost
      {
         get { return _GDPRApiHost; }
      }
   }
}
