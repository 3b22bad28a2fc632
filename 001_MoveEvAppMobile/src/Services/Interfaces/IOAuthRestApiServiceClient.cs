/*
 * OAuth2 REST client contract: setup, login with an account, logout, and authenticated GET and
 * POST calls, plus an event named for failed refreshes.
 */
using Xamarin.Auth;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Move.EvApp.Mobile.Services.Interfaces
{
    public interface IOAuthRestApiServiceClient
    {
        event EventHandler RefreshFailed;

        /// <summary>
        /// Exposes the current Xamarin.Auth authenticator, while CreateAuthenticator returns an
        /// authenticator to the caller.
        /// </summary>
        OAuth2Authenticator AuthenticationState { get; }

        Task InitAsync();

        Task LogInAsync(Account account);

        Task LogOutAsync();

        OAuth2Authenticator CreateAuthenticator();

        #region API Calls

        /// <summary>
        /// Query parameters are an optional string dictionary; POST overloads take either such
        /// parameters or an object body.
        /// </summary>
        Task<TResponse> Get<TResponse>(Uri uri, IDictionary<string, string> @params = null);

        Task<Stream> GetStream(Uri uri, IDictionary<string, string> @params = null);

        Task<TResponse> Post<TResponse>(Uri uri, object body);

        Task Post(Uri uri, IDictionary<string, string> @params = null);

        Task Post(Uri uri, object body);

        #endregion
    }
}
