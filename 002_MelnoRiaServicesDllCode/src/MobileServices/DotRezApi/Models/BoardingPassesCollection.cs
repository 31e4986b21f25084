/*
 * Groups boarding passes under a record locator, with a currency code and a contact phone number.
 * There is no Validate method here, so the passes in BoardingPasses are checked only if a caller
 * runs BoardingPass.Validate on each of them.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    public partial class BoardingPassesCollection
    {
        /// <summary>
        /// Initializes a new instance of the BoardingPassesCollection class.
        /// </summary>
        public BoardingPassesCollection() { }
    
        /// <summary>
        /// Initializes a new instance of the BoardingPassesCollection class.
        /// </summary>
        public BoardingPassesCollection(string recordLocator = default(string), string currencyCode = default(string), string contactPhoneNumber = default(string), System.Collections.Generic.IList<BoardingPass> boardingPasses = default(System.Collections.Generic.IList<BoardingPass>))
        {
            RecordLocator = recordLocator;
            CurrencyCode = currencyCode;
            ContactPhoneNumber = contactPhoneNumber;
            // BoardingPasses is stored as given and may be null or empty; no member is required.
            BoardingPasses = boardingPasses;
        }
    
        [JsonProperty(PropertyName = "recordLocator")]
        public string RecordLocator { get; set; }
        
        /// <summary>
        /// CurrencyCode here has no length limit, unlike the three-character cap in
        /// AvailabilitySimpleRequest.
        /// </summary>
        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }
        
        [JsonProperty(PropertyName = "contactPhoneNumber")]
        public string ContactPhoneNumber { get; set; }
        
        [JsonProperty(PropertyName = "boardingPasses")]
        public System.Collections.Generic.IList<BoardingPass> BoardingPasses { get; set; }
    }
}
