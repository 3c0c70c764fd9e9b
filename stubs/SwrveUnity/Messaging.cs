// Stand-in for the Swrve SDK's in-app message types (SwrveUnity.Messaging): the listener interfaces the game implements.
namespace SwrveUnity.Messaging
{
    public class SwrveMessageFormat
    {
    }

    public interface ISwrveMessageListener
    {
        void OnShow(SwrveMessageFormat format);
        void OnShowing(SwrveMessageFormat format);
        void OnDismiss(SwrveMessageFormat format);
    }

    public interface ISwrveCustomButtonListener
    {
        void OnAction(string customAction);
    }
}
