/*
 * Startup runs three awaited steps in a fixed order: the OAuth client first, then the offline pin
 * source, then the online one. Each step starts only after the previous task completes.
 */
using System.Threading.Tasks;
using Move.EvApp.Mobile.Services.Interfaces;

namespace Move.EvApp.Mobile.Services
{
    /// <summary>
    /// While the splash screen shows: the stored account is read and the map's pin sources start.
    /// </summary>
    public class SplashScreenService : ISplashScreenService
    {
        private readonly IOAuthRestApiServiceClient _authClient;
        private readonly IOfflineMapPinsService _offlineService;
        private readonly IOnlineMapPinsService _onlineService;

        public SplashScreenService(IOAuthRestApiServiceClient authClient, IOfflineMapPinsService offlineService, IOnlineMapPinsService onlineService)
        {
            _authClient = authClient;
            _offlineService = offlineService;
            _onlineService = onlineService;
        }

        public async Task LoadAsync()
        {
            // If this throws, LoadAsync ends before either pin source starts.
            await _authClient.InitAsync();
            await _offlineService.StartAsync();
            await _onlineService.StartAsync();
        }
    }
}
