namespace Move.EvApp.Generated.Portal.V4
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class ChargeActivationSummaryDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("success", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? Success { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("code", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Code { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("accessRequired", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? AccessRequired { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("accessRequestPending", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? AccessRequestPending { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("activationDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public ActivationDetails ActivationDetails { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V4
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class ChargeDeactivationSummaryDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("success", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? Success { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("code", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Code { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("activationDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public ActivationDetails ActivationDetails { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("transaction", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public TransactionListDTO Transaction { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V4
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class ActivationDetails 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("evse", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public EvseDTO Evse { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("priceDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public PriceDetailsDTO PriceDetails { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("subscription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public SubscriptionDetailsDTO Subscription { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V4
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class EvseDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("evseId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string EvseId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("cpoId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string CpoId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("power", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public double? Power { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V4
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class PriceDetailsDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("freeMinutes", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? FreeMinutes { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("freeFromMinutes", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? FreeFromMinutes { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("hasFullDurationRate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? HasFullDurationRate { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("setupPrice", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public AmountDTO SetupPrice { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("pricePerEnergy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public AmountDTO PricePerEnergy { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("pricePerTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public AmountDTO PricePerTime { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V4
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class AmountDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("cost", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public double? Cost { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V4
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class SubscriptionDetailsDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("evcoId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string EvcoId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("mobilityProvider", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string MobilityProvider { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V4
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class TransactionListDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("transactionId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? TransactionId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("datetimeStart", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.DateTimeOffset? DatetimeStart { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("datetimeStop", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.DateTimeOffset? DatetimeStop { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("kwhConsumed", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public double? KwhConsumed { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("chargingStationAddress", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public Move.EvApp.Generated.Portal.V1.AddressDTO ChargingStationAddress { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V4
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class RentalSubscriptionDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public long? Id { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("rentalProduct", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public RentalProductDTO RentalProduct { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("chargingStation", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public RentalChargingStationDTO ChargingStation { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("mobilitySubscription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public MobilitySubscriptionDTO MobilitySubscription { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("status", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
	    public RentalSubscriptionStatusDTO? Status { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("validFrom", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.DateTimeOffset? ValidFrom { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("validTo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.DateTimeOffset? ValidTo { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("nextPossibleCancellationDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.DateTimeOffset? NextPossibleCancellationDate { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V4
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class RentalProductDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("nameFr", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string NameFr { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("nameEn", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string NameEn { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("nameIt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string NameIt { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("nameDe", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string NameDe { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("costPerMonthVat", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public double? CostPerMonthVat { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V4
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class RentalChargingStationDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("resellerName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string ResellerName { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("evseIds", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.Collections.Generic.ICollection<EvseDTO> EvseIds { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V4
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class MobilitySubscriptionDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("memberNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string MemberNumber { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("mobilityProviderName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string MobilityProviderName { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V4
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class RentalSelfServiceActivationDetailDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("evseId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string EvseId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("power", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public double? Power { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("rentalProduct", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public RentalProductDTO RentalProduct { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("termsOfServiceLink", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string TermsOfServiceLink { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V4
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class RentalSelfServiceSubscriptionCreateDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("evseId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string EvseId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("subscriptionId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? SubscriptionId { get; set; }
	}
}
