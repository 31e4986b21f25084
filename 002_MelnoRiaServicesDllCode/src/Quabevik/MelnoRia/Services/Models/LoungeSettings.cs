/*
 * Gives the lounge settings two shapes. MelnoRiaLoungeSettings is read by XmlSerializer, keeps
 * every element as text and holds the sector codes in a nested LoungeSectors.
 * MelnoRiaLoungeSettingsModel is a typed form with a bool flag and lists. Each element's Namespace
 * must match the XML exactly, or the serializer skips that element and the property stays null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace Quabevik.MelnoRia.Services.Models
{
    [XmlRoot(ElementName = "Sectors", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class LoungeSectors
    {
        /// <summary>
        /// XmlElement on a list, with no XmlArray wrapper, turns each repeated &lt;Sector&gt; child
        /// of &lt;Sectors&gt; into one string entry.
        /// </summary>
        [XmlElement(ElementName = "Sector", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public List<string> Sector { get; set; }
    }

    [XmlRoot(ElementName = "MelnoRiaLoungeSettings", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class MelnoRiaLoungeSettings
    {
        /// <summary>
        /// Kept as raw text; nothing here turns it into a bool.
        /// </summary>
        [XmlElement(ElementName = "Enabled", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string Enabled { get; set; }
        [XmlElement(ElementName = "Name", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string Name { get; set; }
        [XmlElement(ElementName = "DomesticSsr", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string DomesticSsr { get; set; }
        [XmlElement(ElementName = "InternationalSsr", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string InternationalSsr { get; set; }
        [XmlElement(ElementName = "Sectors", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public LoungeSectors Sectors { get; set; }
        [XmlElement(ElementName = "FeeCode", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string FeeCode { get; set; }
    }

    /// <summary>
    /// Initializers make a new instance start with empty strings and empty lists rather than nulls.
    /// </summary>
    public class MelnoRiaLoungeSettingsModel
    {
        public bool Enabled { get; set; }
        public string Name { get; set; } = string.Empty;
        public string DomesticSsrCode { get; set; } = string.Empty;
        public string InternationalSsrCode { get; set; } = string.Empty;
        public List<string> SourceSectorCodes { get; set; } = new List<string>();
        public List<string> FeeCodeList { get; set; } = new List<string>();
    }
}
