namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Seat details for a boarding pass.
    /// </summary>
    public partial class BoardingPassSeatDetails
    {
        /// <summary>
        /// Initializes a new instance of the BoardingPassSeatDetails class.
        /// </summary>
        public BoardingPassSeatDetails()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the BoardingPassSeatDetails class.
        /// </summary>
        public BoardingPassSeatDetails(string column = default(string), int? row = default(int?), string designator = default(string))
        {
            // Column and Designator are strings while Row is a nullable int, so a row that is
            // missing is sent as null, not as 0.
            Column = column;
            Row = row;
            Designator = designator;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the seat's column number.
        /// </summary>
        [JsonProperty(PropertyName = "column")]
        public string Column { get; set; }

        /// <summary>
        /// Gets or sets the seat's row number.
        /// </summary>
        [JsonProperty(PropertyName = "row")]
        public int? Row { get; set; }

        /// <summary>
        /// Gets or sets the seat number.
        /// </summary>
        [JsonProperty(PropertyName = "designator")]
        public string Designator { get; set; }

    }
}
