/*
 * Describes a person's travel document to be sent in a request; its dates are plain strings whose
 * format the caller sets, and the holder's name reuses the Name type.
 */
namespace Quabevik.MelnoRia.Services
{
    public class GoDocumentRequest
    {
        public bool Default { get; set; }
        public string personTravelDocumentKey { get; set; }
        public string documentTypeCode { get; set; }
        public string birthCountry { get; set; }
        public string issuedByCode { get; set; }
        public Name name { get; set; }
        public string nationality { get; set; }
        public string expirationDate { get; set; }
        public string number { get; set; }
        public string issuedDate { get; set; }
    }
}
