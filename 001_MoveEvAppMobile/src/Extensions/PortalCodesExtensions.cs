/*
 * Maps portal result codes given as strings onto the StatusCode enum and classifies them as
 * success, terminal, or needing a message.
 */
using System;
using Move.EvApp.Mobile.Models;

namespace Move.EvApp.Mobile.Extensions
{
    public static class PortalCodesExtensions
    {
        public static bool IsSuccess(this string code)
        {
            return GetCode(code).IsSuccess();
        }

        public static bool IsSuccess(this StatusCode code)
        {
            return code == StatusCode.SC_000;
        }

        public static StatusCode GetCode(this string codeValue)
        {
            // Adds the SC_ prefix so "604" parses as SC_604. Anything that names no member,
            // including null, becomes SC_001, so IsSuccess on an unrecognised string is false.
            var success = Enum.TryParse($"SC_{codeValue}", out StatusCode code);
            return success ? code : StatusCode.SC_001;
        }

        public static bool IsTerminal(this StatusCode code)
        {
            switch (code)
            {
                // SC_000, SC_005 and SC_604 are terminal. ShowMessage is still true for the last
                // two, because only SC_000 shows no message.
                case StatusCode.SC_000:
                case StatusCode.SC_005:
                case StatusCode.SC_604:
                    return true;
                default:
                    return false;
            }
        }

        public static bool ShowMessage(this StatusCode code)
        {
            return code != StatusCode.SC_000;
        }
    }
}
