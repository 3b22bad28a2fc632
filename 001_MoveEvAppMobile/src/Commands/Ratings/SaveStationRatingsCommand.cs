using System.Collections.Generic;
using System.Reactive;
using System.Threading.Tasks;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;

namespace Move.EvApp.Mobile.Commands.Ratings
{
    /// <summary>
    /// The driver's rating of a hub and of its conveniences.
    /// </summary>
    public class SaveStationRatingsDto
    {
        public RatingInputDTO RatingInput { get; set; }

        public List<ConvenienceRatingInputDTO> ConvenienceRatingInputs { get; set; }
    }

    /// <summary>
    /// Sends the driver's rating of a hub, then that of its conveniences.
    /// </summary>
    public class SaveStationRatingsCommand : AbstractCommand<Unit>
    {
        protected override bool CanExecuteAction(object parameter) => parameter is SaveStationRatingsDto;

        protected override async Task<Unit> ExecuteActionAsync(object parameter)
        {
            var ratings = (SaveStationRatingsDto)parameter;
            var driverService = DI.Get<IDriverServiceClient>();
            await driverService.RateChargingStationLocation(ratings.RatingInput);
            await driverService.RateConveniencesChargingStationLocation(ratings.ConvenienceRatingInputs);
            return Unit.Default;
        }
    }
}
