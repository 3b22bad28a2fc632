namespace Move.EvApp.Generated.Portal.V1
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public class CountryDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("displayName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string DisplayName { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("isoCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string IsoCode { get; set; }
	}
}

#pragma warning restore  1591
#pragma warning restore  1573
#pragma warning restore  472
#pragma warning restore  1584
#pragma warning restore 465
namespace Move.EvApp.Generated.Portal.V1
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public class CreditDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("creditTotal", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public double? CreditTotal { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("creditValidTo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.DateTimeOffset? CreditValidTo { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("remainingCredit", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public double? RemainingCredit { get; set; }
	}
}

#pragma warning restore  1591
#pragma warning restore  1573
#pragma warning restore  472
#pragma warning restore  1584
#pragma warning restore 465
namespace Move.EvApp.Generated.Portal.V1
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public class DatatransSignDto 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("merchantId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string MerchantId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("refNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string RefNo { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("sign", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Sign { get; set; }
	}
}

#pragma warning restore  1591
#pragma warning restore  1573
#pragma warning restore  472
#pragma warning restore  1584
#pragma warning restore 465
namespace Move.EvApp.Generated.Portal.V1
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public class DriverAuthorizedChargingStationDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("address", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public AddressDTO Address { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("description", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Description { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("evseIds", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.Collections.Generic.ICollection<string> EvseIds { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("owner", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Owner { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("reseller", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Reseller { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("validTo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.DateTimeOffset? ValidTo { get; set; }
	}
}

#pragma warning restore  1591
#pragma warning restore  1573
#pragma warning restore  472
#pragma warning restore  1584
#pragma warning restore 465
namespace Move.EvApp.Generated.Portal.V1
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public class DriverGroupDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("generalContact", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public ContactDTO GeneralContact { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Name { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("otherContact", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? OtherContact { get; set; }
	}
}

#pragma warning restore  1591
#pragma warning restore  1573
#pragma warning restore  472
#pragma warning restore  1584
#pragma warning restore 465
namespace Move.EvApp.Generated.Portal.V1
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public class DriverGroupMembershipDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("driverDisplayName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string DriverDisplayName { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("driverId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? DriverId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("groupAdmin", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? GroupAdmin { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("groupBillingActive", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? GroupBillingActive { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("groupId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? GroupId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("groupName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string GroupName { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("numberOfSubscriptions", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? NumberOfSubscriptions { get; set; }
	}
}

#pragma warning restore  1591
#pragma warning restore  1573
#pragma warning restore  472
#pragma warning restore  1584
#pragma warning restore 465
namespace Move.EvApp.Generated.Portal.V1
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public class DriverPaymentMethodDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("alias", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Alias { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("cardMask", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string CardMask { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("driverId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? DriverId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("expm", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Expm { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("expy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Expy { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("paymentMethod", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string PaymentMethod { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("registrationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? RegistrationId { get; set; }
	}
}

#pragma warning restore  1591
#pragma warning restore  1573
#pragma warning restore  472
#pragma warning restore  1584
#pragma warning restore 465
namespace Move.EvApp.Generated.Portal.V1
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public class DriverRegistrationDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("acceptNewsletter", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? AcceptNewsletter { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("accessId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string AccessId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("address", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Address { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("alias", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Alias { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("cardMask", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string CardMask { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("clientReference", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string ClientReference { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("company", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Company { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("country", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Country { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("creditCard", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? CreditCard { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("email", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Email { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("expm", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Expm { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("expy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Expy { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("firstName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string FirstName { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("gender", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Gender { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("groupId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? GroupId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("language", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Language { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("lastName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string LastName { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("locality", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Locality { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("memberNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string MemberNumber { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("mobilePhone", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string MobilePhone { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("mobilityProviderId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? MobilityProviderId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("npa", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Npa { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("options", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.Collections.Generic.ICollection<DriverRegistrationOptionDTO> Options { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("paymentMethod", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string PaymentMethod { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("person", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? Person { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("promotionCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string PromotionCode { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("smsForRecharge", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? SmsForRecharge { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("validFrom", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.DateTimeOffset? ValidFrom { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("validTo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.DateTimeOffset? ValidTo { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("vehicleMark", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string VehicleMark { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("vehicleModel", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string VehicleModel { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("vehicleNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string VehicleNumber { get; set; }
	}
}

#pragma warning restore  1591
#pragma warning restore  1573
#pragma warning restore  472
#pragma warning restore  1584
#pragma warning restore 465
namespace Move.EvApp.Generated.Portal.V1
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public class DriverRegistrationOptionDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("activated", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? Activated { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("optionId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? OptionId { get; set; }
	}
}

#pragma warning restore  1591
#pragma warning restore  1573
#pragma warning restore  472
#pragma warning restore  1584
#pragma warning restore 465
namespace Move.EvApp.Generated.Portal.V1
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public class LanguageDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("languageId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? LanguageId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Name { get; set; }
	}
}

#pragma warning restore  1591
#pragma warning restore  1573
#pragma warning restore  472
#pragma warning restore  1584
#pragma warning restore 465
namespace Move.EvApp.Generated.Portal.V1
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public class MobilityProviderDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("annualCost", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public double? AnnualCost { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("availableForCompany", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? AvailableForCompany { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("label", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Label { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("mobilityProviderId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? MobilityProviderId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("monthlyCost", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public double? MonthlyCost { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("options", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.Collections.Generic.ICollection<MobilityProviderOptionDTO> Options { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("rfidManagement", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? RfidManagement { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("setupFee", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public double? SetupFee { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("termsProviderLabel", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string TermsProviderLabel { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("termsProviderLink", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string TermsProviderLink { get; set; }
	}
}

#pragma warning restore  1591
#pragma warning restore  1573
#pragma warning restore  472
#pragma warning restore  1584
#pragma warning restore 465
namespace Move.EvApp.Generated.Portal.V1
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public class MobilityProviderLigthDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("label", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Label { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("mobilityProviderId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? MobilityProviderId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("rfidManagement", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? RfidManagement { get; set; }
	}
}

#pragma warning restore  1591
#pragma warning restore  1573
#pragma warning restore  472
#pragma warning restore  1584
#pragma warning restore 465
namespace Move.EvApp.Generated.Portal.V1
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public class MobilityProviderOptionDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("active", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? Active { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("billingTextDe", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string BillingTextDe { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("billingTextEn", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string BillingTextEn { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("billingTextFr", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string BillingTextFr { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("billingTextIt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string BillingTextIt { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("defaultActive", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? DefaultActive { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("fee", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public double? Fee { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("manualValidation", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? ManualValidation { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string Name { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("optionId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? OptionId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("registrationTextDe", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string RegistrationTextDe { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("registrationTextEn", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string RegistrationTextEn { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("registrationTextFr", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string RegistrationTextFr { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("registrationTextIt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string RegistrationTextIt { get; set; }
	}
}

#pragma warning restore  1591
#pragma warning restore  1573
#pragma warning restore  472
#pragma warning restore  1584
#pragma warning restore 465
namespace Move.EvApp.Generated.Portal.V1
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public class ModelAndView 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("empty", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? Empty { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("model", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public object Model { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("modelMap", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.Collections.Generic.IDictionary<string, object> ModelMap { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("reference", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? Reference { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("status", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
		[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
	    public ModelAndViewStatus? Status { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("view", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public View View { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("viewName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string ViewName { get; set; }
	}
}

#pragma warning restore  1591
#pragma warning restore  1573
#pragma warning restore  472
#pragma warning restore  1584
#pragma warning restore 465
namespace Move.EvApp.Generated.Portal.V1
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public class PagingResultBillListDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("count", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public long? Count { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("isAscSort", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? IsAscSort { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("items", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public System.Collections.Generic.ICollection<BillListDTO> Items { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("pageIndex", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? PageIndex { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("pageSize", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? PageSize { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("pagesCount", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? PagesCount { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("sortMember", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string SortMember { get; set; }
	}
}

#pragma warning restore  1591
#pragma warning restore  1573
#pragma warning restore  472
#pragma warning restore  1584
#pragma warning restore 465
