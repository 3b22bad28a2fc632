/*
 * Implements the same logging and event interfaces as AnalyticsService but only writes a short
 * line to the console for each call. Nothing is sent anywhere, and type, arguments, exceptions and
 * event data are ignored. StackNumber returns "STUB" where the real service returns an empty
 * string.
 */
using System;
using Move.EvApp.Mobile.Abstractions.Analytics;
using Move.EvApp.Mobile.Abstractions.Logging;

namespace Move.EvApp.Mobile.Analytics
{
    public class StubAnalyticsService : ILogProvider, IEventStreamService
    {
        [Obsolete]
        public void FlushTestData()
        {
            Console.WriteLine("FlushTestData");
        }

        public void Warn(Type containingType, string message, params object[] messageProperties)
        {
            // Prints the template as given, not formatted with messageProperties.
            Console.WriteLine($"Warn: {message}");
        }

        public void Error(Type containingType, Exception e, string message = "", params object[] messageProperties)
        {
            // The exception itself is not printed, only the message template.
            Console.WriteLine($"Error: {message}");
        }

        public void Info(Type containingType, string message = "", params object[] messageProperties)
        {
            Console.WriteLine($"Info: {message}");
        }

        public void TrackCustomEvent(IEvEvent item)
        {
            // Prints the same text as TrackEvent, so the console output alone cannot tell the two
            // calls apart.
            Console.WriteLine("TrackEvent");
        }

        public void TrackEvent(IEvTrackEvent item)
        {
            Console.WriteLine("TrackEvent");
        }

        public void TrackCustomDimensionEvent(IEvTrackCustomDimensionEvent item)
        {
            Console.WriteLine("TrackCustomDimensionEvent");
        }

        public string StackNumber => "STUB";
    }
}
