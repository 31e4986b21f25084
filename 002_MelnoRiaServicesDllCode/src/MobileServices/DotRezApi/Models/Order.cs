/*
 * Models one order for JSON exchange: keys, an active flag, a quantity, a usage date, descriptive
 * strings, and nested objects and lists for address, contacts, locations, criteria, customer,
 * participants, payment, amounts, terms, details, fees, notes, history and parameters. The
 * constructor takes every member as an optional argument and assigns it directly, and JsonProperty
 * attributes fix each serialized name. Validate has no limits of its own. Instead it passes the
 * check down to nested objects, so the rules for an order live in Address, Customer, Participants
 * and Payment and in each phone number and location entry.
 */
using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class Order
    {
        public Order() { }

        /// <summary>
        /// Lists passed here are stored as the same references. Later changes the caller makes to
        /// one of those lists are therefore seen through this order.
        /// </summary>
        public Order(OrderAddress address = default(OrderAddress), string orderKey = default(string), IList<PhoneNumber> phoneNumbers = default(IList<PhoneNumber>), bool? active = default(bool?), IList<OrderLocation> locations = default(IList<OrderLocation>), OrderCriteria criteria = default(OrderCriteria), OrderCustomer customer = default(OrderCustomer), string thumbnailFileName = default(string), OrderParticipants participants = default(OrderParticipants), int? quantity = default(int?), IList<OrderHistory> history = default(IList<OrderHistory>), DateTime? usageDate = default(DateTime?), OrderPayment payment = default(OrderPayment), string externalLocator = default(string), string description = default(string), string descriptionFormatType = default(string), string productDescription = default(string), string productVariationDescription = default(string), string paymentAction = default(string), OrderPriceBreakdown amounts = default(OrderPriceBreakdown), IList<Term> terms = default(IList<Term>), IList<Term> cancellationTerms = default(IList<Term>), IList<ProductVariationDetail> details = default(IList<ProductVariationDetail>), IList<OrderFee> fees = default(IList<OrderFee>), IList<OrderNote> notes = default(IList<OrderNote>), IList<InputedParameter> parameters = default(IList<InputedParameter>))
        {
            Address = address;
            OrderKey = orderKey;
            PhoneNumbers = phoneNumbers;
            Active = active;
            Locations = locations;
            Criteria = criteria;
            Customer = customer;
            ThumbnailFileName = thumbnailFileName;
            Participants = participants;
            Quantity = quantity;
            History = history;
            UsageDate = usageDate;
            Payment = payment;
            ExternalLocator = externalLocator;
            Description = description;
            DescriptionFormatType = descriptionFormatType;
            ProductDescription = productDescription;
            ProductVariationDescription = productVariationDescription;
            PaymentAction = paymentAction;
            Amounts = amounts;
            Terms = terms;
            CancellationTerms = cancellationTerms;
            Details = details;
            Fees = fees;
            Notes = notes;
            Parameters = parameters;
        }

        [JsonProperty(PropertyName = "address")]
        public OrderAddress Address { get; set; }

        [JsonProperty(PropertyName = "orderKey")]
        public string OrderKey { get; set; }

        /// <summary>
        /// PhoneNumbers may be null, empty or contain null entries, and Validate accepts each of
        /// these.
        /// </summary>
        [JsonProperty(PropertyName = "phoneNumbers")]
        public IList<PhoneNumber> PhoneNumbers { get; set; }

        [JsonProperty(PropertyName = "active")]
        public bool? Active { get; set; }

        [JsonProperty(PropertyName = "locations")]
        public IList<OrderLocation> Locations { get; set; }

        /// <summary>
        /// Criteria, Amounts, History, Terms, CancellationTerms, Details, Fees, Notes and
        /// Parameters are only carried through serialization, and Validate does not visit them.
        /// </summary>
        [JsonProperty(PropertyName = "criteria")]
        public OrderCriteria Criteria { get; set; }

        [JsonProperty(PropertyName = "customer")]
        public OrderCustomer Customer { get; set; }

        [JsonProperty(PropertyName = "thumbnailFileName")]
        public string ThumbnailFileName { get; set; }

        [JsonProperty(PropertyName = "participants")]
        public OrderParticipants Participants { get; set; }

        [JsonProperty(PropertyName = "quantity")]
        public int? Quantity { get; set; }

        [JsonProperty(PropertyName = "history")]
        public IList<OrderHistory> History { get; set; }

        [JsonProperty(PropertyName = "usageDate")]
        public DateTime? UsageDate { get; set; }

        [JsonProperty(PropertyName = "payment")]
        public OrderPayment Payment { get; set; }

        [JsonProperty(PropertyName = "externalLocator")]
        public string ExternalLocator { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "descriptionFormatType")]
        public string DescriptionFormatType { get; set; }

        [JsonProperty(PropertyName = "productDescription")]
        public string ProductDescription { get; set; }

        [JsonProperty(PropertyName = "productVariationDescription")]
        public string ProductVariationDescription { get; set; }

        [JsonProperty(PropertyName = "paymentAction")]
        public string PaymentAction { get; set; }

        [JsonProperty(PropertyName = "amounts")]
        public OrderPriceBreakdown Amounts { get; set; }

        [JsonProperty(PropertyName = "terms")]
        public IList<Term> Terms { get; set; }

        [JsonProperty(PropertyName = "cancellationTerms")]
        public IList<Term> CancellationTerms { get; set; }

        [JsonProperty(PropertyName = "details")]
        public IList<ProductVariationDetail> Details { get; set; }

        [JsonProperty(PropertyName = "fees")]
        public IList<OrderFee> Fees { get; set; }

        [JsonProperty(PropertyName = "notes")]
        public IList<OrderNote> Notes { get; set; }

        [JsonProperty(PropertyName = "parameters")]
        public IList<InputedParameter> Parameters { get; set; }

        /// <summary>
        /// Validation runs in this order: Address, PhoneNumbers, Locations, Customer, Participants,
        /// Payment. The first nested ValidationException passes out and stops the rest, so a bad
        /// address hides any problem in later members.
        /// </summary>
        public virtual void Validate()
        {
            if (Address != null)
            {
                Address.Validate();
            }
            if (PhoneNumbers != null)
            {
                // Null entries are skipped rather than rejected. A list like [valid, null, valid]
                // passes as long as both non-null numbers pass.
                foreach (var element in PhoneNumbers)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            if (Locations != null)
            {
                // Locations follow the same rule: nulls are skipped, every other element is
                // validated in list order, and the check stops at the first failure.
                foreach (var element1 in Locations)
                {
                    if (element1 != null)
                    {
                        element1.Validate();
                    }
                }
            }
            // Each nested object is optional, so a null Customer, Participants or Payment passes
            // without any checks.
            if (Customer != null)
            {
                Customer.Validate();
            }
            if (Participants != null)
            {
                Participants.Validate();
            }
            if (Payment != null)
            {
                Payment.Validate();
            }
        }
    }
}
