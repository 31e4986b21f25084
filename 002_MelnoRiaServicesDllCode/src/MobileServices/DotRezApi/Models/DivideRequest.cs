using System;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Add split by request.
    /// </summary>
    public class DivideRequest
    {
        /// <summary>
        /// Initializes a new instance of the DivideRequest class.
        /// </summary>
        public DivideRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DivideRequest class.
        /// </summary>
        /// <param name="crsRecordLocators">Record Locators to divide
        /// from</param>
        /// <param name="passengerKeys">Keys of passengers being divided</param>
        /// <param name="autoDividePayments">Automatic Divide Payments</param>
        /// <param name="bookingPaymentTransfers">Transfer Booking Payment
        /// Request Object</param>
        /// <param name="queueNegativeBalanceBookings">Queue negative balance
        /// Bookings</param>
        /// <param name="addComments">Add comments indicator</param>
        /// <param name="receivedBy">Received By</param>
        /// <param name="overrideRestrictions">Override Restrictions state
        /// value</param>
        /// <param name="childEmail">Child Email Address</param>
        /// <param name="cancelSourceBooking">Cancel Source Booking
        /// indicator</param>
        public DivideRequest(System.Collections.Generic.IList<RecordLocator> crsRecordLocators = default(System.Collections.Generic.IList<RecordLocator>), System.Collections.Generic.IList<string> passengerKeys = default(System.Collections.Generic.IList<string>), bool? autoDividePayments = default(bool?), System.Collections.Generic.IList<BookingPaymentTransfer> bookingPaymentTransfers = default(System.Collections.Generic.IList<BookingPaymentTransfer>), bool? queueNegativeBalanceBookings = default(bool?), bool? addComments = default(bool?), string receivedBy = default(string), bool? overrideRestrictions = default(bool?), string childEmail = default(string), bool? cancelSourceBooking = default(bool?))
        {
            // The lists are stored as given, not copied, so later changes to the caller's list
            // show up in this request.
            CrsRecordLocators = crsRecordLocators;
            PassengerKeys = passengerKeys;
            AutoDividePayments = autoDividePayments;
            BookingPaymentTransfers = bookingPaymentTransfers;
            QueueNegativeBalanceBookings = queueNegativeBalanceBookings;
            AddComments = addComments;
            ReceivedBy = receivedBy;
            OverrideRestrictions = overrideRestrictions;
            ChildEmail = childEmail;
            CancelSourceBooking = cancelSourceBooking;
        }

        /// <summary>
        /// Gets or sets record Locators to divide from
        /// </summary>
        [JsonProperty(PropertyName = "crsRecordLocators")]
        public System.Collections.Generic.IList<RecordLocator> CrsRecordLocators { get; set; }

        /// <summary>
        /// Gets or sets keys of passengers being divided
        /// </summary>
        [JsonProperty(PropertyName = "passengerKeys")]
        public System.Collections.Generic.IList<string> PassengerKeys { get; set; }

        /// <summary>
        /// Gets or sets automatic Divide Payments
        /// </summary>
        [JsonProperty(PropertyName = "autoDividePayments")]
        public bool? AutoDividePayments { get; set; }

        /// <summary>
        /// Gets or sets transfer Booking Payment Request Object
        /// </summary>
        [JsonProperty(PropertyName = "bookingPaymentTransfers")]
        public System.Collections.Generic.IList<BookingPaymentTransfer> BookingPaymentTransfers { get; set; }

        /// <summary>
        /// Gets or sets queue negative balance Bookings
        /// </summary>
        [JsonProperty(PropertyName = "queueNegativeBalanceBookings")]
        public bool? QueueNegativeBalanceBookings { get; set; }

        /// <summary>
        /// Gets or sets add comments indicator
        /// </summary>
        [JsonProperty(PropertyName = "addComments")]
        public bool? AddComments { get; set; }

        /// <summary>
        /// Gets or sets received By
        /// </summary>
        [JsonProperty(PropertyName = "receivedBy")]
        public string ReceivedBy { get; set; }

        /// <summary>
        /// Gets or sets override Restrictions state value
        /// </summary>
        [JsonProperty(PropertyName = "overrideRestrictions")]
        public bool? OverrideRestrictions { get; set; }

        /// <summary>
        /// Gets or sets child Email Address
        /// </summary>
        [JsonProperty(PropertyName = "childEmail")]
        public string ChildEmail { get; set; }

        /// <summary>
        /// Gets or sets cancel Source Booking indicator
        /// </summary>
        [JsonProperty(PropertyName = "cancelSourceBooking")]
        public bool? CancelSourceBooking { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Null elements in the locator list are skipped rather than rejected; each non-null
            // locator is validated in list order and the first failure stops the method.
            if (CrsRecordLocators != null)
            {
                foreach (var element in CrsRecordLocators)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            // Payment transfers follow the same rule as the locators: nulls are skipped and
            // non-null entries are validated one by one.
            if (BookingPaymentTransfers != null)
            {
                foreach (var element1 in BookingPaymentTransfers)
                {
                    if (element1 != null)
                    {
                        element1.Validate();
                    }
                }
            }
            // ReceivedBy is optional; when set it may hold up to 64 characters, so 64 passes and
            // 65 throws.
            if (ReceivedBy != null)
            {
                if (ReceivedBy.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ReceivedBy", 64);
                }
                // Because a length is never negative, this minimum check cannot fail.
                if (ReceivedBy.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ReceivedBy", 0);
                }
            }
        }
    }
}
