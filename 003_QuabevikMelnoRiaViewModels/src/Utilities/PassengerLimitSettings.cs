/*
 * Maps the passenger-limit settings XML onto plain objects for XmlSerializer. The root
 * PassengerSettings element holds the overall, infant-in-lap and default counts plus a list of
 * per-type maximums. Every element, the root and its children alike, must carry the same settings
 * namespace; an element in another namespace is ignored.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Quabevik.MelnoRia.ViewModels.Utilities
{
    /// <summary>
    /// The passenger settings the reservation system keeps as XML: how many passengers a booking
    /// may hold, in all, as infants in lap and per passenger type.
    /// </summary>
    [XmlRoot(ElementName = "PassengerSettings", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class PassengerLimitSettings
    {
        /// <summary>
        /// An int element missing from the XML leaves its property at 0.
        /// </summary>
        [XmlElement(ElementName = "DefaultMaxPassengerCount", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public int DefaultMaxPassengerCount { get; set; }
        [XmlElement(ElementName = "MaxPassengerCount", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public int MaxPassengerCount { get; set; }
        [XmlElement(ElementName = "MaxInfantInLapCount", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public int MaxInfantInLapCount { get; set; }
        [XmlElement(ElementName = "PassengerCountPerTypeList", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public PassengerCountPerTypeList PassengerCountPerTypeList { get; set; }
    }

    /// <summary>
    /// The list property carries XmlElement rather than XmlArray, so each PassengerCountPerType
    /// element sits directly inside PassengerCountPerTypeList, one element per entry.
    /// </summary>
    public class PassengerCountPerTypeList
    {
        [XmlElement(ElementName = "PassengerCountPerType", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public List<PassengerCountPerType> PassengerCountPerType { get; set; }
    }

    public class PassengerCountPerType
    {
        [XmlElement(ElementName = "Type", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string Type { get; set; }
        [XmlElement(ElementName = "MaxCount", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public int MaxCount { get; set; }
    }
}
