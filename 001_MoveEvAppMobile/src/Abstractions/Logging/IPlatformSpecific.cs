namespace Move.EvApp.Mobile.Abstractions.Logging
{
    /// <summary>
    /// What the platform says of the build that runs.
    /// </summary>
    public interface IPlatformSpecific
    {
        string ReleaseType { get; }

        string ApplicationStackNumber { get; }
    }
}
