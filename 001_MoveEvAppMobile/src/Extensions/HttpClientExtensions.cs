/*
 * Builds the HttpClientHandler for the current platform. A custom certificate check is attached
 * only when the runtime platform string is "Android"; every other platform gets a plain handler.
 */
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Move.EvApp.Mobile.Services;

namespace Move.EvApp.Mobile.Extensions
{
    public static class HttpClientExtensions
    {
        public static HttpClientHandler GetPlatformClientHandler()
        {
            return DI.RuntimePlatform == "Android" ?
                new HttpClientHandler { ServerCertificateCustomValidationCallback = ServerCertificate_ValidationCallback } :
                new HttpClientHandler();
        }

        private static bool ServerCertificate_ValidationCallback(HttpRequestMessage sender, X509Certificate2 certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Accepts the server certificate only when no SSL policy error is reported, so a name
            // mismatch, chain error or missing certificate rejects the connection.
            return sslPolicyErrors == SslPolicyErrors.None;
        }
    }
}
