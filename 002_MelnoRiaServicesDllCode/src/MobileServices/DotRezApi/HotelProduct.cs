/*
 * Describes a hotel product as a JSON data object that groups scalar fields with nested
 * Descriptions, ProductPriceBreakdown and Address objects and lists of phone numbers, images,
 * participants and product variations. Validate checks nothing on the product itself and only
 * passes the call on to nested objects: the Address, then each PhoneNumber, each Image and each
 * ParticipantBase, in that order. The first nested object that fails throws a ValidationException,
 * which stops the remaining checks. Descriptions, Amounts, ProductVariations and all scalar fields
 * are never examined by Validate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    /// <summary>
    /// Hotel products are available to make an airline reservation. They are
    /// not explicitly sold themselves but are included within a booking file
    /// associated with an airline reservation.
    /// </summary>
    public class HotelProduct
    {
        /// <summary>
        /// Initializes a new instance of the HotelProduct class.
        /// </summary>
        public HotelProduct()
        {
        }

        /// <summary>
        /// Initializes a new instance of the HotelProduct class.
        /// </summary>
        public HotelProduct(string productKey = default(string), bool? isPreferred = default(bool?), bool? isNew = default(bool?), string externalLocator = default(string), string cultureCode = default(string), string vendorCode = default(string), Descriptions descriptions = default(Descriptions), string thumbnailFileName = default(string), ProductPriceBreakdown amounts = default(ProductPriceBreakdown), Address address = default(Address), IList<PhoneNumber> phoneNumbers = default(IList<PhoneNumber>), IList<Models.Image> images = default(IList<Models.Image>), string station = default(string), DateTime? beginDate = default(DateTime?), DateTime? endDate = default(DateTime?), IList<ParticipantBase> participants = default(IList<ParticipantBase>), IList<ProductVariation> productVariations = default(IList<ProductVariation>))
        {
            // Each argument is stored as given; the lists are assigned by reference, so later
            // changes the caller makes to a passed list are visible through this object.
            ProductKey = productKey;
            IsPreferred = isPreferred;
            IsNew = isNew;
            ExternalLocator = externalLocator;
            CultureCode = cultureCode;
            VendorCode = vendorCode;
            Descriptions = descriptions;
            ThumbnailFileName = thumbnailFileName;
            // Amounts holds the min, max and display prices as nullable doubles; Validate does not
            // look at it.
            Amounts = amounts;
            Address = address;
            PhoneNumbers = phoneNumbers;
            Images = images;
            Station = station;
            BeginDate = beginDate;
            EndDate = endDate;
            Participants = participants;
            ProductVariations = productVariations;
        }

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

        [JsonProperty(PropertyName = "thumbnailFileName")]
        public string ThumbnailFileName { get; set; }

        [JsonProperty(PropertyName = "amounts")]
        public ProductPriceBreakdown Amounts { get; set; }

        /// <summary>
        /// Inside this class the name Address refers to this property rather than the type, so
        /// Address.Validate() in Validate runs on the instance held here.
        /// </summary>
        [JsonProperty(PropertyName = "address")]
        public Address Address { get; set; }

        [JsonProperty(PropertyName = "phoneNumbers")]
        public IList<PhoneNumber> PhoneNumbers { get; set; }

        /// <summary>
        /// Images uses the Image type from the Models namespace, and each entry's own Validate is
        /// called by this class's Validate.
        /// </summary>
        [JsonProperty(PropertyName = "images")]
        public IList<Models.Image> Images { get; set; }

        [JsonProperty(PropertyName = "station")]
        public string Station { get; set; }

        /// <summary>
        /// BeginDate and EndDate are nullable and independent; Validate does not compare them, so
        /// any pair, including null, is accepted here.
        /// </summary>
        [JsonProperty(PropertyName = "beginDate")]
        public DateTime? BeginDate { get; set; }

        [JsonProperty(PropertyName = "endDate")]
        public DateTime? EndDate { get; set; }

        [JsonProperty(PropertyName = "participants")]
        public IList<ParticipantBase> Participants { get; set; }

        /// <summary>
        /// ProductVariations is carried for serialization only; Validate does not iterate it.
        /// </summary>
        [JsonProperty(PropertyName = "productVariations")]
        public IList<ProductVariation> ProductVariations { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Address is validated first, so an over-long city is reported before any phone
            // number, image or participant problem.
            if (Address != null)
            {
                Address.Validate();
            }
            if (PhoneNumbers != null)
            {
                // Null entries are skipped, so a list such as [null, valid number] passes; an
                // entry with a null Type or Number, or a Number over 20 characters, throws.
                foreach (var element in PhoneNumbers)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            // Each non-null image runs its own Validate; nulls in the list are ignored as with
            // phone numbers.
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
            // Participants are checked last, so their failures surface only when the address,
            // phone numbers and images all pass.
            if (Participants != null)
            {
                foreach (var element2 in Participants)
                {
                    if (element2 != null)
                    {
                        element2.Validate();
                    }
                }
            }
        }
    }
}
