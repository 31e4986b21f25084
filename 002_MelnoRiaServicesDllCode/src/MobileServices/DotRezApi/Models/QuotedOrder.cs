namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Contains all the information that describes a quoted order.
    /// </summary>
    public partial class QuotedOrder
    {
        /// <summary>
        /// Initializes a new instance of the QuotedOrder class.
        /// </summary>
        public QuotedOrder()
        {
          // CustomInit is a partial method; when no other part of the class implements it, the
          // call is removed at compile time and the object keeps every property at its default, so
          // all nullable members start as null.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the QuotedOrder class.
        /// </summary>
        /// <param name="catalogKey">Unique client key that identifies the order
        /// catalog.</param>
        /// <param name="orderKey">Unique client key associated with a
        /// product.</param>
        /// <param name="type">Type of order associated with the quoted
        /// product, such as a flight, hotel, or a travel extra (car, tour,
        /// and so forth)</param>
        /// <param name="active">True if the quoted order is active; otherwise,
        /// false.</param>
        /// <param name="isValid">Determines if the current order being
        /// obtained is valid as per the order criteria.</param>
        /// <param name="criteria">Order search criteria (for example, if the
        /// order is for airline flight, the criteria would be a flight
        /// search).</param>
        /// <param name="isNew">A flag indicating if the order is new for this
        /// session or has been previously quoted during this
        /// session.</param>
        /// <param name="thumbnailFileName">Thumbnail image file name of the
        /// order.</param>
        /// <param name="cultureCode">Culture for which the params passed in the
        /// request will be localized.</param>
        /// <param name="quantity">Quantity of quoted product orders with the
        /// same criteria.</param>
        /// <param name="personalizations">Product or product orders that are
        /// "personalized" to the traveler by the sales program. Personalized
        /// pricing and personalized products are generally generated and
        /// returned in a "get available products" service response. When a
        /// sales program uses product/product order personalized pricing,
        /// then personalized product codes are typically returned (for
        /// example, rate codes).</param>
        /// <param name="usageDate">Can be used for Tour and Activities products
        /// and will be set from order inventory information upon
        /// quote.</param>
        /// <param name="parameters">Can be used for Tour and Activities
        /// products and will be set from order inventory information upon
        /// quote.</param>
        /// <param name="externalLocator">External locator string that
        /// exists for the order.</param>
        /// <param name="description">The name of the order; for example,
        /// "Alqimia Spa Massage." This property is localized based upon the
        /// CultureCode or the ReceivedForm.LanguageCode. The "get available
        /// products" request takes a culture-code parameter, which
        /// determines culturization of conditions and several other data
        /// points in context for the market in which a customer transaction
        /// is processed. This value is returned in
        /// the ResultHeader.CultureCode. If no culture code is passed then
        /// most services assume the request is being made in the country and
        /// culture that DotREZ is hosting the customer service. Service
        /// language is also used. Most services only do data validation in
        /// the service language. Additionally, services describe
        /// #processHow#Host services| validation rules that the host systems
        /// must enforce with respect to language and to a wide range of
        /// other contexts</param>
        /// <param name="descriptionFormatType">Type of description format for
        /// the order.</param>
        /// <param name="productDescription">Description of the product
        /// associated with the order.</param>
        /// <param name="productVariationDescription">Description of the
        /// product variation associated with the order</param>
        /// <param name="paymentAction">Payment action associated with the
        /// order.</param>
        /// <param name="amounts">Felt necessary to evolve this model a bit to
        /// support the "catalogue" and "getOrders"
        /// endpoints.</param>
        /// <param name="terms">Any terms associated with the order as a simple
        /// name/value pair. Note that they are not localized based on
        /// culture. This information is simply an informational flag that
        /// may or may not be necessary to process an order. When not
        /// necessary, it is informational that weas included in the response
        /// based on the requirements for the request. This information
        /// usually controls if the quantity must be be sent-in and if the
        /// quantity sent must be the same as the order
        /// quantity.</param>
        /// <param name="cancellationTerms">List of cancellation terms and
        /// conditions.</param>
        /// <param name="details">A collection of details, and their availablity
        /// status that make up a quoted product variation.</param>
        /// <param name="fees">Additional fees that may be imposed upon an
        /// order.</param>
        /// <param name="notes">Any text notes associated with the order. These
        /// notes are usually displayed to the user as information that may
        /// or may not be required to process an
        /// order.</param>
        public QuotedOrder(string catalogKey = null, string orderKey = null, string type = null, bool? active = default(bool?), bool? isValid = default(bool?), OrderCriteria criteria = default(OrderCriteria), bool? isNew = default(bool?), string thumbnailFileName = null, string cultureCode = null, int? quantity = default(int?), IList<Personalization> personalizations = default(IList<Personalization>), System.DateTime? usageDate = default(System.DateTime?), IList<Parameter> parameters = default(IList<Parameter>), string externalLocator = null, string description = null, string descriptionFormatType = null, string productDescription = null, string productVariationDescription = null, string paymentAction = null, OrderPriceBreakdown amounts = default(OrderPriceBreakdown), IList<Term> terms = default(IList<Term>), IList<Term> cancellationTerms = default(IList<Term>), IList<ProductVariationDetail> details = default(IList<ProductVariationDetail>), IList<OrderFee> fees = default(IList<OrderFee>), IList<OrderNote> notes = default(IList<OrderNote>))
        {
            // Every argument is copied straight into its property with no checks and no defensive
            // copies, so the lists passed in are shared with the caller and later changes to them
            // show through this object.
            CatalogKey = catalogKey;
            OrderKey = orderKey;
            Type = type;
            // Active, IsValid, IsNew and Quantity are nullable so an omitted value stays null
            // instead of turning into false or zero; code reading them must handle null separately
            // from a real false or zero.
            Active = active;
            IsValid = isValid;
            Criteria = criteria;
            IsNew = isNew;
            ThumbnailFileName = thumbnailFileName;
            CultureCode = cultureCode;
            Quantity = quantity;
            Personalizations = personalizations;
            // UsageDate is a nullable DateTime and Newtonsoft.Json writes it using the
            // serializer's date settings, so any time zone handling depends on how the DateTime
            // kind was set by the caller.
            UsageDate = usageDate;
            Parameters = parameters;
            ExternalLocator = externalLocator;
            Description = description;
            DescriptionFormatType = descriptionFormatType;
            ProductDescription = productDescription;
            ProductVariationDescription = productVariationDescription;
            PaymentAction = paymentAction;
            // Amounts is the only price data on the order; callers summing prices must handle it
            // being null, since nothing here requires it.
            Amounts = amounts;
            Terms = terms;
            CancellationTerms = cancellationTerms;
            Details = details;
            Fees = fees;
            Notes = notes;
            // CustomInit runs after all assignments so that any partial implementation can
            // override or fill in defaults based on the values just set.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets unique client key that identifies the order catalog.
        /// </summary>
        [JsonProperty(PropertyName = "catalogKey")]
        public string CatalogKey { get; set; }

        /// <summary>
        /// Gets or sets unique client key associated with a product.
        /// </summary>
        [JsonProperty(PropertyName = "orderKey")]
        public string OrderKey { get; set; }

        /// <summary>
        /// Gets or sets type of order associated with the quoted product, such
        /// as a flight, hotel, or a travel extra (car, tour, and so forth)
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets true if the quoted order is active; otherwise, false.
        /// </summary>
        [JsonProperty(PropertyName = "active")]
        public bool? Active { get; set; }

        /// <summary>
        /// Gets or sets determines if the current order being obtained is
        /// valid as per the order criteria.
        /// </summary>
        [JsonProperty(PropertyName = "isValid")]
        public bool? IsValid { get; set; }

        /// <summary>
        /// Gets or sets order search criteria (for example, if the order is
        /// for airline flight, the criteria would be a flight search).
        /// </summary>
        [JsonProperty(PropertyName = "criteria")]
        public OrderCriteria Criteria { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating if the order is new for this session
        /// or has been previously quoted during this session.
        /// </summary>
        [JsonProperty(PropertyName = "isNew")]
        public bool? IsNew { get; set; }

        /// <summary>
        /// Gets or sets thumbnail image file name of the order.
        /// </summary>
        [JsonProperty(PropertyName = "thumbnailFileName")]
        public string ThumbnailFileName { get; set; }

        /// <summary>
        /// Gets or sets culture for which the params passed in the request
        /// will be localized.
        /// </summary>
        [JsonProperty(PropertyName = "cultureCode")]
        public string CultureCode { get; set; }

        /// <summary>
        /// Gets or sets quantity of quoted product orders with the same
        /// criteria.
        /// </summary>
        [JsonProperty(PropertyName = "quantity")]
        public int? Quantity { get; set; }

        /// <summary>
        /// Gets or sets product or product orders that are "personalized" to
        /// the traveler by the sales program. Personalized pricing and
        /// personalized products are generally generated and returned in a
        /// "get available products" service response. When a sales program
        /// uses product/product order personalized pricing, then personalized
        /// product codes are typically returned (for example, rate codes).
        /// </summary>
        [JsonProperty(PropertyName = "personalizations")]
        public IList<Personalization> Personalizations { get; set; }

        /// <summary>
        /// Gets or sets can be used for Tour and Activities products and will
        /// be set from order inventory information upon quote.
        /// </summary>
        [JsonProperty(PropertyName = "usageDate")]
        public System.DateTime? UsageDate { get; set; }

        /// <summary>
        /// Gets or sets can be used for Tour and Activities products and will
        /// be set from order inventory information upon quote.
        /// </summary>
        [JsonProperty(PropertyName = "parameters")]
        public IList<Parameter> Parameters { get; set; }

        /// <summary>
        /// Gets or sets external locator string that exists for the order.
        /// </summary>
        [JsonProperty(PropertyName = "externalLocator")]
        public string ExternalLocator { get; set; }

        /// <summary>
        /// Gets or sets the name of the order; for example, "Alqimia Spa
        /// Massage." This property is localized based upon the CultureCode or
        /// the ReceivedForm.LanguageCode. The "get available products"
        /// request takes a culture-code parameter, which determines
        /// culturization of conditions and several other data points in
        /// context for the market in which a customer transaction is
        /// processed. This value is returned in the
        /// ResultHeader.CultureCode. If no culture code is passed then most
        /// services assume the request is being made in the country and
        /// culture that DotREZ is hosting the customer service.  Service
        /// language is also used. Most services only do data validation in
        /// the service language. Additionally, services describe
        /// #processHow#Host services| validation rules that the host systems
        /// must enforce with respect to language and to a wide range of other
        /// contexts
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets type of description format for the order.
        /// </summary>
        [JsonProperty(PropertyName = "descriptionFormatType")]
        public string DescriptionFormatType { get; set; }

        /// <summary>
        /// Gets or sets description of the product associated with the order.
        /// </summary>
        [JsonProperty(PropertyName = "productDescription")]
        public string ProductDescription { get; set; }

        /// <summary>
        /// Gets or sets description of the product variation associated with
        /// the order
        /// </summary>
        [JsonProperty(PropertyName = "productVariationDescription")]
        public string ProductVariationDescription { get; set; }

        /// <summary>
        /// Gets or sets payment action associated with the order.
        /// </summary>
        [JsonProperty(PropertyName = "paymentAction")]
        public string PaymentAction { get; set; }

        /// <summary>
        /// Gets or sets felt necessary to evolve this model a bit to support
        /// the "catalogue" and "getOrders" endpoints.
        /// </summary>
        [JsonProperty(PropertyName = "amounts")]
        public OrderPriceBreakdown Amounts { get; set; }

        /// <summary>
        /// Gets or sets any terms associated with the order as a groupless
        /// name/value paired expando-type array. Note that they are not
        /// localized based on culture. This information is simply a
        /// informational flag that may or may not be necessary to process an
        /// order. When not necessary, it is informational that weas included
        /// in the response based on the requirements for the request. This
        /// informationusually controls if the quantity must be be sent-in and
        /// if the quantity sent must be the same as the order quantity
        /// </summary>
        [JsonProperty(PropertyName = "terms")]
        public IList<Term> Terms { get; set; }

        /// <summary>
        /// Gets or sets list of cancellation terms and conditions.
        /// </summary>
        [JsonProperty(PropertyName = "cancellationTerms")]
        public IList<Term> CancellationTerms { get; set; }

        /// <summary>
        /// Gets or sets a collection of details, and their availablity status
        /// that make up a quoted product variation.
        /// </summary>
        [JsonProperty(PropertyName = "details")]
        public IList<ProductVariationDetail> Details { get; set; }

        /// <summary>
        /// Gets or sets additional fees that may be imposed upon an order.
        /// </summary>
        [JsonProperty(PropertyName = "fees")]
        public IList<OrderFee> Fees { get; set; }

        /// <summary>
        /// Gets or sets any text notes associated with the order. These notes
        /// are usually displayed to the user as information that may or may
        /// not be required to process an order.
        /// </summary>
        [JsonProperty(PropertyName = "notes")]
        public IList<OrderNote> Notes { get; set; }

    }
}
