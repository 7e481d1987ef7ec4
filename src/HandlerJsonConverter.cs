using System;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace VALRELIO.Runtime.WebControls
{
    /// <summary>
    /// Writes a handler as a client function: a function or a function name is written as it is,
    /// any other script becomes the body of function(item, e).
    /// </summary>
    public class HandlerJsonConverter : JsonConverter
    {
        private static readonly Regex FunctionName = new Regex(@"^[A-Za-z_$][\w$]*(\.[A-Za-z_$][\w$]*)*$");

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(string);
        }

        public override object ReadJson(Newtonsoft.Json.JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            string handler = ((string)value ?? "").Trim();

            if (handler.StartsWith("function", StringComparison.Ordinal) || FunctionName.IsMatch(handler))
            {
                writer.WriteRawValue(handler);
            }
            else
            {
                writer.WriteRawValue("function(item,e){" + handler + "}");
            }
        }
    }
}
