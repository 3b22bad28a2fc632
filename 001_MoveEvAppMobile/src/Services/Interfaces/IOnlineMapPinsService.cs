namespace Move.EvApp.Mobile.Services.Interfaces
{
    /// <summary>
    /// Online source of map pins: the portal's searches.
    /// </summary>
    public interface IOnlineMapPinsService : IMapPinsService
    {
    }
}
