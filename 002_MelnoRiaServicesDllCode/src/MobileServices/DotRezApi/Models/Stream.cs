namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using System.Net.Http;

    /// <summary>
    /// Provides a generic view of a sequence of bytes.
    /// </summary>
    public class Stream
    {
        /// <summary>
        /// Initializes a new instance of the Stream class.
        /// </summary>
        public Stream()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Stream class.
        /// </summary>
        public Stream(bool? canRead = default(bool?), bool? canSeek = default(bool?), bool? canTimeout = default(bool?), bool? canWrite = default(bool?), long? length = default(long?), long? position = default(long?), int? readTimeout = default(int?), int? writeTimeout = default(int?))
        {
            // The constructor is the only code shown that sets the private setters.
            CanRead = canRead;
            CanSeek = canSeek;
            CanTimeout = canTimeout;
            CanWrite = canWrite;
            Length = length;
            Position = position;
            ReadTimeout = readTimeout;
            WriteTimeout = writeTimeout;
        }

        /// <summary>
        /// Gets or sets a value that indicates whether the current stream
        /// supports reading.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "canRead")]
        public bool? CanRead
        {
            // Newtonsoft.Json uses a non-public setter when the property carries JsonProperty, so
            // deserialized values still fill these capability flags.
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets a value that indicates whether the current stream
        /// supports seeking.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "canSeek")]
        public bool? CanSeek
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets a value that determines whether the current stream can
        /// time out.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "canTimeout")]
        public bool? CanTimeout
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets a value that indicates whether the current stream
        /// supports writing.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "canWrite")]
        public bool? CanWrite
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets length of current stream in bytes
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "length")]
        public long? Length
        {
            // Length can be set only by the constructor or by deserialization. Position keeps a
            // public setter.
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets position in current stream.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "position")]
        public long? Position { get; set; }

        /// <summary>
        /// Gets or sets a value, in miliseconds, that determines how long the
        /// stream will attempt to read before timing out.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "readTimeout")]
        public int? ReadTimeout { get; set; }

        /// <summary>
        /// Gets or sets a value, in miliseconds, that determines how long the
        /// stream will attempt to write before timing out.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "writeTimeout")]
        public int? WriteTimeout { get; set; }
    }
}
