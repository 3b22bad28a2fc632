/*
 * Contract for a named tracking event and its custom string data.
 */
using System.Collections.Generic;

namespace Move.EvApp.Mobile.Abstractions.Analytics
{
    public interface IEvTrackEvent
    {
        string Name { get; }

        Dictionary<string, string> CustomData { get; }
    }
}
