/*
 * Two app identifiers with implicit values: Move is 0, Quamebex is 1.
 */
namespace Move.EvApp.Mobile.Services
{
    public enum AppId { Move, Quamebex }
}
