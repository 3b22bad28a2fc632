using System;
using System.Collections.Generic;
using System.Linq;

namespace Move.EvApp.Mobile.Services
{
    /// <summary>
    /// The driver's routes of the portal, under "api/v2/portal/" of its base address.
    /// </summary>
    public static class HttpRestApiClient
    {
        public static Uri PortalUri(string path) => new Uri(AppSettings.UrlService.ServiceUri, "api/v2/portal/" + path);

        /// <summary>
        /// Query parameters as the OAuth client takes them; null values are left out.
        /// </summary>
        public static IDictionary<string, string> Parameters(params (string Name, object Value)[] values) => values
            .Where(v => v.Value != null)
            .ToDictionary(v => v.Name, v => Convert.ToString(v.Value, System.Globalization.CultureInfo.InvariantCulture));
    }
}
