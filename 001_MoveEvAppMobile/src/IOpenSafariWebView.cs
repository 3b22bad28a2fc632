/*
 * Declares one call that takes a URL string and opens it in a web view.
 */
namespace Move.EvApp.Mobile
{
    public interface IOpenSafariWebView
    {
        void OpenSafariWebView(string url);
    }
}
