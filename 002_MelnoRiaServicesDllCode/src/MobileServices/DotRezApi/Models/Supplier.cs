namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using System;
    using System.Net.Http;

    /// <summary>
    /// A supplier is identified by Code and Name. Address and Type are optional and are validated
    /// only when present.
    /// </summary>
    public class Supplier
    {
        /// <summary>
        /// Initializes a new instance of the Supplier class.
        /// </summary>
        public Supplier()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Supplier class.
        /// </summary>
        public Supplier(string code, string name, Address address = default(Address), ConnectorType type = default(ConnectorType))
        {
            Code = code;
            Name = name;
            Address = address;
            Type = type;
        }

        /// <summary>
        /// Gets or sets identification code for Supplier
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets full name for Supplier
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets mailing address data for Supplier
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "address")]
        public Address Address { get; set; }

        /// <summary>
        /// Gets or sets the connectorTypeEntity object with valid flag on
        /// whether Supplier is configured through Misatro Easy Connect
        /// feature.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "type")]
        public ConnectorType Type { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Code and Name must not be null. Neither has a length limit here, so empty strings
            // pass.
            if (Code == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "Code");
            }
            if (Name == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "Name");
            }
            if (Address != null)
            {
                Address.Validate();
            }
            // Type is validated after Address, so an address error is reported first.
            if (Type != null)
            {
                Type.Validate();
            }
        }
    }
}
