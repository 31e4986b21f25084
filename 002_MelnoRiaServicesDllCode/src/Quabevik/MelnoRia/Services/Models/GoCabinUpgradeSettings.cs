using System.Collections.Generic;
using System.Xml.Serialization;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// The SSR codes that stand for a cabin upgrade.
    /// </summary>
    [XmlRoot(ElementName = "UpgradeSsrs", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class UpgradeSsrs
    {
        [XmlElement(ElementName = "SsrCode", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public List<string> SsrCode { get; set; }
    }

    /// <summary>
    /// The class of service a segment must offer for an upgrade.
    /// </summary>
    [XmlRoot(ElementName = "UpgradeClassOfServices", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class UpgradeClassOfServices
    {
        [XmlElement(ElementName = "ClassOfService", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string ClassOfService { get; set; }
    }

    /// <summary>
    /// Cabin upgrade settings of the airline (settings category Web\dotREZ\Extras\MelnoRiaCabinUpgradeSettings).
    /// </summary>
    [XmlRoot(ElementName = "MelnoRiaCabinUpgradeSettings", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class GoCabinUpgradeSettings
    {
        [XmlElement(ElementName = "UpgradeSsrs", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public UpgradeSsrs UpgradeSsrs { get; set; }

        [XmlElement(ElementName = "UpgradeClassOfServices", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public UpgradeClassOfServices UpgradeClassOfServices { get; set; }
    }
}
