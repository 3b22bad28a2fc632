/*
 * Reads the refresh token from an account's property bag and returns null when the key is absent.
 */
using Xamarin.Auth;
namespace Move.EvApp.Mobile.Extensions
{
    public static class AuthExtensions
    {
        public static string RefreshToken(this Account account)
        {
            return account.Properties.TryGetValue(Shared.Constants.OPENID_REFRESH_TOKEN_NAME, out var token)
                ? token
                : null;
        }
    }
}
