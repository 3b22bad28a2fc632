using System;
using Move.EvApp.Mobile.Abstractions.Analytics;

namespace Move.EvApp.Mobile.Abstractions.Logging
{
    /// <summary>
    /// Writes the app's log, each entry with the type that wrote it.
    /// </summary>
    public interface ILogProvider
    {
        void Warn(Type containingType, string message, params object[] messageProperties);

        void Error(Type containingType, Exception e, string message = "", params object[] messageProperties);

        void Info(Type containingType, string message = "", params object[] messageProperties);
    }

    /// <summary>
    /// Sends the app's usage events.
    /// </summary>
    public interface IEventStreamService
    {
        void TrackCustomEvent(IEvEvent item);

        void TrackEvent(IEvTrackEvent item);

        void TrackCustomDimensionEvent(IEvTrackCustomDimensionEvent item);

        string StackNumber { get; }
    }

    /// <summary>
    /// What the platform says of the build that runs.
    /// </summary>
    public interface IPlatformSpecific
    {
        string ReleaseType { get; }

        string ApplicationStackNumber { get; }
    }
}
