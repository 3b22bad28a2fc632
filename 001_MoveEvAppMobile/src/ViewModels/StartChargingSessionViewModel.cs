namespace Move.EvApp.Mobile.ViewModels
{
    /// <summary>
    /// The page that guides the driver from a hub to the scanner, to start charging.
    /// </summary>
    public class StartChargingSessionViewModel : BaseViewModel
    {
    }
}
