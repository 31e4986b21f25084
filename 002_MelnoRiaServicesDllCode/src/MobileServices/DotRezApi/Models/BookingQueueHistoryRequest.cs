namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class BookingQueueHistoryRequest
    {
        /// <summary>
        /// Initializes a new instance of the BookingQueueHistoryRequest class.
        /// </summary>
        public BookingQueueHistoryRequest()
        {
            InitializePoco();
        }

        /// <summary>
        /// Initializes a new instance of the BookingQueueHistoryRequest class.
        /// </summary>
        public BookingQueueHistoryRequest(string password = default(string), long? lastPageIndex = default(long?), int? pageSize = default(int?), bool? fromArchive = default(bool?))
        {
            Password = password;
            LastPageIndex = lastPageIndex;
            PageSize = pageSize;
            FromArchive = fromArchive;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Initializes the POCO.
        /// </summary>
        partial void InitializePoco();

        /// <summary>
        /// Password is sent as a plain string, with no length check in Validate.
        /// </summary>
        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        [JsonProperty(PropertyName = "lastPageIndex")]
        public long? LastPageIndex { get; set; }

        [JsonProperty(PropertyName = "pageSize")]
        public int? PageSize { get; set; }

        [JsonProperty(PropertyName = "fromArchive")]
        public bool? FromArchive { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // The comparisons are lifted over nullable values, so a null LastPageIndex or PageSize
            // passes every check; only present values are range-checked.
            if (LastPageIndex < 1)
            {
                // Page indexes start at 1, so 0 throws InclusiveMinimum.
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.InclusiveMinimum, "LastPageIndex", 1);
            }
            // PageSize must lie between 10 and 5000 inclusive, for example 10 and 5000 pass while
            // 9 and 5001 throw.
            if (PageSize > 5000)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.InclusiveMaximum, "PageSize", 5000);
            }
            if (PageSize < 10)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.InclusiveMinimum, "PageSize", 10);
            }
        }
    }
}
