/*
 * Builds a charge-start page for one hub. After the XAML loads, it lists each of the hub's
 * stations as a StationDetails control and adds a question-mark toolbar item that runs
 * OpenPlugTypesLegendsCommand.
 */
using Move.EvApp.Mobile.Commands;
using Move.EvApp.Mobile.Commands.OpenPage;
using Move.EvApp.Mobile.Controls;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Shared.DTOs.Hubs;
using Move.EvApp.Shared.DTOs.Stations;
using Move.EvApp.Shared.Extensions;
using Move.EvApp.Shared.Localization;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class StartChargingSessionPage : ContentPage
	{
		public StartChargingSessionPage(HubDto hubDto)
		{
			// InitializeComponent must run first so that StationsStack exists before LoadStations
			// fills it.
			InitializeComponent();

			this.LoadNotch();

			this.LoadStations(hubDto.Stations);

			ToolbarItems.Add(
				new ToolbarItem(
					Move.EvApp.Shared.Localization.Views.Common_Settings,
					"question_mark.png",
					() => new OpenPlugTypesLegendsCommand().TryExecute(),
					ToolbarItemOrder.Default,
					0
				));
		}

		private void LoadStations(IEnumerable<StationDto>? stations)
		{
			// Clearing first means a repeat call replaces the list rather than appending to it,
			// and a null list leaves the stack empty.
			StationsStack.Children.Clear();

			if (stations == null)
			{
				return;
			}

			StationsStack.Children
							.AddRange(stations.Select((station, i) =>
								new StationDetails
								{
									Station = station,
								}));
		}
	}
}
