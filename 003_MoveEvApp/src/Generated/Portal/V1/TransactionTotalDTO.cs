namespace Move.EvApp.Generated.Portal.V1
{
    using System = global::System;

    /// <summary>
    /// Datatransfert pour le total des charges par un utilisateur.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
    public partial class TransactionTotalDTO 
    {
        /// <summary>
        /// Nombre de transaction pendant la période
        /// Example: 3
        /// </summary>
        [Newtonsoft.Json.JsonProperty("count", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public int? Count { get; set; }
    
        /// <summary>
        /// Nombre de kWh pendant la période
        /// Example: 14.2
        /// </summary>
        [Newtonsoft.Json.JsonProperty("nbKwh", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public double? NbKwh { get; set; }
    
    
    }
}
