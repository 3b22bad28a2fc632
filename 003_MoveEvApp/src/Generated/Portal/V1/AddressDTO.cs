using System.Linq;

namespace Move.EvApp.Generated.Portal.V1
{
    #pragma warning disable // Disable all warnings

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.1.24.0 (Newtonsoft.Json v12.0.0.0)")]
    public class AddressDTO : System.ComponentModel.INotifyPropertyChanged
    {
        [Newtonsoft.Json.JsonPropertyAttribute("city", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? City { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("country", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Country { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("gpsLatitude", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? GpsLatitude { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("gpsLongitude", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? GpsLongitude { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("line1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Line1 { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("line2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Line2 { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("line3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Line3 { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("postBoxNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PostBoxNumber { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("postalCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PostalCode { get; set; }
    
        #pragma warning disable 1591
        public bool HasLocation => City != null || PostalCode != null;

        public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;

        public override string ToString()
        {
            var values = new[] {GetAddressLine(), PostalCode, City, GetCountry()}
                .Where(s => !string.IsNullOrWhiteSpace(s))
                .ToArray();
            if (!values.Any())
            {
                return "-";
            }

            return string.Join(" ", values);
        }

        private string? GetCountry()
        {
            return Country != null ? $"({Country})" : null;
        }

        private string? GetAddressLine()
        {
            const string format = "{0},";
            if (!string.IsNullOrWhiteSpace(Line1))
            {
                return string.Format(format, Line1);
            }

            if (!string.IsNullOrWhiteSpace(Line2))
            {
                return string.Format(format, Line2);
            }

            if (!string.IsNullOrWhiteSpace(Line3))
            {
                return string.Format(format, Line3);
            }

            return null;
        }
    }
}
