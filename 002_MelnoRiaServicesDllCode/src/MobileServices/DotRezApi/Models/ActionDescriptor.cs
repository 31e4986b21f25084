using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// An descriptor for an action.
    /// </summary>
    public class ActionDescriptor
    {
        /// <summary>
        /// Initializes a new instance of the ActionDescriptor class.
        /// </summary>
        public ActionDescriptor()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ActionDescriptor class.
        /// </summary>
        public ActionDescriptor(string id = default(string), ActionDescriptorRouteValues routeValues = default(ActionDescriptorRouteValues), AttributeRouteInfo attributeRouteInfo = default(AttributeRouteInfo), IList<object> actionConstraints = default(IList<object>), IList<ParameterDescriptor> parameters = default(IList<ParameterDescriptor>), IList<ParameterDescriptor> boundProperties = default(IList<ParameterDescriptor>), IList<FilterDescriptor> filterDescriptors = default(IList<FilterDescriptor>), string displayName = default(string), ActionDescriptorProperties properties = default(ActionDescriptorProperties))
        {
            // Id has a private setter, so after construction only this constructor or
            // deserialization can set it.
            Id = id;
            RouteValues = routeValues;
            AttributeRouteInfo = attributeRouteInfo;
            // ActionConstraints holds untyped objects, whose shape is decided by the serializer at
            // runtime.
            ActionConstraints = actionConstraints;
            Parameters = parameters;
            BoundProperties = boundProperties;
            FilterDescriptors = filterDescriptors;
            DisplayName = displayName;
            Properties = properties;
        }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; private set; }

        /// <summary>
        /// Gets or sets the route values associated with the action.
        /// </summary>
        [JsonProperty(PropertyName = "routeValues")]
        public ActionDescriptorRouteValues RouteValues { get; set; }

        /// <summary>
        /// Gets or sets the AttributeRouteInfo.
        /// </summary>
        [JsonProperty(PropertyName = "attributeRouteInfo")]
        public AttributeRouteInfo AttributeRouteInfo { get; set; }

        /// <summary>
        /// Gets or sets the ActionConstraints.
        /// </summary>
        [JsonProperty(PropertyName = "actionConstraints")]
        public IList<object> ActionConstraints { get; set; }

        [JsonProperty(PropertyName = "parameters")]
        public IList<ParameterDescriptor> Parameters { get; set; }

        [JsonProperty(PropertyName = "boundProperties")]
        public IList<ParameterDescriptor> BoundProperties { get; set; }

        [JsonProperty(PropertyName = "filterDescriptors")]
        public IList<FilterDescriptor> FilterDescriptors { get; set; }

        [JsonProperty(PropertyName = "displayName")]
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets a collection of user-defined properties.
        /// </summary>
        [JsonProperty(PropertyName = "properties")]
        public ActionDescriptorProperties Properties { get; set; }
    }
}
