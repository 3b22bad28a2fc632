/*
 * Declares one lookup that turns a string key into an asset name.
 */
namespace Move.EvApp.Mobile
{
    public interface IBundle
    {
        string GetAssetName(string key);
    }
}
