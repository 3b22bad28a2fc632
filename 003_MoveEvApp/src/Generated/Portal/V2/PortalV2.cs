#pragma warning disable 108 // Hides inherited member.
#pragma warning disable 114 // Hides inherited member.
#pragma warning disable 472 // Condition is always 'true' or 'false'
#pragma warning disable 612 // Is obsolete
#pragma warning disable 649 // Field is never assigned
#pragma warning disable 1573 // Parameter has no matching param tag in the XML comment
#pragma warning disable 1591 // Missing one or more XML commment
#pragma warning disable 8073 // The result of the expression is always 'false' since a value of type 'Object' is never equal to 'null' of type 'IConnectorConfigDTO'

namespace Move.EvApp.Generated.Portal.V2
{

	#pragma warning disable // Disable all warnings

	/// <summary>
	/// AmountDTObigdecimalUnit
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public enum AmountDTObigdecimalUnit
	{
	
	    [System.Runtime.Serialization.EnumMember(Value = @"CHF")]
	    CHF = 0,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"CHF_K_WH")]
	    CHF_K_WH = 1,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"CHF_MINUTE")]
	    CHF_MINUTE = 2,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"KW")]
	    KW = 3,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"K_WH")]
	    K_WH = 4,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"MINUTE")]
	    MINUTE = 5,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"WH")]
	    WH = 6,
	
	}

	/// <summary>
	/// BillListDtoBillStatus
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public enum BillListDtoBillStatus
	{
	
	    [System.Runtime.Serialization.EnumMember(Value = @"CANCELED")]
	    Canceled = 0,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"ERRORED")]
	    Errored = 1,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"OPEN")]
	    Open = 2,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"PAID")]
	    Paid = 3,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"PARTIALLY_PAID")]
	    PartiallyPaid = 4,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"SENT")]
	    Sent = 5,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"ERROR_AT_PAYMENT")]
	    ERROR_AT_PAYMENT = 6,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"PAYMENT_SUCCESSFUL")]
	    PAYMENT_SUCCESSFUL = 7,
	
	}

	/// <summary>
	/// ConvenienceRatingInputDTOType
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public enum ConvenienceRatingInputDTOType
	{
	
	    [System.Runtime.Serialization.EnumMember(Value = @"DRINKS")]
	    DRINKS = 0,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"HOSTING")]
	    HOSTING = 1,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"PAID_PARKING")]
	    PAID_PARKING = 2,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"PLAYGROUND")]
	    PLAYGROUND = 3,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"RESTAURANTS")]
	    RESTAURANTS = 4,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"SHOPPING")]
	    SHOPPING = 5,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"TOILETS")]
	    TOILETS = 6,
	
	}

	/// <summary>
	/// ConvenienceRatingLevelDTOConvenienceType
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public enum ConvenienceRatingLevelDTOConvenienceType
	{
	
	    [System.Runtime.Serialization.EnumMember(Value = @"DRINKS")]
	    DRINKS = 0,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"HOSTING")]
	    HOSTING = 1,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"PAID_PARKING")]
	    PAID_PARKING = 2,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"PLAYGROUND")]
	    PLAYGROUND = 3,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"RESTAURANTS")]
	    RESTAURANTS = 4,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"SHOPPING")]
	    SHOPPING = 5,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"TOILETS")]
	    TOILETS = 6,
	
	}

	/// <summary>
	/// ConvenienceStateDTOConvenienceType
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public enum ConvenienceStateDTOConvenienceType
	{
	
	    [System.Runtime.Serialization.EnumMember(Value = @"DRINKS")]
	    DRINKS = 0,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"HOSTING")]
	    HOSTING = 1,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"PAID_PARKING")]
	    PAID_PARKING = 2,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"PLAYGROUND")]
	    PLAYGROUND = 3,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"RESTAURANTS")]
	    RESTAURANTS = 4,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"SHOPPING")]
	    SHOPPING = 5,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"TOILETS")]
	    TOILETS = 6,
	
	}

	/// <summary>
	/// ModelAndViewStatus
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public enum ModelAndViewStatus
	{
	
	    [System.Runtime.Serialization.EnumMember(Value = @"ACCEPTED")]
	    ACCEPTED = 0,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"ALREADY_REPORTED")]
	    ALREADY_REPORTED = 1,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"BAD_GATEWAY")]
	    BAD_GATEWAY = 2,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"BAD_REQUEST")]
	    BAD_REQUEST = 3,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"BANDWIDTH_LIMIT_EXCEEDED")]
	    BANDWIDTH_LIMIT_EXCEEDED = 4,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"CHECKPOINT")]
	    CHECKPOINT = 5,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"CONFLICT")]
	    CONFLICT = 6,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"CONTINUE")]
	    CONTINUE = 7,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"CREATED")]
	    CREATED = 8,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"DESTINATION_LOCKED")]
	    DESTINATION_LOCKED = 9,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"EXPECTATION_FAILED")]
	    EXPECTATION_FAILED = 10,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"FAILED_DEPENDENCY")]
	    FAILED_DEPENDENCY = 11,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"FORBIDDEN")]
	    FORBIDDEN = 12,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"FOUND")]
	    FOUND = 13,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"GATEWAY_TIMEOUT")]
	    GATEWAY_TIMEOUT = 14,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"GONE")]
	    GONE = 15,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"HTTP_VERSION_NOT_SUPPORTED")]
	    HTTP_VERSION_NOT_SUPPORTED = 16,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"IM_USED")]
	    IM_USED = 17,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"INSUFFICIENT_SPACE_ON_RESOURCE")]
	    INSUFFICIENT_SPACE_ON_RESOURCE = 18,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"INSUFFICIENT_STORAGE")]
	    INSUFFICIENT_STORAGE = 19,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"INTERNAL_SERVER_ERROR")]
	    INTERNAL_SERVER_ERROR = 20,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"I_AM_A_TEAPOT")]
	    I_AM_A_TEAPOT = 21,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"LENGTH_REQUIRED")]
	    LENGTH_REQUIRED = 22,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"LOCKED")]
	    LOCKED = 23,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"LOOP_DETECTED")]
	    LOOP_DETECTED = 24,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"METHOD_FAILURE")]
	    METHOD_FAILURE = 25,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"METHOD_NOT_ALLOWED")]
	    METHOD_NOT_ALLOWED = 26,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"MOVED_PERMANENTLY")]
	    MOVED_PERMANENTLY = 27,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"MOVED_TEMPORARILY")]
	    MOVED_TEMPORARILY = 28,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"MULTIPLE_CHOICES")]
	    MULTIPLE_CHOICES = 29,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"MULTI_STATUS")]
	    MULTI_STATUS = 30,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"NETWORK_AUTHENTICATION_REQUIRED")]
	    NETWORK_AUTHENTICATION_REQUIRED = 31,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"NON_AUTHORITATIVE_INFORMATION")]
	    NON_AUTHORITATIVE_INFORMATION = 32,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"NOT_ACCEPTABLE")]
	    NOT_ACCEPTABLE = 33,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"NOT_EXTENDED")]
	    NOT_EXTENDED = 34,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"NOT_FOUND")]
	    NOT_FOUND = 35,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"NOT_IMPLEMENTED")]
	    NOT_IMPLEMENTED = 36,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"NOT_MODIFIED")]
	    NOT_MODIFIED = 37,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"NO_CONTENT")]
	    NO_CONTENT = 38,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"OK")]
	    OK = 39,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"PARTIAL_CONTENT")]
	    PARTIAL_CONTENT = 40,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"PAYLOAD_TOO_LARGE")]
	    PAYLOAD_TOO_LARGE = 41,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"PAYMENT_REQUIRED")]
	    PAYMENT_REQUIRED = 42,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"PERMANENT_REDIRECT")]
	    PERMANENT_REDIRECT = 43,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"PRECONDITION_FAILED")]
	    PRECONDITION_FAILED = 44,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"PRECONDITION_REQUIRED")]
	    PRECONDITION_REQUIRED = 45,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"PROCESSING")]
	    PROCESSING = 46,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"PROXY_AUTHENTICATION_REQUIRED")]
	    PROXY_AUTHENTICATION_REQUIRED = 47,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"REQUESTED_RANGE_NOT_SATISFIABLE")]
	    REQUESTED_RANGE_NOT_SATISFIABLE = 48,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"REQUEST_ENTITY_TOO_LARGE")]
	    REQUEST_ENTITY_TOO_LARGE = 49,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"REQUEST_HEADER_FIELDS_TOO_LARGE")]
	    REQUEST_HEADER_FIELDS_TOO_LARGE = 50,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"REQUEST_TIMEOUT")]
	    REQUEST_TIMEOUT = 51,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"REQUEST_URI_TOO_LONG")]
	    REQUEST_URI_TOO_LONG = 52,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"RESET_CONTENT")]
	    RESET_CONTENT = 53,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"SEE_OTHER")]
	    SEE_OTHER = 54,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"SERVICE_UNAVAILABLE")]
	    SERVICE_UNAVAILABLE = 55,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"SWITCHING_PROTOCOLS")]
	    SWITCHING_PROTOCOLS = 56,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"TEMPORARY_REDIRECT")]
	    TEMPORARY_REDIRECT = 57,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"TOO_EARLY")]
	    TOO_EARLY = 58,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"TOO_MANY_REQUESTS")]
	    TOO_MANY_REQUESTS = 59,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"UNAUTHORIZED")]
	    UNAUTHORIZED = 60,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"UNAVAILABLE_FOR_LEGAL_REASONS")]
	    UNAVAILABLE_FOR_LEGAL_REASONS = 61,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"UNPROCESSABLE_ENTITY")]
	    UNPROCESSABLE_ENTITY = 62,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"UNSUPPORTED_MEDIA_TYPE")]
	    UNSUPPORTED_MEDIA_TYPE = 63,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"UPGRADE_REQUIRED")]
	    UPGRADE_REQUIRED = 64,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"URI_TOO_LONG")]
	    URI_TOO_LONG = 65,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"USE_PROXY")]
	    USE_PROXY = 66,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"VARIANT_ALSO_NEGOTIATES")]
	    VARIANT_ALSO_NEGOTIATES = 67,
	
	}

	/// <summary>
	/// TransactionListDTOActivationType
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public enum TransactionListDTOActivationType
	{
	
	    [System.Runtime.Serialization.EnumMember(Value = @"OTHER")]
	    OTHER = 0,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"PNC")]
	    PNC = 1,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"QR")]
	    QR = 2,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"REMOTE")]
	    REMOTE = 3,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"RFID")]
	    RFID = 4,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"UNKNOWN")]
	    UNKNOWN = 5,
	
	}

}

#pragma warning restore  535, 1998

#pragma warning restore 1591
#pragma warning restore 1573
#pragma warning restore 472
#pragma warning restore 114
#pragma warning restore 108
