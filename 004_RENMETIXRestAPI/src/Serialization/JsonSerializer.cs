/*
 * Bridges RestSharp's serializer and deserializer interfaces to Newtonsoft.Json, using one
 * serializer configured in the constructor. It ignores JSON members with no matching property,
 * omits null properties when writing, and converts enums to and from their names. Serialize writes
 * indented JSON. Deserialize returns default(T) for an unsuccessful response instead of parsing
 * its body.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using RestSharp;
using RestSharp.Deserializers;
using RestSharp.Serializers;
using System.IO;

namespace RENMETIX.RestAPI.Serialization
{
    public class JsonSerializer : ISerializer, IDeserializer
    {

        #region Private Fields

        private readonly Newtonsoft.Json.JsonSerializer serializer;

        #endregion

        #region Constructors

        public JsonSerializer()
        {
            ContentType = "application/json";
            serializer = new Newtonsoft.Json.JsonSerializer()
            {
                MissingMemberHandling   = MissingMemberHandling.Ignore,
                NullValueHandling       = NullValueHandling.Ignore
            };
            serializer.Converters.Add(new StringEnumConverter());
        }

        #endregion

        #region Properties

        /// <summary>
        /// DateFormat, RootElement and Namespace are only stored to meet the interfaces; the
        /// methods here never read them.
        /// </summary>
        public string DateFormat { get; set; }
        public string RootElement { get; set; }
        public string Namespace { get; set; }
        public string ContentType { get; set; }

        #endregion

        #region Public Methods

        public T Deserialize<T>(IRestResponse response)
        {
            using (StringReader stringReader = new StringReader(response.Content))
            using (JsonTextReader jsonReader = new JsonTextReader(stringReader))
            {
                if (!response.IsSuccessful)
                {
                    // A failed response yields null for reference types and zero or false for
                    // value types; for example, default(bool) is false.
                    return default(T);
                }
                return serializer.Deserialize<T>(jsonReader);
            }
        }

        public string Serialize(object obj)
        {
            using (StringWriter stringWriter = new StringWriter())
            using (JsonTextWriter jsonWriter = new JsonTextWriter(stringWriter))
            {
                jsonWriter.Formatting = Formatting.Indented;
                jsonWriter.QuoteChar = '"';
                serializer.Serialize(jsonWriter, obj);
                return stringWriter.ToString();
            }
        }

        #endregion

    }
}
