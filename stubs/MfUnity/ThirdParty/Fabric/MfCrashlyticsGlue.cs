// Stand-in for the maker's glue to the Fabric Crashlytics crash reporter: accepts what it is told, sends nothing.
namespace MfUnity.ThirdParty.Fabric
{
    public static class MfCrashlyticsGlue
    {
        public static void setUserIdentifier(string identifier)
        {
        }

        public static void setUserName(string name)
        {
        }
    }
}
