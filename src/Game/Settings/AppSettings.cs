/*
 * Exposes build details (source revision, bundle version, bundle identifier and engine version) as
 * static read-only properties over private fields that no shown code changes.
 */
namespace Game.Settings
{
   public class AppSettings
   {
      private static string _GitRevision = "2239821";
      public static string GitRevision
      {
         get { return _GitRevision; }
      }
      private static string _BundleVersion = "9.3.34";
      public static string BundleVersion
      {
         get { return _BundleVersion; }
      }
      private static string _BundleIdentifier = "com.example.psych";
      public static string BundleIdentifier
      {
         get { return _BundleIdentifier; }
      }
      private static string _UnityVersion = "5.6.5p3";
      public static string UnityVersion
      {
         get { return _UnityVersion; }
      }
   }
}
