// Stand-in for the Swrve SDK object (SwrveComponent.SDK): records named events and user updates instead of sending them.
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

        /// <summary>Every named event, in order (stand-in: tests read it).</summary>
        public readonly List<(string Name, Dictionary<string, string> Payload)> TrackedEvents =
            new List<(string Name, Dictionary<string, string> Payload)>();

        /// <summary>Every user update's attributes, in order (stand-in: tests read it).</summary>
        public readonly List<Dictionary<string, string>> UserUpdates = new List<Dictionary<string, string>>();

        public void NamedEvent(string name, Dictionary<string, string> payload)
        {
            TrackedEvents.Add((name, Copy(payload)));
            Console.WriteLine("swrve: " + name);
        }

        public void UserUpdate(Dictionary<string, string> attributes)
        {
            UserUpdates.Add(Copy(attributes));
            Console.WriteLine("swrve: user update");
        }

        /// <summary>Stand-in hook: a campaign button with a custom action was tapped.</summary>
        public void PressCustomButton(string action)
        {
            if (GlobalCustomButtonListener != null)
                GlobalCustomButtonListener.OnAction(action);
        }

        private static Dictionary<string, string> Copy(Dictionary<string, string> values)
        {
            return values == null ? new Dictionary<string, string>() : new Dictionary<string, string>(values);
        }
    }
}
