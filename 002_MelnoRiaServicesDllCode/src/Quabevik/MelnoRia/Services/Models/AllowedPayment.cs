/*
 * Maps one AllowedPayment XML element and its Code and Name children, all in the same
 * data-contract namespace, so XmlSerializer can read it into a plain object.
 */
using System.Xml.Serialization;

namespace Quabevik.MelnoRia.Services.Models
{
    [XmlRoot(ElementName = "AllowedPayment", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class AllowedPayment
    {
        [XmlElement(ElementName = "Code", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string Code { get; set; }
        [XmlElement(ElementName = "Name", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string Name { get; set; }
    }
}
