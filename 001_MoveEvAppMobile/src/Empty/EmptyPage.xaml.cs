/*
 * Builds a tabbed shell page whose tab bar sits at the bottom on Android and which holds a single
 * tab built from a page identifier's localized name and icon key. The page title follows the
 * selected tab. The hardware back button first returns to the first tab before leaving the page.
 * Each time the page appears on Android, a toolbar button is rebuilt that opens the driver page
 * modally. On iOS the tab is wrapped in a custom navigation page so it gets its own bar.
 */
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;
using System.Linq;
using System.Windows.Input;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Commands.OpenPage;
using Move.EvApp.Mobile.Views;
using Move.EvApp.Shared.Extensions;
using Move.EvApp.Mobile.Renderers;
using Move.EvApp.Mobile.Extensions;
using TabbedPage = Xamarin.Forms.TabbedPage;

namespace Move.EvApp.Mobile.Empty
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public class EmptyPage : TabbedPage
    {
        public EmptyPage()
        {
            On<Android>().SetToolbarPlacement(ToolbarPlacement.Bottom);
            AddPage<EmptyView>(PageIdentifier.MapPage);
            // The title is read from Children[0], so AddPage must run first; with no tab added
            // this indexing would throw.
            Title = Children[0].Title;

            SelectedTabColor = App.Primary;

            BarTextColor = App.Primary;

            BackgroundColor = App.PrimaryBackground;

            NavigationPage.SetHasNavigationBar(this, true);
        }

        public static int ErrorCode { get; set; }

        //for hardware-back-button android
        protected override bool OnBackButtonPressed()
        {
            // Any() guards First() against an empty tab list, and returning true consumes the
            // press so the page stays open.
            if (Children.Any() && this.CurrentPage != this.Children.First())
            {
                this.CurrentPage = this.Children.First();
                return true;
            }

            //default
            return base.OnBackButtonPressed();
        }

        protected override void OnCurrentPageChanged()
        {
            base.OnCurrentPageChanged();
            // CurrentPage can be null, in which case the title becomes an empty string instead.
            Title = CurrentPage?.Title ?? string.Empty;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Clearing first keeps repeated appearances from stacking duplicate toolbar buttons.
            ToolbarItems.Clear();

            //works on android only
            if (DI.RuntimePlatform == "Android")
            {
                AddToolBarAction("ic_person.png", new OpenPageCommand<DriverPage>
                {
                    IsModal = true
                });
            }
        }

        /// <summary>
        /// Adds a new Page based on the PageIdentifier in the TabbedPage.
        ///
        /// On iOS, the page is wrapped in a navigation page.
        /// </summary>
        /// <typeparam name="T">The page you want to add</typeparam>
        /// <param name="pageIdentifier">The PageIdentifier you want to add</param>
        private void AddPage<T>(PageIdentifier pageIdentifier) where T: Page, new()
        {
            var name = pageIdentifier.GetLocalizedDescription();
            // The resource key becomes a file name, so a key such as map yields map.png; a null
            // key leaves the tab without an icon.
            var icon = pageIdentifier.GetResourceKey();
            if (icon != null)
                icon += ".png";
            Page tabPage;

            if (DI.RuntimePlatform == "iOS")
            {
                tabPage = new CustomNavigationPage(new T())
                {
                    TitleIcon = "move_white.png",
                    Color = App.NavBarColor,
                    BarTextColor = App.NavBarTextColor,
                    Title = name
                };

                if (icon != null)
                    tabPage.Icon = icon;
            }
            else
            {
                //for settings menu two same names appear on android
                tabPage = new T
                {
                    Title = name
                };

                if (icon != null)
                    tabPage.Icon = icon;
            }

            Children.Add(tabPage);
        }

        private void AddToolBarAction(string icon, ICommand action)
        {
            // The item's text is always the localized settings label, whatever icon or command is
            // passed in.
            ToolbarItems.Add(
                new ToolbarItem(Shared.Localization.Views.Common_Settings, icon, 
                    () => action.TryExecute()));
        }
    }
}
