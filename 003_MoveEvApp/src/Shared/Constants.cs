namespace Move.EvApp.Shared
{
    /// <summary>
    /// Name strings shared by the OpenID token requests; the refresh-token field and the refresh
    /// grant type value are both "refresh_token".
    /// </summary>
    public static class Constants
    {
        public const string OPENID_REFRESH_TOKEN_NAME = "refresh_token";
        public const string OPENID_ACCESS_TOKEN_NAME = "access_token";
        public const string OPENID_CLIENT_ID_NAME = "client_id";
        public const string OPENID_GRANT_TYPE_NAME = "grant_type";
        public const string OPENID_GRANT_TYPE_REFRESH_TOKEN_NAME = "refresh_token";
        /// <summary>
        /// Matches a charge-point ID in either of two forms: two letters, three alphanumerics and
        /// "E", with optional "*" separators, or a numeric prefix of up to three digits with "*"
        /// separators.
        /// </summary>
        public const string EVSE_ID_PATTERN = "(([A-Za-z]{2}\\*?[A-Za-z0-9]{3}\\*?E[A-Za-z0-9\\*]{1,30})|(\\+?[0-9]{1,3}\\*[0-9]{3}\\*[0-9\\*]{1,32}))";

        public static class RegexPatterns
        {
            /// <summary>
            /// A name, an "@" and a domain with at least one dot, none of them holding spaces.
            /// </summary>
            public const string Email = @"^[^@\s]+@[^@\s]+\.[^@\s]+$";
        }
    }
}
