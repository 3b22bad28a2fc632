using System;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Move.EvApp.Mobile.Commands
{
    /// <summary>
    /// Opens an address in the device's browser, or in the app that handles it.
    /// </summary>
    public class OpenUri : AbstractCommand
    {
        public static void Open(string uri) => Launcher.OpenAsync(new Uri(uri));

        protected override bool CanExecuteAction(object parameter) => Uri.IsWellFormedUriString(parameter?.ToString(), UriKind.Absolute);

        protected override Task<bool> ExecuteActionAsync(object parameter)
        {
            Open(parameter.ToString());
            return Task.FromResult(true);
        }
    }
}
