namespace Move.EvApp.Mobile
{
    /// <summary>
    /// The platform's bundle of assets, set when the platform starts.
    /// </summary>
    public static class BundleCreator
    {
        public static IBundle Current { get; set; }
    }
}
