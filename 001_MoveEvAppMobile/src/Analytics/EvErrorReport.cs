/*
 * Holds the context gathered for one log call. Message returns the formatted LogMessage when it is
 * non-empty and falls back to the raw MessageTemplate otherwise.
 */
using System;

namespace Move.EvApp.Mobile.Analytics
{
    public class EvErrorReport
    {
        public EvErrorReport()
        {
            //Deprecated
            ClassMethodLineMappings = string.Empty;
        }

        //Deprecated
        public string ClassMethodLineMappings { get; set; }

        public string StackPosition { get; set; }

        public string LogMessage { get; set; }

        public Type ContainingType { get; set; }

        public string MessageTemplate { get; set; }

        public string Message => !string.IsNullOrEmpty(LogMessage) ? LogMessage : MessageTemplate;

        public string UserId { get; set; }
        public string ApplicationVersion { get; set; }
        public string NetworkType { get; set; }
        public string ReleaseType { get; set; }
        public string ApplicationStackNumber { get; set; }
        public string BuildNumber { get; set; }
        public string DeviceOs { get; set; }
    }
}
