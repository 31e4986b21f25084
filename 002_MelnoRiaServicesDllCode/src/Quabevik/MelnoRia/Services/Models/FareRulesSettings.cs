/*
 * Defines the XML shape of the fare info settings for XmlSerializer: a MelnoRiaFareInfoSetting
 * root holds FareGroups, and each FareGroup holds lists of fare classes, fare tags, product
 * classes to ignore and role codes. Each list wrapper exposes its repeated child elements as
 * strings in Items. FareRulesData is a separate flat pair of flight number and rule text.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Quabevik.MelnoRia.Services.Models
{
    public class FareRulesData
    {
        public string FlightNumber { get; set; }
        public string FareRuleText { get; set; }
    }

    /// <summary>
    /// The root and every element below it must be in this datacontract settings namespace;
    /// XmlSerializer ignores elements in any other namespace, leaving the matching property null.
    /// </summary>
    [XmlRoot(ElementName = "MelnoRiaFareInfoSetting", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class FareRulesSettings
    {
        [XmlElement(ElementName = "FareGroups", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public FareGroups FareGroups { get; set; }
    }

    public class FareGroups
    {
        /// <summary>
        /// XmlElement on a list makes FareGroup elements repeat directly under FareGroups with no
        /// extra wrapper; e.g. two FareGroup children give Items two entries, and none leaves Items
        /// null or empty.
        /// </summary>
        [XmlElement(ElementName = "FareGroup", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public List<FareGroup> Items { get; set; }
    }

    public class FareGroup
    {
        [XmlElement(ElementName = "FareClasses", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public FareClasses FareClasses { get; set; }

        [XmlElement(ElementName = "FareTags", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public FareTags FareTags { get; set; }

        [XmlElement(ElementName = "ProductClassesToIgnore", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public ProductClassesToIgnore ProductClassesToIgnore { get; set; }

        [XmlElement(ElementName = "RoleCodes", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public RoleCodes RoleCodes { get; set; }


    }

    public class FareClasses
    {
        /// <summary>
        /// The text of each FareClass element becomes one string in Items, in document order.
        /// </summary>
        [XmlElement(ElementName = "FareClass", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public List<string> Items { get; set; }
    }

    public class FareTags
    {
        [XmlElement(ElementName = "FareTag", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public List<string> Items { get; set; }
    }

    public class ProductClassesToIgnore
    {
        [XmlElement(ElementName = "ProductClass", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public List<string> Items { get; set; }
    }

    public class RoleCodes
    {
        [XmlElement(ElementName = "RoleCode", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public List<string> Items { get; set; }
    }
}
