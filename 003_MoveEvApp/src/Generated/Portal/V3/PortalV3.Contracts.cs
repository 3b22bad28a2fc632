namespace Move.EvApp.Generated.Portal.V3
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public partial class ChargingStationAccessRequestDTO 
	{
	    [Newtonsoft.Json.JsonPropertyAttribute("evseId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public string EvseId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("subscriptionId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public int? SubscriptionId { get; set; }
	
	    [Newtonsoft.Json.JsonPropertyAttribute("globalAccess", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
	    public bool? GlobalAccess { get; set; }
	}
}
