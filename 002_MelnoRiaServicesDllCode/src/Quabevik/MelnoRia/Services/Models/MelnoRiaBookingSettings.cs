using System.Xml.Serialization;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// The root element holds a single MelnoRiaBookingSetting element in the settings namespace.
    /// </summary>
    [XmlRoot(ElementName = "MelnoRiaBookingSettings", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class MelnoRiaBookingSettings
    {
        [XmlElement(ElementName = "MelnoRiaBookingSetting", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public MelnoRiaBookingSetting MelnoRiaBookingSetting { get; set; }
    }
}
