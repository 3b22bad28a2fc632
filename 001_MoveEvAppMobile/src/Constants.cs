namespace Move.EvApp.Mobile
{
    public static class Constants
    {
        public static class ErrorHandlingOptions
        {
            /// <summary>
            /// The message sent when a handled action ends and its options name no other.
            /// </summary>
            public const string DefaultFinallyMessageKey = "ErrorHandlingFinally";
        }
    }
}
