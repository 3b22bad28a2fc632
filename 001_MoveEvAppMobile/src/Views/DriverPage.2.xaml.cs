namespace Move.EvApp.Mobile.Views
{
    using System.Reactive.Linq;

    using Move.EvApp.Shared.Interfaces;
    using Move.EvApp.Shared.Models;
    using Move.EvApp.Mobile.Commands;
    using Move.EvApp.Mobile.Interfaces;
    using Move.EvApp.Mobile.ViewModels;
    using Microsoft.Extensions.DependencyInjection;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DriverPage : TabPage
    {
    }
}
