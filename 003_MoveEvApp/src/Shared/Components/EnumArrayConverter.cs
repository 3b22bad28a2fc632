using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Move.EvApp.Shared.Components
{
    /// <summary>
    /// Writes an enum array as its member names joined with commas ("A,B"), the form the search
    /// query uses; reads that form or a JSON array of names or numbers.
    /// </summary>
    public class EnumArrayConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) => objectType.IsArray && objectType.GetElementType().IsEnum;

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(string.Join(",", ((Array)value).Cast<object>()));
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var token = JToken.Load(reader);
            if (token.Type == JTokenType.Null)
            {
                return null;
            }

            var values = token.Type == JTokenType.Array
                ? token.Select(t => t.ToString()).ToArray()
                : token.ToString().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            return EnumArrayBinder.Parse(objectType.GetElementType(), values);
        }
    }
}
