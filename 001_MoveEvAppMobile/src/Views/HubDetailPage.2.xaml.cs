using Move.EvApp.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class HubDetailPage : ContentPage
	{
		public HubDetailPage ()
		{		
			// Runs first so the markup's elements exist before the binding context is set.
			InitializeComponent();
            // Bindings must path through Vm, since the context is an anonymous wrapper, not the
            // view model.
            BindingContext = new
            {
                Vm = new HubDetailsViewModel(this)
            };
        }
    }
}
