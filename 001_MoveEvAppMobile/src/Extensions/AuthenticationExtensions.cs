/*
 * Pulls the access and refresh tokens out of an account's property bag and works out how long a
 * JWT stays valid. Both token getters go through GetProperty, which throws when the key is missing
 * instead of returning null. GetValidityInSeconds decodes the token into a claim dictionary, then
 * subtracts the current Unix time from its exp claim.
 */
using System;
using System.Collections.Generic;
using JWT.Algorithms;
using JWT.Builder;
using Xamarin.Auth;

namespace Move.EvApp.Mobile.Extensions
{
    public static class AuthenticationExtensions
    {
        public static string GetAccessToken(this Account account)
        {
            return account.GetProperty(Shared.Constants.OPENID_ACCESS_TOKEN_NAME);
        }

        public static string GetRefreshToken(this Account account)
        {
            return account.GetProperty(Shared.Constants.OPENID_REFRESH_TOKEN_NAME);
        }

        public static IDictionary<string, object> DecodeJwt(this string token)
        {
            return new JwtBuilder()
                .WithAlgorithm(new HMACSHA256Algorithm())
                .Decode<IDictionary<string, object>>(token);
        }

        public static long GetValidityInSeconds(this string token)
        {
            var payload = token.DecodeJwt();
            if (payload.TryGetValue("exp", out var exp))
            {
                // The result is negative once the token has expired; e.g. exp 1000 read at Unix
                // time 1060 gives -60.
                return long.Parse(exp.ToString()) - DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            }

            throw new Exception("Expected 'ext' claim in token but did not found one.");
        }

        static string GetProperty(this Account account, string propertyKey)
        {
            if (account.Properties.TryGetValue(propertyKey, out var value) == true)
            {
                return value;
            }

            throw new Exception($"Expected '{propertyKey}' in account properties but did not found one.");
        }
    }
}
