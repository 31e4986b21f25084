/*
 * Carries infant data: name, ISO name, date of birth, gender and travel documents. Validate has no
 * required members. It validates the name, then the ISO name, then each non-null document, so an
 * instance with all members null passes and a null entry in Documents is ignored.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    public partial class BoardingPassInfantDetails
    {
        /// <summary>
        /// Initializes a new instance of the BoardingPassInfantDetails class.
        /// </summary>
        public BoardingPassInfantDetails() { }
    
        /// <summary>
        /// Initializes a new instance of the BoardingPassInfantDetails class.
        /// </summary>
        public BoardingPassInfantDetails(Name name = default(Name), Name isoName = default(Name), System.DateTime? dateOfBirth = default(System.DateTime?), string gender = default(string), System.Collections.Generic.IList<PassengerTravelDocument> documents = default(System.Collections.Generic.IList<PassengerTravelDocument>))
        {
            Name = name;
            // Name and IsoName share the Name type and are validated separately, each only when
            // set.
            IsoName = isoName;
            DateOfBirth = dateOfBirth;
            Gender = gender;
            Documents = documents;
        }
    
        [JsonProperty(PropertyName = "name")]
        public Name Name { get; set; }
        
        [JsonProperty(PropertyName = "isoName")]
        public Name IsoName { get; set; }
        
        /// <summary>
        /// Date of birth is nullable and is not checked against any range or against the documents.
        /// </summary>
        [JsonProperty(PropertyName = "dateOfBirth")]
        public System.DateTime? DateOfBirth { get; set; }
        
        [JsonProperty(PropertyName = "gender")]
        public string Gender { get; set; }
        
        /// <summary>
        /// Documents are validated in list order, and the first invalid one stops the check.
        /// </summary>
        [JsonProperty(PropertyName = "documents")]
        public System.Collections.Generic.IList<PassengerTravelDocument> Documents { get; set; }
        
        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            if (Name != null)
            {
                Name.Validate();
            }
            if (IsoName != null)
            {
                IsoName.Validate();
            }
            if (Documents != null)
            {
                foreach (var element in Documents)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
        }
    }
}
