namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// A country's international dialling code, as listed in the ISD code picker.
    /// </summary>
    public class ISDCode
    {
        public string name { get; set; }

        public string code { get; set; }

        public string dial_code { get; set; }

        public string flagImage { get; set; }

        /// <summary>
        /// First letter of the name, by which the picker groups the list.
        /// </summary>
        public string NameSort => string.IsNullOrEmpty(name) ? string.Empty : name.Substring(0, 1).ToUpperInvariant();
    }
}
