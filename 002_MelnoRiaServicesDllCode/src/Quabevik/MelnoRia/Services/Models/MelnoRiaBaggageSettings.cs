/*
 * XML binding for baggage settings: the root holds two lists of SSR codes, one under Ssrs and one
 * under InternationalSsrs, plus an Enabled value. Each SsrCode child element becomes one string in
 * its list, and every element must be in the settings datacontract namespace to bind.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Quabevik.MelnoRia.Services.Models
{
    [XmlRoot(ElementName = "MelnoRiaBaggageSettings", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class MelnoRiaBaggageSettings
    {
        [XmlElement(ElementName = "Ssrs", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public Ssrs Ssrs { get; set; }

        [XmlElement(ElementName = "InternationalSsrs", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public InternationalSsrs InternationalSsrs { get; set; }

        /// <summary>
        /// Enabled stays raw text, so callers must parse it; a missing element leaves it null.
        /// </summary>
        [XmlElement(ElementName = "Enabled", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string Enabled { get; set; }
    }

    [XmlRoot(ElementName = "InternationalSsrs", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class InternationalSsrs
    {
        [XmlElement(ElementName = "SsrCode", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public List<string> SsrCode { get; set; }
    }

    [XmlRoot(ElementName = "Ssrs", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class Ssrs
    {
        [XmlElement(ElementName = "SsrCode", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public List<string> SsrCode { get; set; }
    }


}
