namespace Move.EvApp.Mobile.Services.Interfaces
{
    /// <summary>
    /// Shows messages to the user.
    /// </summary>
    public interface IDialogService
    {
    }
}
