/*
 * Extends the reservation API's travel document with gender, passenger number and birth date, and
 * adds short-named aliases. Key, DocTypeCode and DocNumber read and write the inherited
 * PassengerTravelDocumentKey, DocumentTypeCode and Number directly. They are left out of JSON, so
 * each value is serialized once under its base name.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A passenger's travel document; the app's short names stand for the reservation system's.
    /// </summary>
    public class PassengerTravelDocument : DotRezApi.Models.PassengerTravelDocument
    {
        public Gender? Gender { get; set; }

        public string PassengerNumber { get; set; }

        public System.DateTime? DateOfBirth { get; set; }

        [JsonIgnore]
        public string Key
        {
            get => PassengerTravelDocumentKey;
            set => PassengerTravelDocumentKey = value;
        }

        [JsonIgnore]
        public string DocTypeCode
        {
            get => DocumentTypeCode;
            set => DocumentTypeCode = value;
        }

        [JsonIgnore]
        public string DocNumber
        {
            get => Number;
            set => Number = value;
        }
    }
}
