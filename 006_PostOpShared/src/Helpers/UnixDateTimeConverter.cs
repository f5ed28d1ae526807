/*
 * Converts between DateTime values and epoch milliseconds for Json.NET. FromUnixTime and
 * ToUnixTime hold the arithmetic and are public, so other code can reuse them. ReadJson accepts
 * number, date and string tokens and turns each into a DateTime. WriteJson always writes a whole
 * number or null. CanConvert limits the converter to DateTime and DateTime?.
 */
using System;
using Newtonsoft.Json;

namespace PostOp.Shared.Helpers
{
    /// <summary>
    /// Reads and writes a date as the server sends it: milliseconds since 1970-01-01 UTC, shown in
    /// local time. A null token gives null (or the default date for a non-nullable DateTime).
    /// </summary>
    public class UnixDateTimeConverter : JsonConverter
    {
        static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static DateTime FromUnixTime(long milliseconds)
        {
            // Example: 86400000 gives 1970-01-02 00:00 UTC, returned converted to the device's
            // local zone with Kind Local.
            return Epoch.AddMilliseconds(milliseconds).ToLocalTime();
        }

        public static long ToUnixTime(DateTime value)
        {
            // A Local or Unspecified value is treated as local time and converted to UTC. The cast
            // then drops any fraction of a millisecond, and dates before 1970 give negative
            // numbers.
            var utc = value.Kind == DateTimeKind.Utc ? value : value.ToUniversalTime();
            return (long)(utc - Epoch).TotalMilliseconds;
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(DateTime) || objectType == typeof(DateTime?);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            switch (reader.TokenType)
            {
                case JsonToken.Null:
                    return objectType == typeof(DateTime?) ? (object)null : default(DateTime);
                case JsonToken.Integer:
                case JsonToken.Float:
                    // Convert.ToInt64 rounds a float token to the nearest whole millisecond, with
                    // ties going to the even number, so 1.5 becomes 2.
                    return FromUnixTime(Convert.ToInt64(reader.Value));
                case JsonToken.Date:
                    // A date token that Json.NET has already parsed is returned as is, without the
                    // local-time conversion that the numeric paths apply.
                    return (DateTime)reader.Value;
                case JsonToken.String:
                    var text = (string)reader.Value;
                    if (string.IsNullOrEmpty(text))
                        return objectType == typeof(DateTime?) ? (object)null : default(DateTime);
                    long milliseconds;
                    // A string of digits is read like a number, so "0" gives the epoch. Any other
                    // text goes to DateTime.Parse, which throws FormatException when it cannot
                    // read it.
                    if (long.TryParse(text, out milliseconds))
                        return FromUnixTime(milliseconds);
                    return DateTime.Parse(text);
                default:
                    // Any other token, such as a boolean, an object or an array, ends
                    // deserialization with this exception.
                    throw new JsonSerializationException("Unexpected token for a date: " + reader.TokenType);
            }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
            {
                writer.WriteNull();
                return;
            }
            writer.WriteValue(ToUnixTime((DateTime)value));
        }
    }
}
