namespace Move.EvApp.Mobile.Services.Interfaces
{
    /// <summary>
    /// Sends messages to whoever listens for their key.
    /// </summary>
    public interface IMessagingService
    {
        void Send<TSender>(TSender sender, string message) where TSender : class;
    }
}
