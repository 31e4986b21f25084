namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class BookingPaymentTransfer
    {
        /// <summary>
        /// Initializes a new instance of the BookingPaymentTransfer class.
        /// </summary>
        public BookingPaymentTransfer()
        {
            InitializePoco();
        }

        /// <summary>
        /// Initializes a new instance of the BookingPaymentTransfer class.
        /// </summary>
        public BookingPaymentTransfer(long? bookingPaymentId = default(long?), double? transferAmount = default(double?))
        {
            // Both fields may be null when built through this constructor.
            BookingPaymentId = bookingPaymentId;
            TransferAmount = transferAmount;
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

        [JsonProperty(PropertyName = "bookingPaymentId")]
        public long? BookingPaymentId { get; set; }

        /// <summary>
        /// The amount is a double with no range check, so negative or null transfers are not
        /// rejected here.
        /// </summary>
        [JsonProperty(PropertyName = "transferAmount")]
        public double? TransferAmount { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // The comparison is lifted over a nullable long, so a null id compares false and
            // passes; only a present negative id throws, while 0 is accepted as the inclusive
            // minimum.
            if (BookingPaymentId < 0)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.InclusiveMinimum, "BookingPaymentId", 0);
            }
        }
    }
}
