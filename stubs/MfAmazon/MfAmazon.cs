// Stand-in for the maker's Amazon glue (MfUnity.ThirdParty.MfAmazon.MfAmazon): one-time setup before S3 use.
namespace MfUnity.ThirdParty.MfAmazon
{
    public static class MfAmazon
    {
        /// <summary>Nothing to set up: uploads go to the stand-in server.</summary>
        public static void Initialize()
        {
        }
    }
}
