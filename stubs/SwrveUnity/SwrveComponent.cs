// Stand-in for the Swrve Unity SDK's SwrveComponent: the singleton the game initialises and reaches the SDK through.
namespace SwrveUnity
{
    public class SwrveComponent
    {
        private static SwrveComponent instance;

        public static SwrveComponent Instance
        {
            get { return instance ?? (instance = new SwrveComponent()); }
        }

        /// <summary>Present before Init too, so events tracked early are still recorded.</summary>
        public SwrveSDK SDK { get; } = new SwrveSDK();

        public void Init(int appId, string apiKey, SwrveConfig config)
        {
            SDK.Config = config;
        }
    }
}
