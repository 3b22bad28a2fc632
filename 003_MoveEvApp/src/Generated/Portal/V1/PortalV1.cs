#pragma warning disable 108 // Hides inherited member.
#pragma warning disable 114 // Hides inherited member.
#pragma warning disable 472 // Condition is always 'true' or 'false'
#pragma warning disable 612 // Is obsolete
#pragma warning disable 649 // Field is never assigned
#pragma warning disable 1573 // Parameter has no matching param tag in the XML comment
#pragma warning disable 1591 // Missing one or more XML commment
#pragma warning disable 8073 // The result of the expression is always 'false' since a value of type 'Object' is never equal to 'null' of type 'IConnectorConfigDTO'

namespace Move.EvApp.Generated.Portal.V1
{

	#pragma warning disable // Disable all warnings

	/// <summary>
	/// HttpStatus
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public enum ModelAndViewStatus
	{
	
	    [System.Runtime.Serialization.EnumMember(Value = @"100 CONTINUE")]
	    _100_CONTINUE = 0,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"101 SWITCHING_PROTOCOLS")]
	    _101_SWITCHING_PROTOCOLS = 1,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"102 PROCESSING")]
	    _102_PROCESSING = 2,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"103 CHECKPOINT")]
	    _103_CHECKPOINT = 3,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"200 OK")]
	    _200_OK = 4,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"201 CREATED")]
	    _201_CREATED = 5,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"202 ACCEPTED")]
	    _202_ACCEPTED = 6,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"203 NON_AUTHORITATIVE_INFORMATION")]
	    _203_NON_AUTHORITATIVE_INFORMATION = 7,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"204 NO_CONTENT")]
	    _204_NO_CONTENT = 8,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"205 RESET_CONTENT")]
	    _205_RESET_CONTENT = 9,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"206 PARTIAL_CONTENT")]
	    _206_PARTIAL_CONTENT = 10,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"207 MULTI_STATUS")]
	    _207_MULTI_STATUS = 11,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"208 ALREADY_REPORTED")]
	    _208_ALREADY_REPORTED = 12,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"226 IM_USED")]
	    _226_IM_USED = 13,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"300 MULTIPLE_CHOICES")]
	    _300_MULTIPLE_CHOICES = 14,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"301 MOVED_PERMANENTLY")]
	    _301_MOVED_PERMANENTLY = 15,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"302 FOUND")]
	    _302_FOUND = 16,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"302 MOVED_TEMPORARILY")]
	    _302_MOVED_TEMPORARILY = 17,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"303 SEE_OTHER")]
	    _303_SEE_OTHER = 18,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"304 NOT_MODIFIED")]
	    _304_NOT_MODIFIED = 19,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"305 USE_PROXY")]
	    _305_USE_PROXY = 20,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"307 TEMPORARY_REDIRECT")]
	    _307_TEMPORARY_REDIRECT = 21,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"308 PERMANENT_REDIRECT")]
	    _308_PERMANENT_REDIRECT = 22,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"400 BAD_REQUEST")]
	    _400_BAD_REQUEST = 23,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"401 UNAUTHORIZED")]
	    _401_UNAUTHORIZED = 24,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"402 PAYMENT_REQUIRED")]
	    _402_PAYMENT_REQUIRED = 25,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"403 FORBIDDEN")]
	    _403_FORBIDDEN = 26,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"404 NOT_FOUND")]
	    _404_NOT_FOUND = 27,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"405 METHOD_NOT_ALLOWED")]
	    _405_METHOD_NOT_ALLOWED = 28,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"406 NOT_ACCEPTABLE")]
	    _406_NOT_ACCEPTABLE = 29,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"407 PROXY_AUTHENTICATION_REQUIRED")]
	    _407_PROXY_AUTHENTICATION_REQUIRED = 30,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"408 REQUEST_TIMEOUT")]
	    _408_REQUEST_TIMEOUT = 31,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"409 CONFLICT")]
	    _409_CONFLICT = 32,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"410 GONE")]
	    _410_GONE = 33,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"411 LENGTH_REQUIRED")]
	    _411_LENGTH_REQUIRED = 34,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"412 PRECONDITION_FAILED")]
	    _412_PRECONDITION_FAILED = 35,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"413 PAYLOAD_TOO_LARGE")]
	    _413_PAYLOAD_TOO_LARGE = 36,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"413 REQUEST_ENTITY_TOO_LARGE")]
	    _413_REQUEST_ENTITY_TOO_LARGE = 37,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"414 URI_TOO_LONG")]
	    _414_URI_TOO_LONG = 38,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"414 REQUEST_URI_TOO_LONG")]
	    _414_REQUEST_URI_TOO_LONG = 39,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"415 UNSUPPORTED_MEDIA_TYPE")]
	    _415_UNSUPPORTED_MEDIA_TYPE = 40,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"416 REQUESTED_RANGE_NOT_SATISFIABLE")]
	    _416_REQUESTED_RANGE_NOT_SATISFIABLE = 41,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"417 EXPECTATION_FAILED")]
	    _417_EXPECTATION_FAILED = 42,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"418 I_AM_A_TEAPOT")]
	    _418_I_AM_A_TEAPOT = 43,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"419 INSUFFICIENT_SPACE_ON_RESOURCE")]
	    _419_INSUFFICIENT_SPACE_ON_RESOURCE = 44,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"420 METHOD_FAILURE")]
	    _420_METHOD_FAILURE = 45,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"421 DESTINATION_LOCKED")]
	    _421_DESTINATION_LOCKED = 46,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"422 UNPROCESSABLE_ENTITY")]
	    _422_UNPROCESSABLE_ENTITY = 47,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"423 LOCKED")]
	    _423_LOCKED = 48,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"424 FAILED_DEPENDENCY")]
	    _424_FAILED_DEPENDENCY = 49,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"425 TOO_EARLY")]
	    _425_TOO_EARLY = 50,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"426 UPGRADE_REQUIRED")]
	    _426_UPGRADE_REQUIRED = 51,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"428 PRECONDITION_REQUIRED")]
	    _428_PRECONDITION_REQUIRED = 52,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"429 TOO_MANY_REQUESTS")]
	    _429_TOO_MANY_REQUESTS = 53,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"431 REQUEST_HEADER_FIELDS_TOO_LARGE")]
	    _431_REQUEST_HEADER_FIELDS_TOO_LARGE = 54,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"451 UNAVAILABLE_FOR_LEGAL_REASONS")]
	    _451_UNAVAILABLE_FOR_LEGAL_REASONS = 55,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"500 INTERNAL_SERVER_ERROR")]
	    _500_INTERNAL_SERVER_ERROR = 56,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"501 NOT_IMPLEMENTED")]
	    _501_NOT_IMPLEMENTED = 57,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"502 BAD_GATEWAY")]
	    _502_BAD_GATEWAY = 58,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"503 SERVICE_UNAVAILABLE")]
	    _503_SERVICE_UNAVAILABLE = 59,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"504 GATEWAY_TIMEOUT")]
	    _504_GATEWAY_TIMEOUT = 60,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"505 HTTP_VERSION_NOT_SUPPORTED")]
	    _505_HTTP_VERSION_NOT_SUPPORTED = 61,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"506 VARIANT_ALSO_NEGOTIATES")]
	    _506_VARIANT_ALSO_NEGOTIATES = 62,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"507 INSUFFICIENT_STORAGE")]
	    _507_INSUFFICIENT_STORAGE = 63,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"508 LOOP_DETECTED")]
	    _508_LOOP_DETECTED = 64,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"509 BANDWIDTH_LIMIT_EXCEEDED")]
	    _509_BANDWIDTH_LIMIT_EXCEEDED = 65,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"510 NOT_EXTENDED")]
	    _510_NOT_EXTENDED = 66,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"511 NETWORK_AUTHENTICATION_REQUIRED")]
	    _511_NETWORK_AUTHENTICATION_REQUIRED = 67,
	
	}

	/// <summary>
	/// Response2
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public enum Response2
	{
	
	    [System.Runtime.Serialization.EnumMember(Value = @"DONE")]
	    DONE = 0,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"ALREADY")]
	    ALREADY = 1,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"UNKNOWN")]
	    UNKNOWN = 2,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"EXPIRED")]
	    EXPIRED = 3,
	
	}

	/// <summary>
	/// Response3
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public enum Response3
	{
	
	    [System.Runtime.Serialization.EnumMember(Value = @"OK")]
	    OK = 0,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"EXPIRE_SOON")]
	    EXPIRE_SOON = 1,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"EXPIRED")]
	    EXPIRED = 2,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"MISSING")]
	    MISSING = 3,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"BILLED_BY_GROUP")]
	    BILLED_BY_GROUP = 4,
	
	}

	/// <summary>
	/// TransactionListDTOActivationType
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
	public enum TransactionListDTOActivationType
	{
	
	    [System.Runtime.Serialization.EnumMember(Value = @"RFID")]
	    RFID = 0,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"REMOTE")]
	    REMOTE = 1,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"QR")]
	    QR = 2,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"PNC")]
	    PNC = 3,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"UNKNOWN")]
	    UNKNOWN = 4,
	
	    [System.Runtime.Serialization.EnumMember(Value = @"OTHER")]
	    OTHER = 5,
	
	}

}

#pragma warning restore  535, 1998

#pragma warning restore 1591
#pragma warning restore 1573
#pragma warning restore 472
#pragma warning restore 114
#pragma warning restore 108
