/*
 * Builds the page from its XAML, runs the LoadNotch extension, keeps a logo flag and binds to the
 * given page; list selections are cleared at once.
 */
using Move.EvApp.Mobile.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FilterDetailPage : ContentPage
    {
        public FilterDetailPage(ContentPage viewModel, bool canDisplayLogo = true)
        {
            InitializeComponent();

            this.LoadNotch();

            CanDisplayLogo = canDisplayLogo;
            BindingContext = viewModel;
        }

        public bool CanDisplayLogo { get; }

        /// <summary>
        /// Setting the selection back to null removes the highlight, so the same row can be tapped
        /// again.
        /// </summary>
        void Item_Selected(object sender, SelectedItemChangedEventArgs e)
        {
            ((ListView)sender).SelectedItem = null;
        }
    }
}
