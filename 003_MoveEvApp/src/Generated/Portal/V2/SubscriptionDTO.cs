namespace Move.EvApp.Generated.Portal.V2
{
    /// <summary>
    /// What the app's subscription list shows of a subscription; not part of the portal's contract.
    /// </summary>
    public partial class SubscriptionDTO
    {
        [Newtonsoft.Json.JsonIgnore]
        public bool IsCurrentActiveInApp { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsExtendedInView { get; set; }
    }
}
