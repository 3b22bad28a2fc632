/*
 * Status codes for a rental subscription, numbered consecutively from 0 to 4.
 */
namespace Move.EvApp.Generated.Portal.V4
{
    using System = global::System;    

    public enum RentalSubscriptionStatusDTO
    {
        WAITING_CONFIRMATION = 0,
        CONFIRMED = 1,
        REJECTED = 2,
        ACTIVE = 3,
        CANCELLED = 4,
    }

}
