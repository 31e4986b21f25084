namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// A travel document type the member profile offers.
    /// </summary>
    public class GoDocumentType
    {
        public string documentTypeCode { get; set; }

        public string name { get; set; }
    }
}
