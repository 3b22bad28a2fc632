using Move.EvApp.Generated.Portal.V4;

namespace Move.EvApp.Shared.DTOs.Transaction
{
    /// <summary>
    /// What the summary of a charging session to stop shows: how it was started and the session.
    /// </summary>
    public class DeactivationDetails
    {
        public ActivationDetails ActivationDetails { get; set; }

        public TransactionListDTO Transaction { get; set; }
    }
}
