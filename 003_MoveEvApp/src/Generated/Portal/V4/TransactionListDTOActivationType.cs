namespace Move.EvApp.Generated.Portal.V4
{
    using System = global::System;    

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
