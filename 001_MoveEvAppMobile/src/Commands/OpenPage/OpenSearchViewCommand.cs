/*
 * Opens SearchView through OpenPageCommand, which can always execute and creates it with its
 * parameterless constructor.
 */
using Move.EvApp.Mobile.Controls;
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Shared.Extensions;
using Move.EvApp.Shared.Services;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands.OpenPage
{
    public class OpenSearchViewCommand : OpenPageCommand<SearchView>
    {
    }
}
