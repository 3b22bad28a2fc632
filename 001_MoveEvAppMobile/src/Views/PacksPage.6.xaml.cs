using Move.EvApp.Mobile.FFImageLoading;
using Move.EvApp.Mobile.Models;
using Move.EvApp.Mobile.Services.Interfaces.Services;
using Move.EvApp.Mobile.ViewModels;
using FFImageLoading;
using FFImageLoading.Extensions;
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Move.EvApp.Mobile.Localization;

namespace Move.EvApp.Mobile.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PacksPage : ContentPage
	{
		public PacksPage()
		{
			// Loads the XAML; both converters receive the whole binding context as their input.
			InitializeComponent();
		}
	}
}
