/*
 * XML binding for boarding pass banner settings: mobile and web enable flags kept as raw strings,
 * plus separate domestic and international mobile banners, each with an image URL, a clickable
 * flag and a redirect URL. The two banner classes share one shape but are distinct types, each
 * tied to its own element name.
 */
using System.Xml.Serialization;

namespace Quabevik.MelnoRia.Services.Models
{
    [XmlRoot(ElementName = "MelnoRiaBoardingPassBanner", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class MelnoRiaBoardingPassBanner
    {
        /// <summary>
        /// MobileEnabled and WebEnabled are not parsed here; values like true or false stay text,
        /// and a missing element leaves null.
        /// </summary>
        [XmlElement(ElementName = "MobileEnabled", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string MobileEnabled { get; set; }

        [XmlElement(ElementName = "WebEnabled", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string WebEnabled { get; set; }

        [XmlElement(ElementName = "MobileDomesticBanner", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public MobileDomesticBanner MobileDomesticBanner { get; set; }

        [XmlElement(ElementName = "MobileInternationalBanner", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public MobileInternationalBanner MobileInternationalBanner { get; set; }
       
        [XmlAttribute(AttributeName = "xmlns")]
        public string Xmlns { get; set; }
    }

    /// <summary>
    /// XmlRoot here only applies when this type is serialized on its own; as a property of the
    /// banner root, the XmlElement name on that property decides the element name.
    /// </summary>
    [XmlRoot(ElementName = "MobileDomesticBanner", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class MobileDomesticBanner
    {
        [XmlElement(ElementName = "Url", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string Url { get; set; }

        /// <summary>
        /// Clickable is also raw text rather than a bool.
        /// </summary>
        [XmlElement(ElementName = "Clickable", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string Clickable { get; set; }

        [XmlElement(ElementName = "RedirectUrl", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string RedirectUrl { get; set; }
    }

    [XmlRoot(ElementName = "MobileInternationalBanner", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class MobileInternationalBanner
    {
        [XmlElement(ElementName = "Url", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string Url { get; set; }

        [XmlElement(ElementName = "Clickable", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string Clickable { get; set; }

        [XmlElement(ElementName = "RedirectUrl", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string RedirectUrl { get; set; }
    }

}
