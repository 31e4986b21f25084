/*
 * Describes a parameter by its name, its type given as a plain string, and a nested BindingInfo,
 * for Newtonsoft.Json transfer. No member is required and there is no Validate, so the nested
 * BindingInfo is not checked here.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    public class ParameterDescriptor
    {
        public ParameterDescriptor()
        {
        }

        public ParameterDescriptor(string name = default(string), string parameterType = default(string), BindingInfo bindingInfo = default(BindingInfo))
        {
            Name = name;
            ParameterType = parameterType;
            BindingInfo = bindingInfo;
        }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "parameterType")]
        public string ParameterType { get; set; }

        [JsonProperty(PropertyName = "bindingInfo")]
        public BindingInfo BindingInfo { get; set; }
    }
}
