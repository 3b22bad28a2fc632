/*
 * Contract with a single awaitable LoadAsync operation and no result value.
 */
using System.Threading.Tasks;

namespace Move.EvApp.Mobile.Services.Interfaces
{
    public interface ISplashScreenService
    {
        Task LoadAsync();
    }
}
