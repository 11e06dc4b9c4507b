using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Qualeria.PriceBank.Client
{
    /// <summary>
    /// Reads and writes DateTime values as ISO 8601 text, such as "2024-05-01T12:30:00".
    /// </summary>
    public class DateTimeConverter : JsonConverter<DateTime>
    {
        public override void Write(Utf8JsonWriter writer, DateTime value, JsonSerializerOptions options)
        {
            writer.WriteStringValue(value.ToString("O", CultureInfo.InvariantCulture));
        }

        public override DateTime Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Throws FormatException when the text is not a date.
            return DateTime.Parse(reader.GetString(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }
    }
}
