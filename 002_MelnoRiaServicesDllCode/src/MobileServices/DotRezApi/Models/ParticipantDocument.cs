/*
 * Identifies a participant's document by number, issuer code and document-type code, for JSON
 * transfer. All three strings are optional and unchecked. There is no Validate, so the participant
 * and update models that hold a document pass it through unvalidated.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    public class ParticipantDocument
    {
        public ParticipantDocument()
        {
        }

        public ParticipantDocument(string number = default(string), string issuedByCode = default(string), string documentTypeCode = default(string))
        {
            Number = number;
            IssuedByCode = issuedByCode;
            DocumentTypeCode = documentTypeCode;
        }

        [JsonProperty(PropertyName = "number")]
        public string Number { get; set; }

        [JsonProperty(PropertyName = "issuedByCode")]
        public string IssuedByCode { get; set; }

        [JsonProperty(PropertyName = "documentTypeCode")]
        public string DocumentTypeCode { get; set; }
    }
}
