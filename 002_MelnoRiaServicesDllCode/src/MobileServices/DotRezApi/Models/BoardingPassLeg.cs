/*
 * Describes one leg on a boarding pass: seat and boarding details, the designator, lift status,
 * operated-by text, a government approval flag, a code share indicator, a Bppr string, a
 * transportation identifier, and lists of bags and Ssrs entries. Validate has no required members.
 * It runs Validate on the designator, the identifier, each non-null bag and each non-null Ssrs
 * entry, in that order. Seat and Boarding are not passed to any Validate call, so their contents
 * are never checked from here.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    public partial class BoardingPassLeg
    {
        /// <summary>
        /// Initializes a new instance of the BoardingPassLeg class.
        /// </summary>
        public BoardingPassLeg() { }
    
        /// <summary>
        /// Initializes a new instance of the BoardingPassLeg class.
        /// </summary>
        public BoardingPassLeg(BoardingPassSeatDetails seat = default(BoardingPassSeatDetails), BoardingPassBoardingDetails boarding = default(BoardingPassBoardingDetails), TransportationDesignator designator = default(TransportationDesignator), string liftStatus = default(string), string operatedByText = default(string), bool? subjectToGovernmentApproval = default(bool?), string codeShareIndicator = default(string), string bppr = default(string), BoardingPassTransportationIdentifier identifier = default(BoardingPassTransportationIdentifier), System.Collections.Generic.IList<OperationBag> bags = default(System.Collections.Generic.IList<OperationBag>), System.Collections.Generic.IList<SsrGlance> ssrs = default(System.Collections.Generic.IList<SsrGlance>))
        {
            // All eleven parameters are optional, so a leg can be built with only the members a
            // caller has.
            Seat = seat;
            Boarding = boarding;
            Designator = designator;
            LiftStatus = liftStatus;
            OperatedByText = operatedByText;
            SubjectToGovernmentApproval = subjectToGovernmentApproval;
            CodeShareIndicator = codeShareIndicator;
            Bppr = bppr;
            Identifier = identifier;
            Bags = bags;
            Ssrs = ssrs;
        }
    
        [JsonProperty(PropertyName = "seat")]
        public BoardingPassSeatDetails Seat { get; set; }
        
        [JsonProperty(PropertyName = "boarding")]
        public BoardingPassBoardingDetails Boarding { get; set; }
        
        [JsonProperty(PropertyName = "designator")]
        public TransportationDesignator Designator { get; set; }
        
        /// <summary>
        /// LiftStatus, OperatedByText, CodeShareIndicator and Bppr are free strings with no length
        /// or format checks in Validate.
        /// </summary>
        [JsonProperty(PropertyName = "liftStatus")]
        public string LiftStatus { get; set; }
        
        [JsonProperty(PropertyName = "operatedByText")]
        public string OperatedByText { get; set; }
        
        /// <summary>
        /// Nullable flag: null means no value was supplied, and Validate does not read it.
        /// </summary>
        [JsonProperty(PropertyName = "subjectToGovernmentApproval")]
        public bool? SubjectToGovernmentApproval { get; set; }
        
        [JsonProperty(PropertyName = "codeShareIndicator")]
        public string CodeShareIndicator { get; set; }
        
        [JsonProperty(PropertyName = "bppr")]
        public string Bppr { get; set; }
        
        [JsonProperty(PropertyName = "identifier")]
        public BoardingPassTransportationIdentifier Identifier { get; set; }
        
        [JsonProperty(PropertyName = "bags")]
        public System.Collections.Generic.IList<OperationBag> Bags { get; set; }
        
        [JsonProperty(PropertyName = "ssrs")]
        public System.Collections.Generic.IList<SsrGlance> Ssrs { get; set; }
        
        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Designator and Identifier are checked first and the bag and Ssrs lists follow, so a
            // bad designator is reported before any bag problem.
            if (Designator != null)
            {
                Designator.Validate();
            }
            if (Identifier != null)
            {
                Identifier.Validate();
            }
            if (Bags != null)
            {
                foreach (var element in Bags)
                {
                    // Null bags are skipped, and an empty or null Bags list adds no checks.
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            if (Ssrs != null)
            {
                // Ssrs uses its own loop variable and the same skip-null rule as Bags.
                foreach (var element1 in Ssrs)
                {
                    if (element1 != null)
                    {
                        element1.Validate();
                    }
                }
            }
        }
    }
}
