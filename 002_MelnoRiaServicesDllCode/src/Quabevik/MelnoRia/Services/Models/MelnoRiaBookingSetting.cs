/*
 * Describes the booking settings XML read by XmlSerializer: a group code, a role code, and change
 * and cancel time restrictions. Each restriction is split into domestic and international limits
 * given as hour and minute text. ChangeTimeRestriction and CancelTimeRestriction reuse the same
 * Domestic and International classes, so a change to either class alters both restrictions. Every
 * element carries the same data-contract namespace, which must match the incoming XML for its
 * value to be read.
 */
using System.Xml.Serialization;

namespace Quabevik.MelnoRia.Services.Models
{
    [XmlRoot(ElementName = "MelnoRiaBookingSetting", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class MelnoRiaBookingSetting
    {
        [XmlElement(ElementName = "GroupCode", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string GroupCode { get; set; }
        /// <summary>
        /// The property is named RoleCodes but typed RoleCode, whose own RoleCodes property holds
        /// the text of a single &lt;RoleCode&gt; child as one string, not a list.
        /// </summary>
        [XmlElement(ElementName = "RoleCodes", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public RoleCode RoleCodes { get; set; }
        [XmlElement(ElementName = "ChangeTimeRestriction", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public ChangeTimeRestriction ChangeTimeRestriction { get; set; }
        [XmlElement(ElementName = "CancelTimeRestriction", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public CancelTimeRestriction CancelTimeRestriction { get; set; }
    }

    [XmlRoot(ElementName = "RoleCodes", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class RoleCode
    {
        [XmlElement(ElementName = "RoleCode", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string RoleCodes { get; set; }
    }

    /// <summary>
    /// Hour and Minute stay strings with no numeric check, and an absent element leaves the
    /// property null. The XmlRoot here matters only when this class is itself the document root;
    /// nested inside a restriction, the parent's XmlElement name is used.
    /// </summary>
    [XmlRoot(ElementName = "Domestic", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class Domestic
    {
        [XmlElement(ElementName = "Hour", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string Hour { get; set; }
        [XmlElement(ElementName = "Minute", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string Minute { get; set; }
    }

    /// <summary>
    /// Identical in shape to Domestic, with its own root element name.
    /// </summary>
    [XmlRoot(ElementName = "International", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class International
    {
        [XmlElement(ElementName = "Hour", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string Hour { get; set; }
        [XmlElement(ElementName = "Minute", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string Minute { get; set; }
    }

    [XmlRoot(ElementName = "ChangeTimeRestriction", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class ChangeTimeRestriction
    {
        [XmlElement(ElementName = "Domestic", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public Domestic Domestic { get; set; }
        [XmlElement(ElementName = "International", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public International International { get; set; }
    }
    /// <summary>
    /// Same layout as ChangeTimeRestriction, read from a &lt;CancelTimeRestriction&gt; element.
    /// </summary>
    [XmlRoot(ElementName = "CancelTimeRestriction", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class CancelTimeRestriction
    {
        [XmlElement(ElementName = "Domestic", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public Domestic Domestic { get; set; }
        [XmlElement(ElementName = "International", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public International International { get; set; }
    }
}
