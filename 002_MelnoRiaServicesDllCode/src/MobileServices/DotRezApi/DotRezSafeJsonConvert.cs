namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    using System;
    using Microsoft.Rest.Serialization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// Serialize and deserialize JSON objects
    /// </summary>
    public sealed class DotRezSafeJsonConvert
    {
        /// <summary>
        /// Singlton instance for DotRezSafeJsonConvert.
        /// </summary>
        private static readonly DotRezSafeJsonConvert instance = new DotRezSafeJsonConvert();

        //Explicit static constructor to tell C# compiler
        //not to mark type as beforefieldinit
        static DotRezSafeJsonConvert() { }

        /// <summary>
        /// Creates a new instance of <see cref="DotRezSafeJsonConvert"/>.
        /// </summary>
        private DotRezSafeJsonConvert() { }

        /// <summary>
        /// Get the singleton instance of this class.
        /// </summary>
        public static DotRezSafeJsonConvert Instance
        {
            // Always returns the same instance. The class holds no state, so sharing it across
            // threads involves no mutable data.
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Deserialize a JSON string, return <see cref="instance"/>.
        /// </summary>
        /// <param name="json">
        /// Raw JSON string value to deserialize.
        /// </param>
        /// <param name="settings">
        /// JSON serializter settings to use while deserializing. Will seek the <b>data</b>
        /// element JSON object.
        /// </param>
        public T DeserializeObject<T>(string json, JsonSerializerSettings settings)
        {
            // Throws if json is not a JSON object, for example a top-level array or malformed
            // text. A null argument also fails here.
            var item = JObject.Parse(json);
            // Only the payload under "data" is deserialized. Any sibling properties of the
            // envelope are dropped.
            if (item["data"] != null)
            {
                // The payload is re-serialized to text and parsed a second time with the caller's
                // settings. For example, {"data":{"code":"USD"}} is read as {"code":"USD"}.
                return SafeJsonConvert.DeserializeObject<T>(item["data"].ToString(), settings);
            }
            // A response without "data" yields null for reference types and zero or false for
            // value types, not an error.
            return default(T);

        }


        /// <summary>
        /// Deserialize a JSON string, return <see cref="instance"/>.
        /// </summary>
        /// <param name="json">
        /// Raw JSON string value to deserialize.
        /// </param>
        /// <param name="converters">
        /// Custom JSON convertors to use with the serializer settings. Will seek the <b>data</b>
        /// element JSON object.
        /// </param>
        public T DeserializeObject<T>(string json, params JsonConverter[] converters)
        {
            // Same envelope handling as the settings overload, using converters instead.
            var item = JObject.Parse(json);
            if (item["data"] != null)
            {
                // The converters apply only to the inner "data" payload.
                return SafeJsonConvert.DeserializeObject<T>(item["data"].ToString(), converters);
            }
            // A missing "data" element gives default(T) silently.
            return default(T);
        }

        /// <summary>
        /// Serialize the object using the specified settings, return <see cref="System.String"/>.
        /// </summary>
        /// <param name="obj">
        /// Raw POCO class to serialize.
        /// </param>
        /// <param name="settings">
        /// JSON serializter settings to use while deserializing.
        /// </param>
        public string SerializeObject(object obj, JsonSerializerSettings settings)
        {
            // Serialization adds no "data" wrapper. Output is the plain object.
            string json = SafeJsonConvert.SerializeObject(obj, settings);
            return json;
        }

        /// <summary>
        /// Serialize the object using the specified convertors, return
        /// <see cref="System.String"/>.
        /// </summary>
        /// <param name="obj">
        /// Raw POCO class to serialize.
        /// </param>
        /// <param name="converters">
        /// Custom JSON convertors to use while serializing.
        /// </param>
        public string SerializeObject(object obj, params JsonConverter[] converters)
        {
            // No envelope is added here either. The converters apply to the whole object.
            string json = SafeJsonConvert.SerializeObject(obj, converters);
            return json;
        }
    }
}
