/*
 * Reads past-booking change settings from XML with XmlSerializer and declares a typed model
 * holding the same four values.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Dates and Enabled stay as raw strings here; MelnoRiaPastBookingChangeSettingsModel holds
    /// them as DateTime and bool.
    /// </summary>
    [XmlRoot(ElementName = "MelnoRiaPastBookingChangeSettings", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class MelnoRiaPastBookingChangeSettings
    {
        [XmlElement(ElementName = "Enabled", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string Enabled { get; set; }
        /// <summary>
        /// The date text is not parsed here, so any format passes deserialization.
        /// </summary>
        [XmlElement(ElementName = "StartDate", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string StartDate { get; set; }
        [XmlElement(ElementName = "EndDate", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string EndDate { get; set; }
        [XmlElement(ElementName = "FareTypes", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public FareTypes FareTypes { get; set; }
    }

    [XmlRoot(ElementName = "FareTypes", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class FareTypes
    {
        /// <summary>
        /// Starts as an empty list, so a &lt;FareTypes&gt; element with no &lt;FareType&gt;
        /// children yields an empty list; a missing &lt;FareTypes&gt; element leaves FareTypes null
        /// on the parent.
        /// </summary>
        [XmlElement(ElementName = "FareType", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public List<string> FareType { get; set; } = new List<string>();
    }

    /// <summary>
    /// A new model has StartDate and EndDate at DateTime.MinValue and Enabled false until set, with
    /// FareTypes an empty list.
    /// </summary>
    public class MelnoRiaPastBookingChangeSettingsModel
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool Enabled { get; set; }
        public List<string> FareTypes { get; set; } = new List<string>();
    }
}
