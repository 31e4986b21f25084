/*
 * Deserializes an XML string into a type that must be a reference type.
 */
namespace Quabevik.MelnoRia.Services.Interfaces
{
    public interface IXmlSerializationService
    {
        TType DeserializeXml<TType>(string xmlString) where TType : class;
    }
}
