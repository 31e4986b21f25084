/*
 * Holds the booking's primary contact as the app edits it and maps it onto the ContactPayload the
 * reservation system takes. ConvertToPayload copies the plain fields and converts the name. It
 * builds one address from the line, city, postal and country fields and turns the three phone
 * strings into a typed list.
 */
using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Booking;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Person;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// The primary contact of the booking.
    /// </summary>
    public class BookingContact
    {
        public string TypeCode { get; set; }
        public Name Name { get; set; }
        public string EmailAddress { get; set; }
        public string HomePhone { get; set; }
        public string WorkPhone { get; set; }
        public string OtherPhone { get; set; }
        public string AddressLine1 { get; set; }
        public string City { get; set; }
        public string PostalCode { get; set; }
        public string CountryCode { get; set; }
        public string CultureCode { get; set; }
        public DistributionOption DistributionOption { get; set; }
        public NotificationPreference MarketingNotificationPreference { get; set; }

        /// <summary>
        /// The contact as the reservation system takes it; phone numbers by type (1 home, 2 work, 0 other).
        /// </summary>
        public ContactPayload ConvertToPayload()
        {
            // Only phones with text are sent, and an all-empty set gives an empty list, not null.
            // Example: HomePhone and OtherPhone set with WorkPhone empty gives two entries, of
            // type 1 and then 0.
            var phoneNumbers = new List<PhoneNumberPayload>();
            if (!string.IsNullOrEmpty(HomePhone)) phoneNumbers.Add(new PhoneNumberPayload { Type = 1, Number = HomePhone });
            if (!string.IsNullOrEmpty(WorkPhone)) phoneNumbers.Add(new PhoneNumberPayload { Type = 2, Number = WorkPhone });
            if (!string.IsNullOrEmpty(OtherPhone)) phoneNumbers.Add(new PhoneNumberPayload { Type = 0, Number = OtherPhone });
            // CustomerNumber is not set here and stays null in the payload.
            return new ContactPayload
            {
                ContactTypeCode = TypeCode,
                Name = Name?.ConvertToPayload(),
                EmailAddress = EmailAddress,
                CultureCode = CultureCode,
                DistributionOption = DistributionOption,
                NotificationPreference = MarketingNotificationPreference,
                Address = new AddressPayload { LineOne = AddressLine1, City = City, PostalCode = PostalCode, CountryCode = CountryCode },
                PhoneNumbers = phoneNumbers
            };
        }
    }
}
