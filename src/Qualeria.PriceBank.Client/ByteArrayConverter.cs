/*
 * Converts byte arrays for System.Text.Json. It writes them as a JSON array of numbers, one per
 * byte, and reads back that array form, a base64 string or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Qualeria.PriceBank.Client
{
    public class ByteArrayConverter : JsonConverter<byte[]>
    {
        public override void Write(Utf8JsonWriter writer, byte[] value, JsonSerializerOptions options)
        {
            // AsEnumerable makes the serializer see a sequence instead of byte[], so the output is
            // an array such as [1,2,3] rather than base64 text.
            JsonSerializer.Serialize(writer, value.AsEnumerable());
        }

        public override byte[] Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            switch (reader.TokenType)
            {
                case JsonTokenType.StartArray:
                    return JsonSerializer.Deserialize<List<byte>>(ref reader).ToArray();
                case JsonTokenType.String:
                    return reader.GetBytesFromBase64();
                case JsonTokenType.Null:
                    return null;
                default:
                    // Any other token, such as a number or an object, cannot be turned into bytes.
                    throw new JsonException();
            }
        }
    }
}
