/*
 * Three levels of change a refresh can report, from none upward.
 */
namespace Move.EvApp.Shared.Components
{
    public enum RefreshAction
    {
        NoChange,
        UpdateOnly,
        Changes,
    }
}
