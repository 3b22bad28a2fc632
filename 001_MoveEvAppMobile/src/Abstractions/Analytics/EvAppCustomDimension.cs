namespace Move.EvApp.Mobile.Abstractions.Analytics
{
    /// <summary>
    /// The custom dimensions that usage events report.
    /// </summary>
    public enum EvAppCustomDimension
    {
        AppId,
        Subscription
    }
}
