/*
 * Holds the state for the screen shown after a charging session ends successfully: the hub's
 * details and a help request that starts out on the charging-station-details topic. Each property
 * setter stores the new value and raises a change notification so bound views refresh.
 */
using Move.EvApp.Generated.Portal.V1;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Shared.DTOs.Hubs;
using Move.EvApp.Shared.Localization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.ViewModels
{
    public class SuccessEndChargingSessionViewModel : BaseViewModel
    {
        public HubDto HubDetails
        {
            get => _hubDetails;
            set
            {
                // Equal values return early, so reassigning the same hub raises no change
                // notification and views do not redraw.
                if (Equals(_hubDetails, value))
                {
                    return;
                }

                _hubDetails = value;
                RaisePropertyChanged(nameof(HubDetails));
            }
        }

        private HubDto _hubDetails;

        public HelpRequestDTO HelpRequest
        {
            get => _helpRequest;
            set
            {
                if (Equals(_helpRequest, value))
                {
                    return;
                }

                _helpRequest = value;
                RaisePropertyChanged(nameof(HelpRequest));
            }
        }

        /// <summary>
        /// Every instance starts with a ready help request on the charging-station-details topic,
        /// so HelpRequest is not null before any assignment.
        /// </summary>
        private HelpRequestDTO _helpRequest = new HelpRequestDTO
        {
            Topic = HelpRequestDTOTopic.ChargingStationDetails
        };

    }
}
