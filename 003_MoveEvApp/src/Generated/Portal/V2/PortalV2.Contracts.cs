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
	    public double? Value { get; set; }
	}
}
