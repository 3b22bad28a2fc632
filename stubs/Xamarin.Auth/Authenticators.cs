// Stand-in for Xamarin.Auth (not served here): runs the OAuth 2 authorization code flow against the
// authorize and token addresses it is given, and sends requests with the account's bearer token.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Xamarin.Auth
{
    public class Account
    {
        public Account() : this(null, null)
        {
        }

        public Account(string username, IDictionary<string, string> properties)
        {
            Username = username;
            Properties = properties == null ? new Dictionary<string, string>() : new Dictionary<string, string>(properties);
        }

        public string Username { get; set; }

        public Dictionary<string, string> Properties { get; }
    }

    public class AuthException : Exception
    {
        public AuthException(string message) : base(message)
        {
        }
    }

    public class AuthenticatorCompletedEventArgs : EventArgs
    {
        public AuthenticatorCompletedEventArgs(Account account) => Account = account;

        public Account Account { get; }
    }

    public class AuthenticatorErrorEventArgs : EventArgs
    {
        public AuthenticatorErrorEventArgs(string message, Exception exception = null)
        {
            Message = message;
            Exception = exception;
        }

        public string Message { get; }

        public Exception Exception { get; }
    }

    public abstract class Authenticator
    {
        public bool AllowCancel { get; set; }

        public bool ShowErrors { get; set; }

        public event EventHandler<AuthenticatorCompletedEventArgs> Completed;

        public event EventHandler<AuthenticatorErrorEventArgs> Error;

        public void OnSucceeded(Account account) => Completed?.Invoke(this, new AuthenticatorCompletedEventArgs(account));

        public void OnCancelled() => Completed?.Invoke(this, new AuthenticatorCompletedEventArgs(null));

        public void OnError(string message, Exception exception = null) => Error?.Invoke(this, new AuthenticatorErrorEventArgs(message, exception));
    }

    public abstract class WebAuthenticator : Authenticator
    {
        public bool ClearCookiesBeforeLogin { get; set; }

        public abstract Task<Uri> GetInitialUrlAsync();

        /// <summary>
        /// Called with each address the browser is about to show; the redirect address ends the flow.
        /// </summary>
        public virtual void OnPageLoading(Uri url)
        {
        }
    }

    public class OAuth2Authenticator : WebAuthenticator
    {
        private static readonly HttpClient Client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
        private readonly string _clientId;
        private readonly string _clientSecret;
        private readonly string _scope;
        private readonly string _state = Guid.NewGuid().ToString("N");

        /// <summary>
        /// The getUsernameAsync and isUsingNativeUI arguments are ignored in this stub, so the
        /// account that OnPageLoading hands to OnSucceeded always has a null Username; Xamarin.Auth
        /// calls getUsernameAsync with the token values to fill in the username.
        /// </summary>
        public OAuth2Authenticator(string clientId, string clientSecret, string scope, Uri authorizeUrl, Uri redirectUrl,
            Uri accessTokenUrl, Func<IDictionary<string, string>, Task<string>> getUsernameAsync = null, bool isUsingNativeUI = false)
        {
            _clientId = clientId;
            _clientSecret = clientSecret;
            _scope = scope;
            AuthorizeUrl = authorizeUrl;
            RedirectUrl = redirectUrl;
            AccessTokenUrl = accessTokenUrl;
        }

        public Uri AuthorizeUrl { get; }

        public Uri RedirectUrl { get; }

        public Uri AccessTokenUrl { get; }

        public override Task<Uri> GetInitialUrlAsync() => Task.FromResult(new Uri(AuthorizeUrl + "?" + Query(new Dictionary<string, string>
        {
            { "client_id", _clientId },
            { "redirect_uri", RedirectUrl.ToString() },
            { "response_type", "code" },
            { "scope", _scope },
            { "state", _state }
        })));

        /// <summary>
        /// Sends the user's credentials to the authorize address as its sign-in form does, and
        /// follows the redirect that it answers with.
        /// </summary>
        public async Task SignInAsync(string username, string password)
        {
            var url = await GetInitialUrlAsync();
            using var response = await Client.PostAsync(url, new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "username", username },
                { "password", password }
            }));
            if (response.Headers.Location == null)
            {
                OnError(await response.Content.ReadAsStringAsync());
                return;
            }

            OnPageLoading(response.Headers.Location);
        }

        public override async void OnPageLoading(Uri url)
        {
            if (!url.ToString().StartsWith(RedirectUrl.ToString(), StringComparison.OrdinalIgnoreCase)) return;
            var values = ParseQuery(url.Query);
            try
            {
                if (values.TryGetValue("error", out var error)) throw new AuthException(error);
                if (!values.TryGetValue("state", out var state) || state != _state) throw new AuthException("The answer's state is not the request's.");
                var tokens = await RequestAccessTokenAsync(new Dictionary<string, string>
                {
                    { "grant_type", "authorization_code" },
                    { "code", values["code"] },
                    { "redirect_uri", RedirectUrl.ToString() },
                    { "client_id", _clientId }
                });
                OnSucceeded(new Account(null, tokens));
            }
            catch (Exception e)
            {
                OnError(e.Message, e);
            }
        }

        /// <summary>
        /// Posts the values to the token address; a refusal raises AuthException.
        /// </summary>
        public async Task<IDictionary<string, string>> RequestAccessTokenAsync(IDictionary<string, string> queryValues)
        {
            var values = new Dictionary<string, string>(queryValues);
            if (_clientSecret != null) values["client_secret"] = _clientSecret;
            using var response = await Client.PostAsync(AccessTokenUrl, new FormUrlEncodedContent(values));
            var text = await response.Content.ReadAsStringAsync();
            var data = JsonConvert.DeserializeObject<Dictionary<string, object>>(text) ?? new Dictionary<string, object>();
            if (!response.IsSuccessStatusCode || data.ContainsKey("error"))
            {
                throw new AuthException(data.TryGetValue("error", out var error) ? error.ToString() : response.StatusCode.ToString());
            }

            return data.ToDictionary(d => d.Key, d => d.Value?.ToString());
        }

        private static string Query(IDictionary<string, string> values) =>
            string.Join("&", values.Where(v => v.Value != null).Select(v => $"{Uri.EscapeDataString(v.Key)}={Uri.EscapeDataString(v.Value)}"));

        private static Dictionary<string, string> ParseQuery(string query) => query.TrimStart('?')
            .Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
            .Select(p => p.Split(new[] { '=' }, 2))
            .ToDictionary(p => Uri.UnescapeDataString(p[0]), p => p.Length > 1 ? Uri.UnescapeDataString(p[1]) : "");

        internal static string ToQuery(IDictionary<string, string> values) => Query(values);
    }

    /// <summary>
    /// A request sent with the account's access token as its bearer; parameters go in the query of
    /// a GET and in the form of a POST, a body object as JSON.
    /// </summary>
    public class OAuthRequest
    {
        private static readonly HttpClient Client = new HttpClient();
        private readonly HttpRequestMessage _message;

        public OAuthRequest(string method, Uri url, IDictionary<string, string> parameters, Account account)
        {
            var get = method == "GET";
            var query = get && parameters != null && parameters.Count > 0 ? "?" + OAuth2Authenticator.ToQuery(parameters) : "";
            _message = new HttpRequestMessage(new HttpMethod(method), url + query);
            if (!get && parameters != null) _message.Content = new FormUrlEncodedContent(parameters);
            Authorize(account);
        }

        public OAuthRequest(string method, Uri url, object body, Account account)
        {
            _message = new HttpRequestMessage(new HttpMethod(method), url)
            {
                Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json")
            };
            Authorize(account);
        }

        public async Task<Response> GetResponseAsync() => new Response(await Client.SendAsync(_message));

        private void Authorize(Account account)
        {
            if (account != null && account.Properties.TryGetValue("access_token", out var token))
            {
                _message.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token);
            }
        }
    }

    public class Response
    {
        private readonly HttpResponseMessage _message;

        internal Response(HttpResponseMessage message) => _message = message;

        public HttpStatusCode StatusCode => _message.StatusCode;

        public Task<string> GetResponseTextAsync() => _message.Content.ReadAsStringAsync();

        public Task<Stream> GetResponseStreamAsync() => _message.Content.ReadAsStreamAsync();
    }

    public static class CustomTabsConfiguration
    {
        public static string CustomTabsClosingMessage { get; set; }
    }
}

namespace Xamarin.Auth.Presenters.XamarinAndroid
{
    public static class AuthenticationConfiguration
    {
        /// <summary>
        /// This stub's body is empty, so nothing is set up; in Xamarin.Auth, this call prepares the
        /// Android presenters that show the sign-in page.
        /// </summary>
        public static void Init(object activity, object bundle)
        {
        }
    }
}
