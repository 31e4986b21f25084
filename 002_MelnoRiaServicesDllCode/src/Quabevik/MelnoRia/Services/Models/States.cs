namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// A state or province of a country.
    /// </summary>
    public class States
    {
        public string countryCode { get; set; }

        public string provinceStateCode { get; set; }

        public string name { get; set; }
    }
}
