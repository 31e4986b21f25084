/*
 * Declares the store URL settings twice: an XML shape where FestivalEffects is text, and a JSON
 * shape, used by GoResourcesSettingsModel, where FestivalEffects is a bool.
 */
using System.Xml.Serialization;
using Xamarin.Forms;
using Newtonsoft.Json;

namespace Quabevik.MelnoRia.Services.Models
{
    [XmlRoot(ElementName = "MelnoRiaStoreURLSettings", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class MelnoRiaStoreURLSettings
    {
        [XmlElement(ElementName = "Android", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string Android { get; set; }
        [XmlElement(ElementName = "iOS", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string IOS { get; set; }
        [XmlElement(ElementName = "FestivalEffects", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string FestivalEffects { get; set; }

        /// <summary>
        /// Unlike its siblings, it has no XmlElement attribute, so XmlSerializer maps it by its
        /// property name rather than through a declared element name and namespace.
        /// </summary>
        public bool FEffectStatus { get; set; }
    }

    public class MelnoRiaStoreURLSettingsModel
    {
        [JsonProperty("Android")]
       public string Android { get; set; }
        [JsonProperty("iOS")]
        public string IOS { get; set; }
        [JsonProperty("FestivalEffects")]
        public bool FestivalEffects { get; set; }
    }
}
