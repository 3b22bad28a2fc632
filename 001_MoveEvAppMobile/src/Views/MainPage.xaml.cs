/*
 * Builds the app's tab bar, with tabs placed at the bottom on Android, where each tab wraps a new
 * content page in a custom navigation page titled and iconed from its page identifier. When the
 * selected tab changes, the root page of that tab's navigation stack is stored as CurrentTab and,
 * if it is a TabPage, told it is now visible.
 */
using System.Linq;
using Move.EvApp.Shared.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public class MainPage : Xamarin.Forms.TabbedPage
    {
        private Page _currentTab;

        public Page CurrentTab
        {
            get => _currentTab;
            private set
            {
                if (Equals(_currentTab, value))
                {
                    return;
                }

                _currentTab = value;
                OnPropertyChanged(nameof(CurrentTab));
            }
        }

        public MainPage()
        {
            On<Android>().SetToolbarPlacement(ToolbarPlacement.Bottom);

            AddPage<MapPage>(PageIdentifier.MapPage);
            AddPage<ActivationScanPage>(PageIdentifier.ScanPage);
            AddPage<TransactionsPage>(PageIdentifier.TransactionsPage);
            AddPage<DriverPage>(PageIdentifier.DriverPage);

            SelectedTabColor = App.Primary;
            BarTextColor = App.Primary;
            BackgroundColor = App.PrimaryBackground;
        }

        protected override void OnCurrentPageChanged()
        {
            base.OnCurrentPageChanged();
            // First() takes the root of the tab's stack, not the top, so pages pushed within a tab
            // don't change CurrentTab.
            CurrentTab = CurrentPage.Navigation.NavigationStack.First();
            
            if (CurrentTab is TabPage tabPage)
            {
                tabPage.OnTabVisible();
            }         
        }

        private void AddPage<T>(PageIdentifier pageIdentifier)
            where T : Page, new()
        {
            var title = pageIdentifier.GetLocalizedDescription();
           
            var imageName = pageIdentifier.GetResourceKey();
            // Without this guard a null key would become ".png" and set an icon.
            if (imageName != null) imageName += ".png";
           
            var childPage = new Renderers.CustomNavigationPage(new T())
            {
                TitleIcon = "move_white.png",
                Color = App.NavBarColor,
                BarTextColor = App.NavBarTextColor,
                Title = title
            };
            
            if (imageName != null) childPage.Icon = imageName;
           
            // Tabs appear in the order of the AddPage calls.
            Children.Add(childPage);
        }
    }
}
