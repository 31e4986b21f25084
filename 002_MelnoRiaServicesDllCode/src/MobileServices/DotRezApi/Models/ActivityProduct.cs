namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Defines the ActivityProduct class
    /// </summary>
    public partial class ActivityProduct
    {
        /// <summary>
        /// The parameterless constructor lets the JSON deserializer create the object and fill
        /// properties by name, and it never runs CustomInit.
        /// </summary>
        public ActivityProduct() { }

        /// <summary>
        /// Every argument is optional, so omitted values stay null and are left out of the
        /// serialized JSON or sent as null, depending on serializer settings.
        /// </summary>
        public ActivityProduct(string productKey = default(string), bool? isPreferred = default(bool?), bool? isNew = default(bool?), string externalLocator = default(string), string cultureCode = default(string), string vendorCode = default(string), Descriptions descriptions = default(Descriptions), string thumbnailFileName = default(string), ProductPriceBreakdown amounts = default(ProductPriceBreakdown), Address address = default(Address), IList<PhoneNumber> phoneNumbers = default(IList<PhoneNumber>), IList<Image> images = default(IList<Image>), IList<LocationBase> locations = default(IList<LocationBase>), IList<ParticipantBase> participants = default(IList<ParticipantBase>), IList<ProductVariation> productVariations = default(IList<ProductVariation>))
        {
            ProductKey = productKey;
            IsPreferred = isPreferred;
            IsNew = isNew;
            ExternalLocator = externalLocator;
            CultureCode = cultureCode;
            VendorCode = vendorCode;
            Descriptions = descriptions;
            ThumbnailFileName = thumbnailFileName;
            Amounts = amounts;
            Address = address;
            PhoneNumbers = phoneNumbers;
            Images = images;
            Locations = locations;
            Participants = participants;
            ProductVariations = productVariations;
            // CustomInit runs last so any defaults it sets are applied after, and override, the
            // constructor arguments.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the ProductKey value.
        /// </summary>
        [JsonProperty(PropertyName = "productKey")]
        public string ProductKey { get; set; }

        /// <summary>
        /// Gets or sets the IsPreferred value.
        /// </summary>
        [JsonProperty(PropertyName = "isPreferred")]
        public bool? IsPreferred { get; set; }

        /// <summary>
        /// Gets or sets the IsNew value.
        /// </summary>
        [JsonProperty(PropertyName = "isNew")]
        public bool? IsNew { get; set; }

        /// <summary>
        /// Gets or sets the ExternalLocator value.
        /// </summary>
        [JsonProperty(PropertyName = "externalLocator")]
        public string ExternalLocator { get; set; }

        /// <summary>
        /// Gets or sets the CultureCode value.
        /// </summary>
        [JsonProperty(PropertyName = "cultureCode")]
        public string CultureCode { get; set; }

        /// <summary>
        /// Gets or sets the VendorCode value.
        /// </summary>
        [JsonProperty(PropertyName = "vendorCode")]
        public string VendorCode { get; set; }

        /// <summary>
        /// Gets or sets the Descriptions value.
        /// </summary>
        [JsonProperty(PropertyName = "descriptions")]
        public Descriptions Descriptions { get; set; }

        /// <summary>
        /// Gets or sets the ThumbnailFileName value.
        /// </summary>
        [JsonProperty(PropertyName = "thumbnailFileName")]
        public string ThumbnailFileName { get; set; }

        /// <summary>
        /// Gets or sets the Amounts value.
        /// </summary>
        [JsonProperty(PropertyName = "amounts")]
        public ProductPriceBreakdown Amounts { get; set; }

        /// <summary>
        /// Gets or sets the Address value.
        /// </summary>
        [JsonProperty(PropertyName = "address")]
        public Address Address { get; set; }

        /// <summary>
        /// Gets or sets the PhoneNumbers value.
        /// </summary>
        [JsonProperty(PropertyName = "phoneNumbers")]
        public IList<PhoneNumber> PhoneNumbers { get; set; }

        /// <summary>
        /// Gets or sets the Images value.
        /// </summary>
        [JsonProperty(PropertyName = "images")]
        public IList<Image> Images { get; set; }

        /// <summary>
        /// Gets or sets the Locations value.
        /// </summary>
        [JsonProperty(PropertyName = "locations")]
        public IList<LocationBase> Locations { get; set; }

        /// <summary>
        /// Gets or sets the Participants value.
        /// </summary>
        [JsonProperty(PropertyName = "participants")]
        public IList<ParticipantBase> Participants { get; set; }

        /// <summary>
        /// Gets or sets the ProductVariations value.
        /// </summary>
        [JsonProperty(PropertyName = "productVariations")]
        public IList<ProductVariation> ProductVariations { get; set; }

        /// <summary>
        /// Validate the object. <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        /// </summary>
        public virtual void Validate()
        {
            // Validation only descends into nested objects that are present; a null Address or a
            // null list is accepted without error.
            if (Address != null)
            {
                Address.Validate();
            }
            if (PhoneNumbers != null)
            {
                // Null entries inside a list are skipped rather than rejected, so a list such as
                // [null, phone] passes as long as the non-null phone is valid.
                foreach (var element in PhoneNumbers)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            // Descriptions, Amounts and ProductVariations are not validated here, so any rules on
            // those types are not checked through this object.
            if (Images != null)
            {
                foreach (var element1 in Images)
                {
                    if (element1 != null)
                    {
                        element1.Validate();
                    }
                }
            }
            if (Locations != null)
            {
                foreach (var element2 in Locations)
                {
                    if (element2 != null)
                    {
                        element2.Validate();
                    }
                }
            }
            if (Participants != null)
            {
                foreach (var element3 in Participants)
                {
                    if (element3 != null)
                    {
                        element3.Validate();
                    }
                }
            }
        }
    }
}
