/*
 * Contract exposing one platform action, Exit, with no arguments or result.
 */
namespace Move.EvApp.Mobile.Services.Interfaces
{
    public interface IPlatformActions
    {
        void Exit();
    }
}
