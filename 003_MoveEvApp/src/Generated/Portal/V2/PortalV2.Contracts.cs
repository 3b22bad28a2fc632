namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class ChargingStationLightDetailsDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("chargingStationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public long? ChargingStationId { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class FavoriteListDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("chargingStationLocationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public long? ChargingStationLocationId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("latitude", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public double? Latitude { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("longitude", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public double? Longitude { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class LocationPhotoMinimizedDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("nameUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string NameUID { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("photo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public byte[] Photo { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class LocationPhotoMinimizedRequestDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("chargingStationLocationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public long? ChargingStationLocationId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("latitude", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public float? Latitude { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("longitude", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public float? Longitude { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class LocationPhotoFullScreenRequestDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("nameUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string NameUID { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class LocationPhotoFullScreenResponseDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("photo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public byte[] Photo { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class RatingFilteringInputDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("chargingStationLocationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public long? ChargingStationLocationId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("latitude", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public float? Latitude { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("longitude", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public float? Longitude { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class ConvenienceRatingFilteringInputDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("chargingStationLocationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public long? ChargingStationLocationId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("latitude", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public float? Latitude { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("longitude", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public float? Longitude { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class ConvenienceRatingLevelDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("convenienceType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
	    public ConvenienceRatingLevelDTOConvenienceType? ConvenienceType { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("value", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public float? Value { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class SubscriptionDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("subscriptionId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? SubscriptionId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("subscriptionIdentifier", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string SubscriptionIdentifier { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("mobilityProvider", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string MobilityProvider { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("clientName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string ClientName { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("accessId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string AccessId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("evcoId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string EvcoId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("active", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? Active { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("hasAndCharge", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? HasAndCharge { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("validFrom", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.DateTimeOffset? ValidFrom { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("validTo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.DateTimeOffset? ValidTo { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("chargeCredit", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.Collections.Generic.List<CreditDTO> ChargeCredit { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class CreditDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("remainingCreditWithVAT", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public double? RemainingCreditWithVAT { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class ActivatedPacksSubscriptionDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("activatedActivationPacks", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.Collections.Generic.ICollection<ActivatedActivationPackDTO> ActivatedActivationPacks { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("activatedAutorenewedPacks", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.Collections.Generic.ICollection<ActivatedActivationPackDTO> ActivatedAutorenewedPacks { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class ActivatedActivationPackDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Name { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("autorenewed", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? Autorenewed { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("consumptions", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.Collections.Generic.ICollection<ConsumptionAdvantagePackDTO> Consumptions { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class ActivableActivationPackDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("packId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public long? PackId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Name { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("priceVAT", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public double? PriceVAT { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("nbDaysLength", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? NbDaysLength { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("advantages", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.Collections.Generic.ICollection<AdvantagePackDTO> Advantages { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class AdvantagePackDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("descriptionFR", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string DescriptionFR { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("descriptionEN", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string DescriptionEN { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("descriptionIT", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string DescriptionIT { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("descriptionDE", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string DescriptionDE { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class ConsumptionAdvantagePackDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("advantageUnit", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
	    public ConsumptionAdvantagePackDTOAdvantageUnit? AdvantageUnit { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("consumption", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public double? Consumption { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("limitAdvantage", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public double? LimitAdvantage { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class ActivationRequestForActivationPackDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("subscriptionId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? SubscriptionId { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class ChargeActivationStartRequestDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("evseId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string EvseId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("subscriptionId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? SubscriptionId { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class ChargeActivationStopRequestDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("transactionId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? TransactionId { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class ChargeActivationResponseDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("code", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Code { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("orderId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? OrderId { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class ChargeStatusDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("status", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Status { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("transactionId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? TransactionId { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class PagingResultTransactionListDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("items", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.Collections.Generic.ICollection<TransactionListDTO> Items { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("pageIndex", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? PageIndex { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("pagesCount", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? PagesCount { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class TransactionListDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("transactionId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? TransactionId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("evseId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string EvseId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("datetimeStart", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.DateTimeOffset? DatetimeStart { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("datetimeStop", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.DateTimeOffset? DatetimeStop { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("kwhConsumed", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public double? KwhConsumed { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("activationType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
	    public TransactionListDTOActivationType? ActivationType { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("chargingStationAddress", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public Move.EvApp.Generated.Portal.V1.AddressDTO ChargingStationAddress { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("currency", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Currency { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("transactionCostAmount", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public double? TransactionCostAmount { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("andChargeKmPaid", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public double? AndChargeKmPaid { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("andChargePayable", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? AndChargePayable { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("driverBillStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
	    public BillListDtoBillStatus? DriverBillStatus { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class TransactionDetailDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("transactionId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? TransactionId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("evseId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string EvseId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("driverBillId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public long? DriverBillId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("packPaymentStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
	    public TransactionListDTOTransactionPackPaymentStatus? PackPaymentStatus { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("chargeCreditPaymentStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
	    public TransactionListDTOTransactionChargeCreditPaymentStatus? ChargeCreditPaymentStatus { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class OffsetPagingResultBillListDto 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("items", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.Collections.Generic.ICollection<BillListDto> Items { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("offset", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? Offset { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("count", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public long? Count { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class BillListDto 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public long? Id { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("billStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
	    public BillListDtoBillStatus? BillStatus { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("billingUntil", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.DateTimeOffset? BillingUntil { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("totalCostVat", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public double? TotalCostVat { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class HelpRequestDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("evseId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string EvseId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("msg", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Msg { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("topic", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
	    public HelpRequestDTOTopic? Topic { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class FavoriteRequestDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("chargingStationLocationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public long? ChargingStationLocationId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("latitude", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public double? Latitude { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("longitude", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public double? Longitude { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class RatingInputDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("ratingId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public long? RatingId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("chargingStationLocationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public long? ChargingStationLocationId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("evseIds", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.Collections.Generic.ICollection<string> EvseIds { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("latitude", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public float? Latitude { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("longitude", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public float? Longitude { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("value", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? Value { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class RatingUserDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public long? Id { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("value", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? Value { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class ConvenienceRatingInputDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("convenienceRatingId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public long? ConvenienceRatingId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("chargingStationLocationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public long? ChargingStationLocationId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("evseIds", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.Collections.Generic.ICollection<string> EvseIds { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("latitude", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public float? Latitude { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("longitude", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public float? Longitude { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("type", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
	    public ConvenienceRatingInputDTOType? Type { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("value", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? Value { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class ConvenienceStateDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("convenienceRatingId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public long? ConvenienceRatingId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("convenienceType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
	    public ConvenienceStateDTOConvenienceType? ConvenienceType { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("value", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? Value { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class LocationPhotoRequestDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("chargingStationLocationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public long? ChargingStationLocationId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("latitude", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public float? Latitude { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("longitude", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public float? Longitude { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("photo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public byte[] Photo { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("partnerId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string PartnerId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("chargingStationName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string ChargingStationName { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("chargingStationAddress", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string ChargingStationAddress { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class PriceDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("cost", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public double? Cost { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("unit", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Unit { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class AmountDTObigdecimal 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("amount", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public double? Amount { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("unit", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
	    public AmountDTObigdecimalUnit? Unit { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V2
{
	using System = global::System;

	/// <summary>
	/// HelpRequestDTOTopic
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public enum HelpRequestDTOTopic
	{
	
	    [System.Runtime.Serialization.EnumMember(Value = @"NONE")]
	    None = 0,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"CHARGING_STATION_DETAILS")]
	    ChargingStationDetails = 1,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"CHARGING_SESSION")]
	    ChargingSession = 2,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"GENERAL")]
	    General = 3,
	
	}

	/// <summary>
	/// TransactionListDTOTransactionPackPaymentStatus
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public enum TransactionListDTOTransactionPackPaymentStatus
	{
	
	    [System.Runtime.Serialization.EnumMember(Value = @"NOT_PAID")]
	    NotPaid = 0,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"ONLINE_PAYMENT_SUCCESSFUL")]
	    OnlinePaymentSuccessful = 1,
	
	}

	/// <summary>
	/// TransactionListDTOTransactionChargeCreditPaymentStatus
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public enum TransactionListDTOTransactionChargeCreditPaymentStatus
	{
	
	    [System.Runtime.Serialization.EnumMember(Value = @"NOT_PAID")]
	    NotPaid = 0,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"ONLINE_PAYMENT_SUCCESSFUL")]
	    OnlinePaymentSuccessful = 1,
	
	}

	/// <summary>
	/// ConsumptionAdvantagePackDTOAdvantageUnit
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public enum ConsumptionAdvantagePackDTOAdvantageUnit
	{
	
	    [System.Runtime.Serialization.EnumMember(Value = @"KWH")]
	    KWH = 0,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"MIN")]
	    MIN = 1,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"UNLIMITED")]
	    UNLIMITED = 2,
	
	}
}
