// Stand-in for the Swrve SDK object (SwrveComponent.SDK): prints named events and user updates instead of sending them.
using System;
using System.Collections.Generic;
using SwrveUnity.Messaging;

namespace SwrveUnity
{
    public class SwrveSDK
    {
        /// <summary>The config Init was given (stand-in: tests may read it).</summary>
        public SwrveConfig Config { get; internal set; }

        public ISwrveMessageListener GlobalMessageListener { get; set; }
        public ISwrveCustomButtonListener GlobalCustomButtonListener { get; set; }

        public void NamedEvent(string name, Dictionary<string, string> payload)
        {
            Console.WriteLine("swrve: " + name);
        }

        public void UserUpdate(Dictionary<string, string> attributes)
        {
            Console.WriteLine("swrve: user update");
        }

        /// <summary>Stand-in hook: a campaign button with a custom action was tapped.</summary>
        public void PressCustomButton(string action)
        {
            if (GlobalCustomButtonListener != null)
                GlobalCustomButtonListener.OnAction(action);
        }
    }
}
