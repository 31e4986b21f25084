/*
 * Holds boarding order data: a numeric sequence, a numeric zone and an external zone string, all
 * nullable. There is no Validate method, and BoardingPassLeg's Validate does not touch its
 * Boarding member, so any combination of values, including all null, is accepted.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    public partial class BoardingPassBoardingDetails
    {
        /// <summary>
        /// Initializes a new instance of the BoardingPassBoardingDetails class.
        /// </summary>
        public BoardingPassBoardingDetails() { }
    
        /// <summary>
        /// Initializes a new instance of the BoardingPassBoardingDetails class.
        /// </summary>
        public BoardingPassBoardingDetails(int? boardingSequence = default(int?), int? boardingZone = default(int?), string externalBoardingZone = default(string))
        {
            BoardingSequence = boardingSequence;
            BoardingZone = boardingZone;
            ExternalBoardingZone = externalBoardingZone;
        }
    
        [JsonProperty(PropertyName = "boardingSequence")]
        public int? BoardingSequence { get; set; }
        
        [JsonProperty(PropertyName = "boardingZone")]
        public int? BoardingZone { get; set; }
        
        /// <summary>
        /// Kept as text, separate from the numeric BoardingZone, and nothing here keeps the two in
        /// step.
        /// </summary>
        [JsonProperty(PropertyName = "externalBoardingZone")]
        public string ExternalBoardingZone { get; set; }
    }
}
