/*
 * Bundles the changeable parts of an order participant into one JSON body: name, address, birth
 * date, email, company, type, description and document. Every member is optional. Validate only
 * cascades into the nested name and address objects, so their rules are the only ones applied.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;
    using System;

    public class OrderParticipantUpdateRequest
    {
        public OrderParticipantUpdateRequest()
        {
        }

        /// <summary>
        /// All parameters default to null and are assigned unchecked, so the parameterless
        /// constructor and this one with no arguments give the same empty request.
        /// </summary>
        public OrderParticipantUpdateRequest(OrderParticipantNameUpdateRequest name = default(OrderParticipantNameUpdateRequest), ConsumerAddress address = default(ConsumerAddress), DateTime? dateOfBirth = default(DateTime?), string emailAddress = default(string), string companyName = default(string), string type = default(string), string description = default(string), ParticipantDocument document = default(ParticipantDocument))
        {
            Name = name;
            Address = address;
            DateOfBirth = dateOfBirth;
            EmailAddress = emailAddress;
            CompanyName = companyName;
            Type = type;
            Description = description;
            Document = document;
        }

        [JsonProperty(PropertyName = "name")]
        public OrderParticipantNameUpdateRequest Name { get; set; }

        [JsonProperty(PropertyName = "address")]
        public ConsumerAddress Address { get; set; }

        [JsonProperty(PropertyName = "dateOfBirth")]
        public DateTime? DateOfBirth { get; set; }

        [JsonProperty(PropertyName = "emailAddress")]
        public string EmailAddress { get; set; }

        [JsonProperty(PropertyName = "companyName")]
        public string CompanyName { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "document")]
        public ParticipantDocument Document { get; set; }

        /// <summary>
        /// The remaining members (DateOfBirth, EmailAddress, CompanyName, Type, Description,
        /// Document) are not checked here.
        /// </summary>
        public virtual void Validate()
        {
            // A null Name skips the name rules entirely. A non-null Name must then have First and
            // Last set, because its own Validate rejects either when null.
            if (Name != null)
            {
                Name.Validate();
            }
            if (Address != null)
            {
                Address.Validate();
            }
        }
    }
}
