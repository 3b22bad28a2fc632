/*
 * Sets up the transactions tab and runs a subscription check when the tab becomes visible.
 * OnAppearing forwards to OnTabVisible only when this page is the current tab.
 */
using Move.EvApp.Mobile.Commands.OpenPage;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    /// <summary>
    /// The transactions tab: the driver's charging sessions, or how to get a subscription.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TransactionsPage : TabPage
    {
        public TransactionsPage()
        {
            InitializeComponent();
            this.LoadNotch();
            Title = Shared.Localization.Views.Mobile_Tab_Transactions;
            ToolbarItems.Add(new ToolbarItem(Shared.Localization.Views.About_Legends, "question_mark.png", () => new OpenTransactionsLegendCommand().TryExecute(null)));
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (DI.GetCurrentTab() is TransactionsPage)
            {
                OnTabVisible();
            }
        }

        public override void OnTabVisible()
        {
            // Once the flag is set, later calls return early, so the check does not run again
            // while it stays true.
            if (IsTabVisible)
            {
                return;
            }

            IsTabVisible = true;
            // The flag is set before the command starts, so an overlapping call during the check
            // is skipped.
            Vm.CheckSubscriptionCommand.TryExecute(true);
        }
    }
}
