/*
 * Contract for an event that sets one custom dimension to a value.
 */
namespace Move.EvApp.Mobile.Abstractions.Analytics
{
    public interface IEvTrackCustomDimensionEvent
    {
        EvAppCustomDimension Dimension { get; }

        string Value { get; }
    }
}
