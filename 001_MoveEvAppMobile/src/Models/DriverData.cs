namespace Move.EvApp.Mobile.Models
{
    /// <summary>
    /// The signed-in driver's data, kept beside the account.
    /// </summary>
    public class DriverData
    {
    }
}
