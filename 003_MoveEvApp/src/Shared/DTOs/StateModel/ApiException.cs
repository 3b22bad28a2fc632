/*
 * An exception that also carries an HTTP status code, which is set after construction.
 */
using Move.EvApp.Shared.Localization;
using System;
using System.Net;
using System.Net.Http;

namespace Move.EvApp.Shared.DTOs.StateModel
{
    public class ApiException : Exception
    {
        public HttpStatusCode StatusCode { get; set; }
    }
}
