using Move.EvApp.Mobile.Services;

namespace Move.EvApp.Mobile.ViewModels
{
    /// <summary>
    /// The about page: the app's name, and whether it talks to the portal's integration stage.
    /// </summary>
    public class AboutViewModel : BaseViewModel
    {
        public AboutViewModel()
        {
            Title = Shared.Localization.Views.Move_Title;
            AppSettings.UrlService.IsConnectedToIntegrationChanged += (sender, args) => OnPropertyChanged(nameof(IsConnectedToIntegration));
        }

        public bool IsConnectedToIntegration => AppSettings.UrlService.IsConnectedToIntegration;
    }
}
