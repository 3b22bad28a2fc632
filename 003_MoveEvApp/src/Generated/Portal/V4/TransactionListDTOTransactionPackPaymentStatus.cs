namespace Move.EvApp.Generated.Portal.V4
{
    using System = global::System;    

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
    public enum TransactionListDTOTransactionPackPaymentStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = @"FULLY_PAID")]
        FULLY_PAID = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"NOT_PAID")]
        NOT_PAID = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"PARTIALLY_PAID")]
        PARTIALLY_PAID = 2,
    }

}
