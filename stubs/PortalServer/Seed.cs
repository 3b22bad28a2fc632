// Stand-in for the operator's portal: the data it starts with, read from seed.json beside it.
using System;
using System.Collections.Generic;
using Move.EvApp.Shared.DTOs.Enums;

namespace PortalServer
{
    public class Seed
    {
        public List<SeedDriver> Drivers { get; set; } = new();
        public List<SeedHub> Hubs { get; set; } = new();
        public double PricePerKwh { get; set; }
        public double KmPerKwh { get; set; }
        public SeedPromotion Promotion { get; set; }
        public SeedProduct SelfServiceProduct { get; set; }
        public List<SeedPack> Packs { get; set; } = new();
        public List<SeedTransaction> Transactions { get; set; } = new();
        public List<SeedBill> Bills { get; set; } = new();
        public List<SeedRental> Rentals { get; set; } = new();
        public List<SeedPlace> Places { get; set; } = new();
        public List<SeedRating> Ratings { get; set; } = new();
    }

    /// <summary>
    /// What a driver said of a location: stars, and the conveniences found there.
    /// </summary>
    public class SeedRating
    {
        public string Email { get; set; }
        public long LocationId { get; set; }
        public int Value { get; set; }
        public List<Move.EvApp.Generated.Portal.V2.ConvenienceRatingInputDTOType> Conveniences { get; set; } = new();
    }

    public class SeedDriver
    {
        public string Email { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public bool SmsForRecharges { get; set; }
        public bool MailForRecharges { get; set; }
        public List<long> Favorites { get; set; } = new();
        public List<SeedSubscription> Subscriptions { get; set; } = new();
    }

    public class SeedSubscription
    {
        public int SubscriptionId { get; set; }
        public string SubscriptionIdentifier { get; set; }
        public string MobilityProvider { get; set; }
        public string ClientName { get; set; }
        public string EvcoId { get; set; }
        public bool Active { get; set; }
        public bool HasAndCharge { get; set; }
        public DateTimeOffset? ValidFrom { get; set; }
        public double RemainingCredit { get; set; }
        public double? KmAvailable { get; set; }
        public double? ChfAvailable { get; set; }
        public List<SeedActivatedPack> ActivatedPacks { get; set; } = new();
    }

    public class SeedActivatedPack
    {
        public long PackId { get; set; }
        public DateTimeOffset Activated { get; set; }
    }

    public class SeedHub
    {
        public string Id { get; set; }
        public long LocationId { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Operator { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public PaymentType Payment { get; set; }
        public AccessibilityType Accessibility { get; set; }
        public bool Open247 { get; set; }
        public string Reseller { get; set; }
        public List<SeedOpeningHour> OpeningHours { get; set; } = new();
        public List<SeedStation> Stations { get; set; } = new();
    }

    public class SeedOpeningHour
    {
        public OpenOnType OpenDays { get; set; }
        public List<SeedPeriod> Periods { get; set; } = new();
    }

    public class SeedPeriod
    {
        public string Begin { get; set; }
        public string End { get; set; }
    }

    public class SeedStation
    {
        public string EvseId { get; set; }
        public long StationId { get; set; }
        public string Name { get; set; }
        public double Power { get; set; }
        public ChargingSpeed Speed { get; set; }
        public ChargingFacilityType[] Facilities { get; set; }
        public PlugType[] Plugs { get; set; }
        public AvailabilityType Availability { get; set; }
    }

    public class SeedPromotion
    {
        public Guid Id { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Lang { get; set; }
        public string Html { get; set; }
    }

    public class SeedProduct
    {
        public string Name { get; set; }
        public double CostPerMonthVat { get; set; }
        public string TermsOfServiceLink { get; set; }
    }

    public class SeedPack
    {
        public long PackId { get; set; }
        public string Name { get; set; }
        public double PriceVAT { get; set; }
        public int NbDaysLength { get; set; }
        public string Unit { get; set; }
        public double Limit { get; set; }
        public string Description { get; set; }
    }

    public class SeedTransaction
    {
        public int TransactionId { get; set; }
        public int SubscriptionId { get; set; }
        public string EvseId { get; set; }
        public DateTimeOffset Start { get; set; }
        public DateTimeOffset? Stop { get; set; }
        public double Kwh { get; set; }
        public long? BillId { get; set; }
        public bool PaidWithAndCharge { get; set; }
    }

    public class SeedBill
    {
        public long Id { get; set; }
        public string Email { get; set; }
        public DateTimeOffset BillingUntil { get; set; }
        public double Amount { get; set; }
        public Move.EvApp.Generated.Portal.V2.BillListDtoBillStatus Status { get; set; }
    }

    public class SeedRental
    {
        public long Id { get; set; }
        public int SubscriptionId { get; set; }
        public string EvseId { get; set; }
        public string Product { get; set; }
        public double CostPerMonthVat { get; set; }
        public DateTimeOffset? ValidFrom { get; set; }
        public DateTimeOffset? ValidTo { get; set; }
        public bool SelfService { get; set; }
        public Move.EvApp.Generated.Portal.V4.RentalSubscriptionStatusDTO Status { get; set; } = Move.EvApp.Generated.Portal.V4.RentalSubscriptionStatusDTO.ACTIVE;
    }

    public class SeedPlace
    {
        public string PlaceId { get; set; }
        public string Description { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
