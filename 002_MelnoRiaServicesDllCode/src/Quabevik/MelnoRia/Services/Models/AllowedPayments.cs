/*
 * Wraps the AllowedPayments XML root; each repeated AllowedPayment child, with no extra wrapper
 * element, is collected into Items.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Quabevik.MelnoRia.Services.Models
{
    [XmlRoot(ElementName = "AllowedPayments", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class AllowedPayments
    {
        [XmlElement(ElementName = "AllowedPayment", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public List<AllowedPayment> Items { get; set; }
    }
}
