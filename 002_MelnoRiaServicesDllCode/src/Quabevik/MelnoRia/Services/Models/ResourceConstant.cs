using System.Collections.Generic;
using System.Xml.Serialization;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Texts the airline publishes in its resource settings, by key.
    /// </summary>
    [XmlRoot("ResourceConstant")]
    public class ResourceConstant
    {
        [XmlElement("Parameter")]
        public List<LanguageParameter> Parameters { get; set; } = new List<LanguageParameter>();
    }

    /// <summary>
    /// One text of the resource settings.
    /// </summary>
    public class LanguageParameter
    {
        [XmlElement("Key")]
        public string Key { get; set; }

        [XmlElement("Value")]
        public string Value { get; set; }
    }
}
