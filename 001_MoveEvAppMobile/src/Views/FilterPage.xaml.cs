/*
 * Code-behind for the filter page. After loading its XAML and notch layout, it passes the view
 * model's filter to OpenFilterCommand, and OnClose applies that filter through the view model.
 */
using Move.EvApp.Mobile.Commands.OpenPage;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FilterPage : ContentPage
    {
        public FilterPage()
        {
            InitializeComponent();
            this.LoadNotch();
            OpenFilterCommand.Filter = vm.Filter;
        }

        public void OnClose()
        {
            vm.ApplyFilter();
        }
    }
}
