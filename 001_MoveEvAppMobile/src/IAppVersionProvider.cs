/*
 * Exposes the application's version as a read-only string.
 */
namespace Move.EvApp.Mobile
{
    public interface IAppVersionProvider
    {
        string AppVersion { get; }
    }
}
