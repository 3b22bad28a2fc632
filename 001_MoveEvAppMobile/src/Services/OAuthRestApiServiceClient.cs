/*
 * Keeps the signed-in OAuth account and sends authenticated GET and POST calls on its behalf. The
 * public Get, GetStream and Post methods wrap each call in a ProxyRequest and pass it to one of
 * three Execute methods. Each Execute method gets the account through GetAccountAsync, signs the
 * request with it, and retries once with refreshed tokens after a first 401. RefreshAsync obtains
 * new tokens with the refresh token and stores them through LogInAsync. All of these share the
 * _account field, which InitAsync or LogInAsync must set first; while it is null, every request
 * returns default or null without being sent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Shared;
using Move.EvApp.Shared.DTOs.StateModel;
using Move.EvApp.Shared.Extensions;
using Move.EvApp.Shared.Localization;
using Xamarin.Auth;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Services
{
    public class OAuthRestApiServiceClient : IOAuthRestApiServiceClient
    {
        private readonly ISecurePortalAccountStoreService _storeService;
        /// <summary>
        /// Null means signed out. Every request reads it, LogInAsync replaces it, and LogOutAsync
        /// or a refresh rejected with AuthException clears it.
        /// </summary>
        private Account _account;
        private UrlService _urlService;

        /// <summary>
        /// Holds the authenticator from the latest CreateAuthenticator call, including the one each
        /// RefreshAsync builds.
        /// </summary>
        public OAuth2Authenticator AuthenticationState { get; private set; }

        /// <summary>
        /// Raised only when the token endpoint rejects a refresh with AuthException.
        /// </summary>
        public event EventHandler RefreshFailed;

        public OAuthRestApiServiceClient(ISecurePortalAccountStoreService storeService)
        {
            _storeService = storeService;
            _urlService = AppSettings.UrlService;
        }

        public async Task InitAsync() => _account = await _storeService.GetAccountAsync();

        public async Task LogInAsync(Account account)
        {
            _account = account;

            // Takes the username from the access token's "email" claim. If the claim is missing,
            // the Username already on the account is kept. If the claim is not a string, `as` sets
            // it to null.
            if (account.GetAccessToken().DecodeJwt().TryGetValue("email", out var value))
            {
                account.Username = value as string;
            }

            // Saving the account here lets InitAsync restore it on a later start.
            await _storeService.SaveAsync(account);
        }

        public async Task LogOutAsync()
        {
            // With no account there is no refresh token to revoke, so only the stored copy is
            // cleared.
            if (_account == null)
            {
                _storeService.RemoveAccount();
                return;
            }

            try
            {
                var request = new Dictionary<string, string>
                {
                    { Shared.Constants.OPENID_CLIENT_ID_NAME, _urlService.ClientId },
                    { Shared.Constants.OPENID_REFRESH_TOKEN_NAME, _account.GetRefreshToken() }
                };

                // This goes through Execute, so the logout call is itself signed and may trigger a
                // token refresh first.
                await Post(AppSettings.UrlService.LogoutUri, request);
            }
            catch (Exception e)
            {
                // The error is logged and not rethrown, and the finally block still clears local
                // state, so a server failure never leaves the user signed in.
                Crashes.TrackError(e);
            }
            finally
            {
                _account = null;
                _storeService.RemoveAccount();
            }
        }

        public OAuth2Authenticator CreateAuthenticator()
        {
            var clientId = _urlService.ClientId;
            var clientScope = AppSettings.ClientScope;
            var authorizeUri = AppSettings.UrlService.AuthorizeUri;
            var redirectUri = AppSettings.UrlService.RedirectUri;
            // Passed as the last constructor argument, so the authenticator gets true only on iOS.
            var iOS = DI.RuntimePlatform == Device.iOS;

            // No client secret and no username callback are given.
            var authenticator = new OAuth2Authenticator(clientId, null, clientScope, authorizeUri, redirectUri, AppSettings.UrlService.AccessTokenUri, null, iOS)
            {
                AllowCancel = true,
                ShowErrors = false,
                ClearCookiesBeforeLogin = true,
            };

            AuthenticationState = authenticator;

            return authenticator;
        }

        /// <summary>
        /// Returns true when new tokens were stored and false on any failure. Only an AuthException
        /// also signs the user out and alerts them.
        /// </summary>
        public async Task<bool> RefreshAsync()
        {
            try
            {
                var request = new Dictionary<string, string>
                {
                    { Shared.Constants.OPENID_REFRESH_TOKEN_NAME, _account.GetRefreshToken() },
                    { Shared.Constants.OPENID_CLIENT_ID_NAME, _urlService.ClientId },
                    { Shared.Constants.OPENID_GRANT_TYPE_NAME, Shared.Constants.OPENID_GRANT_TYPE_REFRESH_TOKEN_NAME }
                };

                // This also replaces AuthenticationState as a side effect.
                var authenticator = CreateAuthenticator();
                var tokens = await authenticator.RequestAccessTokenAsync(request);
                // Keeps the previous Username. LogInAsync then overwrites it if the new token
                // carries an email claim.
                var data = new Account(_account.Username, tokens);

                await LogInAsync(data);

                return true;
            }
            catch (AuthException e)
            {
                Crashes.TrackError(e);

                // Clearing the account makes later requests return default without being sent. The
                // stored copy is not removed here.
                _account = null;

                OnRefreshFailed();

                await Application.Current.MainPage.DisplayAlert(Move.EvApp.Shared.Localization.Views.Portal_Title_SessionExpired, Move.EvApp.Shared.Localization.Views.Portal_Message_SessionExpired, Move.EvApp.Shared.Localization.Views.Common_OK);

                return false;
            }
            catch (Exception e)
            {
                // Other failures, such as network errors, keep the old account, so the next
                // near-expiry or forced check tries to refresh again.
                Crashes.TrackError(e);

                return false;
            }
        }

        public async Task<TResponse> Get<TResponse>(Uri uri, IDictionary<string, string> @params = null)
        {
            var details = ProxyRequest.CreateGetRequest(uri, @params);

            return await Execute<TResponse>(details);
        }

        public async Task<Stream> GetStream(Uri uri, IDictionary<string, string> @params = null)
        {
            var details = ProxyRequest.CreateGetRequest(uri, @params);

            return await ExecuteStream(details);
        }

        public async Task<TResponse> Post<TResponse>(Uri uri, object body)
        {
            var details = ProxyRequest.CreatePostRequest(uri, body);

            return await Execute<TResponse>(details);
        }

        public Task Post(Uri uri, IDictionary<string, string> @params = null)
        {
            var details = ProxyRequest.CreatePostRequest(uri, @params);

            return Execute(details);
        }

        public Task Post(Uri uri, object body)
        {
            var details = ProxyRequest.CreatePostRequest(uri, body);

            return Execute(details);
        }

        /// <summary>
        /// Accepts only 200 and 204; any other status throws ApiException. For example, a first 401
        /// calls Execute with retry true, which forces a refresh and resends. A second 401 then
        /// skips the retry branch and throws ApiException with status 401.
        /// </summary>
        private async Task Execute(ProxyRequest request, bool retry = false)
        {
            var account = await GetAccountAsync(retry);

            if (account == null)
            {
                return;
            }

            var req = request.ForgeAuth2Request(account);
            var response = await req.GetResponseAsync();
            if (!retry && response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
            {
                await Execute(request, true);
                return;
            }
            if (response.StatusCode == System.Net.HttpStatusCode.OK || response.StatusCode == System.Net.HttpStatusCode.NoContent)
            {
                return;
            }

            throw new ApiException()
            {
                StatusCode = response.StatusCode
            };
        }

        /// <summary>
        /// Unlike the untyped Execute, only 200 counts as success here, so a 204 throws
        /// ApiException. The body is read as text and deserialized from JSON into TResponse.
        /// </summary>
        private async Task<TResponse> Execute<TResponse>(ProxyRequest request, bool retry = false)
        {
            var account = await GetAccountAsync(retry);
            if (account == null)
            {
                return default;
            }

            var req = request.ForgeAuth2Request(account);
            var response = await req.GetResponseAsync();
            if (!retry && response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
            {
                return await Execute<TResponse>(request, true);
            }
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                var data = await response.GetResponseTextAsync();
                return data.DeserializeJson<TResponse>();
            }

            throw new ApiException()
            {
                StatusCode = response.StatusCode
            };
        }
        /// <summary>
        /// Follows the same single-retry rule on 401. On 200 it returns the response body as a
        /// stream instead of parsing it.
        /// </summary>
        private async Task<Stream> ExecuteStream(ProxyRequest request, bool retry = false)
        {
            var account = await GetAccountAsync(retry);
            if (account == null)
            {
                return null;
            }

            var req = request.ForgeAuth2Request(account);
            var response = await req.GetResponseAsync();
            if (!retry && response.StatusCode == HttpStatusCode.Unauthorized)
            {
                return await ExecuteStream(request, true);
            }
            if (response.StatusCode == HttpStatusCode.OK)
            {
                return await response.GetResponseStreamAsync();
            }

            throw new ApiException()
            {
                StatusCode = response.StatusCode
            };
        }

        /// <summary>
        /// The force flag comes from the retry path. Otherwise a token with, say, 15 seconds left
        /// passes the 20-second check and is refreshed before use. After an AuthException this
        /// returns the now-null _account. After any other refresh failure it returns the old
        /// account with its old token.
        /// </summary>
        private async Task<Account> GetAccountAsync(bool force = false)
        {
            if (_account == null)
            {
                return null;
            }

            var accessToken = _account.GetAccessToken();
            if (force || accessToken.GetValidityInSeconds() <= 20)
            {
                await RefreshAsync();
            }

            return _account;
        }

        private void OnRefreshFailed() => RefreshFailed?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// Keeps the method together with either params or a body, so the same request can be
        /// signed again with a refreshed account on retry.
        /// </summary>
        private struct ProxyRequest
        {
            private readonly string _method;
            private readonly Uri _uri;
            private readonly IDictionary<string, string> _params;
            private readonly object _body;

            private ProxyRequest(string method, Uri uri, IDictionary<string, string> @params)
            {
                _method = method;
                _uri = uri;
                _params = @params;
                _body = null;
            }

            private ProxyRequest(string method, Uri uri, object body)
            {
                _method = method;
                _uri = uri;
                _params = null;
                _body = body;
            }

            public static ProxyRequest CreateGetRequest(Uri uri, IDictionary<string, string> @params) => new ProxyRequest("GET", uri, @params);

            public static ProxyRequest CreatePostRequest(Uri uri, IDictionary<string, string> @params) => new ProxyRequest("POST", uri, @params);

            public static ProxyRequest CreatePostRequest(Uri uri, object body) => new ProxyRequest("POST", uri, body);

            public OAuthRequest ForgeAuth2Request(Account account)
            {
                // A non-null body takes precedence over params. Otherwise the params are used, and
                // they may be null.
                return _body != null ? new OAuthRequest(_method, _uri, _body, account) : new OAuthRequest(_method, _uri, _params, account);
            }
        }
    }
}
