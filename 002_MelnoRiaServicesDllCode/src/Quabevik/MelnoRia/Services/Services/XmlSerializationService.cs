/*
 * Turns an XML string into an object of the requested class type with XmlSerializer, reading
 * through an XmlReader with DTDs prohibited and no resolver.
 */
using Quabevik.MelnoRia.Services.Helpers;
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Quabevik.MelnoRia.Services.Services
{
    public class XmlSerializationService : Interfaces.IXmlSerializationService
    {
        public TType DeserializeXml<TType>(string xmlString) where TType : class
        {
            using (TextReader textReader = new StringReader(xmlString))
            using (XmlReader xmlReader = XmlReader.Create(textReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(TType));
                // Parse or mapping failures are reported and turned into null instead of thrown; a
                // null xmlString throws earlier, from StringReader.
                try
                {
                    return (TType)xmlSerializer.Deserialize(xmlReader);
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);

                    return default(TType);
                 }
            }
        }
    }
}
