/*
 * Parses custom action strings from Swrve campaigns into an Event and a payload and hands them to
 * App.Inst.OnCustomSwrveEvent.
 */
using System;
using UnityEngine;

public static class SwrveEvents
{
    public enum Event
    {
        [MfCommon.Util.DBString(null)]
        None,
        [MfCommon.Util.DBString("goToDeck")]
        GoToDeck,
        [MfCommon.Util.DBString("openURL")]
        OpenURL,
    }

    public static MfCommon.Util.DBEnumMap<Event> SwrveEventMap = new MfCommon.Util.DBEnumMap<Event>();


    public static void Process(string eventString)
    {
        // "goToDeck=42" gives GoToDeck with payload "42". A string with no '=' or more than one,
        // such as "a=b=c", is asserted and dropped.
        var eventTypeAndPayload = eventString.Split('='); 

        if (eventTypeAndPayload.Length != 2)
        {
            MfCommon.Diagnostics.Assert.Never("Invalid swrve custom event: {0}", eventString);
            return;
        }

        // A name that is not in the map yields None and is rejected below.
        var type = SwrveEventMap.GetEnumValue(eventTypeAndPayload[0], Event.None, false);

        if (type == Event.None)
        {
            MfCommon.Diagnostics.Assert.Never("Invalid swrve custom event: {0}", eventString);
            return;
        }

        App.Inst.OnCustomSwrveEvent(type, eventTypeAndPayload[1]);
    }
}
