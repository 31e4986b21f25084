/*
 * Describes one insurance offer as a JSON model: keys and flags, vendor and culture codes,
 * descriptions, price amounts, phone numbers, route and date range, covered and declined
 * participants, and product variations. The optional constructor assigns all seventeen values in
 * order and then calls CustomInit. There is no Validate, so nested lists and objects are never
 * checked from here, and any property may be null. Only IsGroup has a private setter; every other
 * property can be changed freely after construction.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public partial class InsuranceProduct
    {
        /// <summary>
        /// Initializes a new instance of the InsuranceProduct class.
        /// </summary>
        public InsuranceProduct()
        {
        }

        /// <summary>
        /// Initializes a new instance of the InsuranceProduct class.
        /// </summary>
        public InsuranceProduct(bool? isGroup = default(bool?), string productKey = default(string), bool? isPreferred = default(bool?), bool? isNew = default(bool?), string externalLocator = default(string), string cultureCode = default(string), string vendorCode = default(string), Descriptions descriptions = default(Descriptions), ProductPriceBreakdown amounts = default(ProductPriceBreakdown), IList<PhoneNumber> phoneNumbers = default(IList<PhoneNumber>), string origin = default(string), string destination = default(string), System.DateTime? beginDate = default(System.DateTime?), System.DateTime? endDate = default(System.DateTime?), IList<ParticipantLinkedResult> participants = default(IList<ParticipantLinkedResult>), IList<Name> declinedParticipants = default(IList<Name>), IList<ProductVariation> productVariations = default(IList<ProductVariation>))
        {
            IsGroup = isGroup;
            ProductKey = productKey;
            IsPreferred = isPreferred;
            IsNew = isNew;
            ExternalLocator = externalLocator;
            CultureCode = cultureCode;
            VendorCode = vendorCode;
            Descriptions = descriptions;
            Amounts = amounts;
            PhoneNumbers = phoneNumbers;
            Origin = origin;
            Destination = destination;
            BeginDate = beginDate;
            EndDate = endDate;
            Participants = participants;
            DeclinedParticipants = declinedParticipants;
            ProductVariations = productVariations;
            // CustomInit runs after the last assignment, so a partial implementation sees the full
            // state.
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization logics if defined
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// IsGroup can be filled only by this constructor, code within the partial class, or
        /// Newtonsoft, which uses non-public setters marked with JsonProperty.
        /// </summary>
        [JsonProperty(PropertyName = "isGroup")]
        public bool? IsGroup { get; private set; }

        [JsonProperty(PropertyName = "productKey")]
        public string ProductKey { get; set; }

        [JsonProperty(PropertyName = "isPreferred")]
        public bool? IsPreferred { get; set; }

        [JsonProperty(PropertyName = "isNew")]
        public bool? IsNew { get; set; }

        [JsonProperty(PropertyName = "externalLocator")]
        public string ExternalLocator { get; set; }

        [JsonProperty(PropertyName = "cultureCode")]
        public string CultureCode { get; set; }

        [JsonProperty(PropertyName = "vendorCode")]
        public string VendorCode { get; set; }

        [JsonProperty(PropertyName = "descriptions")]
        public Descriptions Descriptions { get; set; }

        [JsonProperty(PropertyName = "amounts")]
        public ProductPriceBreakdown Amounts { get; set; }

        [JsonProperty(PropertyName = "phoneNumbers")]
        public IList<PhoneNumber> PhoneNumbers { get; set; }

        /// <summary>
        /// Origin and Destination are plain strings with no length or format check here.
        /// </summary>
        [JsonProperty(PropertyName = "origin")]
        public string Origin { get; set; }

        [JsonProperty(PropertyName = "destination")]
        public string Destination { get; set; }

        /// <summary>
        /// BeginDate and EndDate are independent DateTime? values. Nothing here requires BeginDate
        /// to fall on or before EndDate, and either may be null.
        /// </summary>
        [JsonProperty(PropertyName = "beginDate")]
        public System.DateTime? BeginDate { get; set; }

        [JsonProperty(PropertyName = "endDate")]
        public System.DateTime? EndDate { get; set; }

        /// <summary>
        /// Participants and DeclinedParticipants use different item types, ParticipantLinkedResult
        /// and Name, and nothing checks that an entry is absent from the other list.
        /// </summary>
        [JsonProperty(PropertyName = "participants")]
        public IList<ParticipantLinkedResult> Participants { get; set; }

        [JsonProperty(PropertyName = "declinedParticipants")]
        public IList<Name> DeclinedParticipants { get; set; }

        [JsonProperty(PropertyName = "productVariations")]
        public IList<ProductVariation> ProductVariations { get; set; }
    }
}
