/*
 * Reads the international check-in sectors from XML. The root element holds an
 * <InternationalSectors> wrapper whose repeated <Sector> children become the strings of
 * InternationalSectors.Sector. If the wrapper is absent, the InternationalSectors property stays
 * null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Quabevik.MelnoRia.Services.Models
{

    [XmlRoot(ElementName = "InternationalSectors", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class InternationalSectors
    {
        /// <summary>
        /// No initializer, so it is null on a fresh instance.
        /// </summary>
        [XmlElement(ElementName = "Sector", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public List<string> Sector { get; set; }
    }

    [XmlRoot(ElementName = "MelnoRiaInternationalCheckinSettings", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class MelnoRiaInternationalCheckinSettings
    {
        [XmlElement(ElementName = "InternationalSectors", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public InternationalSectors InternationalSectors { get; set; }
    }


}
