/*
 * Contract of the usage-event sender: one tracking method for each kind of event, plus a read-only
 * StackNumber string.
 */
using Move.EvApp.Mobile.Abstractions.Analytics;

namespace Move.EvApp.Mobile.Abstractions.Logging
{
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
}
