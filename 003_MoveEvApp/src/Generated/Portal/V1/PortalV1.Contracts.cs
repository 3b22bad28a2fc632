namespace Move.EvApp.Generated.Portal.V1
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class ContactDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("firstName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string FirstName { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("lastName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string LastName { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("companyName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string CompanyName { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("groupAdmin", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? GroupAdmin { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("groupBillingActive", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? GroupBillingActive { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("smsForRecharges", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? SmsForRecharges { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("mailForRecharges", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? MailForRecharges { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V1
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class BillListDTO 
	{

	}
}

namespace Move.EvApp.Generated.Portal.V1
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class View 
	{

	}
}

namespace Move.EvApp.Generated.Portal.V1
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class AccountActivationDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("activationCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string ActivationCode { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("partnerId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string PartnerId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("driverId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string DriverId { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V1
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class SummaryDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("kmAvailable", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public double? KmAvailable { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("chfAvailable", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public double? ChfAvailable { get; set; }
	}
}

namespace Move.EvApp.Generated.Portal.V1
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class NotificationSettingsDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("smsForRecharges", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? SmsForRecharges { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("mailForRecharges", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? MailForRecharges { get; set; }
	}
}
