/*
 * Implements RestSharp's serializer interfaces over System.Text.Json. One shared options instance
 * carries ByteArrayConverter and DateTimeConverter, so request bodies and response content use the
 * same conversions.
 */
using RestSharp.Serializers;
using RestSharp;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Linq;

namespace Qualeria.PriceBank.Client
{
    public class SimpleJsonSerializer : IRestSerializer, ISerializer, IDeserializer
    {
        private JsonSerializerOptions _options;
        public SimpleJsonSerializer()
        {
            _options = new JsonSerializerOptions();
            _options.Converters.Add(new ByteArrayConverter());
            _options.Converters.Add(new DateTimeConverter());
        }
        public string Serialize(object obj) => JsonSerializer.Serialize(obj, _options);
        public string Serialize(Parameter bodyParameter) => Serialize(bodyParameter.Value);
        /// <summary>
        /// Reads response.Content as a string with the shared options.
        /// </summary>
        public T Deserialize<T>(RestResponse response) => JsonSerializer.Deserialize<T>(response.Content, _options);
        public string[] SupportedContentTypes => new[] { ContentType };
        public string ContentType { get; set; } = "application/json";
        public DataFormat DataFormat { get; }
        public ISerializer Serializer => this;
        public IDeserializer Deserializer => this;

        public string[] AcceptedContentTypes => new[]
        {
            "application/json", "text/json", "text/x-json", "text/javascript", "*+json"
        };

        /// <summary>
        /// Matches by exact string equality after lowercasing, so each list entry, including
        /// "*+json", is compared literally rather than as a pattern.
        /// </summary>
        public SupportsContentType SupportsContentType =>
            contentType => AcceptedContentTypes.Contains(contentType.Value.ToLower());
        /// <summary>
        /// The explicit implementation always reports JSON and ignores assignments, independently
        /// of the string ContentType property above.
        /// </summary>
        RestSharp.ContentType ISerializer.ContentType { get => RestSharp.ContentType.Json; set { } }

        private ByteArrayConverter ByteArrayConverter { get; set; }
    }
}
