/*
 * Holds the credit file settings as read by XmlSerializer and as a typed model with a bool flag
 * and an organization code list. Its elements use a different data-contract namespace from the
 * other settings XML classes in this namespace, so XML carrying the other namespace is not read
 * into them.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Quabevik.MelnoRia.Services.Models
{
    [XmlRoot(ElementName = "MelnoRiaCreditFileSettings", Namespace = "http://schemas.datacontract.org/2004/07/EvdeTra.Client.Contract.DataContract.Setting")]
    public class MelnoRiaCreditFileSettings
    {
        /// <summary>
        /// Enabled is the raw element text; it becomes a bool only in
        /// MelnoRiaCreditFileSettingsModel.
        /// </summary>
        [XmlElement(ElementName = "Enabled", Namespace = "http://schemas.datacontract.org/2004/07/EvdeTra.Client.Contract.DataContract.Setting")]
        public string Enabled { get; set; }
        [XmlElement(ElementName = "OrganizationCodes", Namespace = "http://schemas.datacontract.org/2004/07/EvdeTra.Client.Contract.DataContract.Setting")]
        public OrganizationCodes OrganizationCodes { get; set; }
    }

    [XmlRoot(ElementName = "OrganizationCodes", Namespace = "http://schemas.datacontract.org/2004/07/EvdeTra.Client.Contract.DataContract.Setting")]
    public class OrganizationCodes
    {
        /// <summary>
        /// Each &lt;OrganizationCode&gt; child becomes one list entry.
        /// </summary>
        [XmlElement(ElementName = "OrganizationCode", Namespace = "http://schemas.datacontract.org/2004/07/EvdeTra.Client.Contract.DataContract.Setting")]
        public List<string> OrganizationCode { get; set; }
    }

    public class MelnoRiaCreditFileSettingsModel
    {
        public bool Enabled { get; set; }
        /// <summary>
        /// Starts empty, so a new model never holds a null list.
        /// </summary>
        public List<string> OrganizationCodes { get; set; } = new List<string>();        
    }
}
