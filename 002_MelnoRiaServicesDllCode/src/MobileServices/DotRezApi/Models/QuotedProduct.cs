namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// A product with a confirmed price and availability. The price and
    /// availability or validity confirmation applies to a specific
    /// combination of product orders. If the product order selections
    /// change, then a new quote for the product to confirm price and
    /// availability must be requested.
    /// </summary>
    public partial class QuotedProduct
    {
        /// <summary>
        /// Initializes a new instance of the QuotedProduct class.
        /// </summary>
        public QuotedProduct()
        {
          // With no partial implementation the parameterless constructor leaves all properties
          // null; the JSON deserializer relies on this constructor and then sets properties by
          // name.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the QuotedProduct class.
        /// </summary>
        /// <param name="productKey">Unique cleint key that identifies a
        /// product</param>
        /// <param name="address">Address of the product. Addresses in DotREZ
        /// are composite structures that support structured addresses for the
        /// majority of information and a flex address area for anything that
        /// cannot be described in the structured address. This property is
        /// localized based upon the CultureCode or the
        /// ReceivedForm.LanguageCode. The "get available products" request
        /// takes a culture-code parameter, which determines culturization of
        /// conditions and several other data points in context for the market
        /// in which a customer transaction is processed. This value is
        /// returned in the ResultHeader.CultureCode. If no culture code is
        /// passed then most services assume the request is being made in the
        /// country and culture that DotREZ is hosting the customer service.
        /// Service language is also used. Most services only do data
        /// validation in the service language. Additionally, services
        /// describe #processHow#Host services| validation rules that the host
        /// systems must enforce with respect to language and to a wide range
        /// of other contexts</param>
        /// <param name="phoneNumbers">Phone numbers of the location. This
        /// property is localized based upon the CultureCode or the
        /// ReceivedForm.LanguageCode. The "createReservation" request takes a
        /// culture-code parameter, which determines culturization of
        /// conditions and several other data points in context for the market
        /// in which a customer transaction is processed. This value is
        /// returned in the ResultHeader.CultureCode. If no culture code is
        /// passed then most services assume the request is being made in the
        /// country and culture that DotREZ is hosting the customer service.
        /// Service language is also used. Most services only do data
        /// validation in the service language. Additionally, services
        /// describe #processHow#Host services| validation rules that the host
        /// systems must enforce with respect to language and to a wide range
        /// of other contexts</param>
        /// <param name="locations">The locations (for example, a city) of a
        /// quoted order.</param>
        /// <param name="orders">A list of product orders that a product
        /// supports and fit the search criteria.</param>
        public QuotedProduct(string productKey = null, OrderAddress address = null, IList<PhoneNumber> phoneNumbers = null, IList<OrderLocation> locations = null, IList<QuotedOrder> orders = null)
        {
            // The lists are stored by reference, so adding to the caller's list after construction
            // also changes Orders, Locations or PhoneNumbers here.
            ProductKey = productKey;
            Address = address;
            PhoneNumbers = phoneNumbers;
            Locations = locations;
            Orders = orders;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets unique cleint key that identifies a product
        /// </summary>
        [JsonProperty(PropertyName = "productKey")]
        public string ProductKey { get; set; }

        /// <summary>
        /// Gets or sets address of the product. Addresses in DotREZ are
        /// composite structures that support structured addresses for the
        /// majority of information and a flex address area for anything that
        /// cannot be described in the structured address. This property is
        /// localized based upon the CultureCode or the
        /// ReceivedForm.LanguageCode.  The "get available products" request
        /// takes a culture-code parameter, which determines culturization of
        /// conditions and several other data points in context for the market
        /// in which a customer transaction is processed. This value is
        /// returned in the ResultHeader.CultureCode. If no culture code is
        /// passed then most services assume the request is being made in the
        /// country and culture that DotREZ is hosting the customer service.
        /// Service language is also used. Most services only do data
        /// validation in the service language. Additionally, services
        /// describe #processHow#Host services| validation rules that the host
        /// systems must enforce with respect to language and to a wide range
        /// of other contexts
        /// </summary>
        [JsonProperty(PropertyName = "address")]
        public OrderAddress Address { get; set; }

        /// <summary>
        /// Gets or sets phone numbers of the location. This property is
        /// localized based upon the CultureCode or the
        /// ReceivedForm.LanguageCode.  The "createReservation" request takes
        /// a culture-code parameter, which determines culturization of
        /// conditions and several other data points in context for the market
        /// in which a customer transaction is processed. This value is
        /// returned in the ResultHeader.CultureCode. If no culture code is
        /// passed then most services assume the request is being made in the
        /// country and culture that DotREZ is hosting the customer service.
        /// Service language is also used. Most services only do data
        /// validation in the service language. Additionally, services
        /// describe #processHow#Host services| validation rules that the host
        /// systems must enforce with respect to language and to a wide range
        /// of other contexts
        /// </summary>
        [JsonProperty(PropertyName = "phoneNumbers")]
        public IList<PhoneNumber> PhoneNumbers { get; set; }

        /// <summary>
        /// Gets or sets the locations (for example, a city) of a quoted order.
        /// </summary>
        [JsonProperty(PropertyName = "locations")]
        public IList<OrderLocation> Locations { get; set; }

        /// <summary>
        /// Gets or sets a list of product orders that a product supports and
        /// fit the search criteria.
        /// </summary>
        [JsonProperty(PropertyName = "orders")]
        public IList<QuotedOrder> Orders { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Validate only checks members that are present; a null Address, null lists and null
            // list entries are skipped, so an empty QuotedProduct passes validation.
            if (Address != null)
            {
                Address.Validate();
            }
            // Each nested Validate throws on the first failing rule, so later elements and later
            // members are not checked once one element fails.
            if (PhoneNumbers != null)
            {
                foreach (var element in PhoneNumbers)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            // Orders is not walked here, so QuotedOrder entries are never validated by this
            // method.
            if (Locations != null)
            {
                foreach (var element1 in Locations)
                {
                    if (element1 != null)
                    {
                        element1.Validate();
                    }
                }
            }
        }
    }
}
