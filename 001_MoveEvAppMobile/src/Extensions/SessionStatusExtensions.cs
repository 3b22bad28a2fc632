/*
 * Parses session status names into SessionStatus and treats REMOTE_ERROR and CPO_ERROR as the
 * error states.
 */
using System;
using Move.EvApp.Mobile.Models;

namespace Move.EvApp.Mobile.Extensions
{
    public static class SessionStatusExtensions
    {
        public static SessionStatus GetStatusValue(this string codeValue)
        {
            // Null is replaced with an empty string before parsing. Any text that does not parse
            // falls back to UNKNOWN instead of throwing.
            var success = Enum.TryParse(codeValue ?? "", out SessionStatus status);
            return success ? status : SessionStatus.UNKNOWN;
        }

        public static bool IsError(this SessionStatus status)
        {
            return status == SessionStatus.REMOTE_ERROR || status == SessionStatus.CPO_ERROR;
        }
    }
}
