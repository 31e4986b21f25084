/*
 * Carries the booking contact in the shape the reservation system takes, as built by
 * BookingContact.ConvertToPayload, which leaves CustomerNumber unset. DistributionOption and
 * NotificationPreference are enum values, so they take the enum's zero member when not set.
 */
using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Person;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Booking
{
    /// <summary>
    /// The booking contact as the reservation system takes it.
    /// </summary>
    public class ContactPayload
    {
        public string ContactTypeCode { get; set; }
        public string CustomerNumber { get; set; }
        public NamePayload Name { get; set; }
        public string EmailAddress { get; set; }
        public AddressPayload Address { get; set; }
        public List<PhoneNumberPayload> PhoneNumbers { get; set; }
        public string CultureCode { get; set; }
        public DistributionOption DistributionOption { get; set; }
        public NotificationPreference NotificationPreference { get; set; }
    }
}
