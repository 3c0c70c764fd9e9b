// Stand-in for the maker's glue to the Fabric Crashlytics crash reporter: records what it is told, sends nothing.
namespace MfUnity.ThirdParty.Fabric
{
    public static class MfCrashlyticsGlue
    {
        public static string UserIdentifier { get; private set; }
        public static string UserName { get; private set; }

        public static void setUserIdentifier(string identifier)
        {
            UserIdentifier = identifier;
        }

        public static void setUserName(string name)
        {
            UserName = name;
        }
    }
}
