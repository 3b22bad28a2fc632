/*
 * Contract for a named analytics event and its string key/value data.
 */
using System.Collections.Generic;

namespace Move.EvApp.Mobile.Abstractions.Analytics
{
    public interface IEvEvent
    {
        string Name { get; }
        Dictionary<string, string> Data { get; }
    }
}
