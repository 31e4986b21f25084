/*
 * Holds contact settings as a flat set of strings and nullable flags: name parts, three address
 * lines, city, state, postal code, country, email, four phone numbers, and defaults for
 * distribution and notification, each mapped to a camelCase JSON key. Unlike Contact or Country,
 * it has no Validate method, so this class enforces no length or required-field rules. Address and
 * phone data sit directly on the object as strings rather than in nested Name, Address or
 * PhoneNumber objects. Callers read or write the properties directly.
 */
using System;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class ContactSettings
    {
        public ContactSettings() { }
        /// <summary>
        /// Every argument is optional. The two nullable booleans default to null rather than false,
        /// so an omitted flag stays distinct from an explicit false.
        /// </summary>
        public ContactSettings(string title = null, string firstName = null, string middleName = null, string lastName = null, string suffix = null, string addressLineOne = null, string addressLineTwo = null, string addressLineThree = null, string city = null, string state = null, string postalCode = null, string country = null, string email = null, string homePhoneNumber = null, string workPhoneNumber = null, string otherPhoneNumber = null, string faxNumber = null, System.Nullable<bool> disablePhoneFormat = default(System.Nullable<bool>), string defaultItineraryDistribution = null, string notificationPreference = null, string defaultNotificationPreference = null, System.Nullable<bool> defaultToCustomerPreference = default(System.Nullable<bool>))
        {
            Title = title;
            FirstName = firstName;
            MiddleName = middleName;
            LastName = lastName;
            Suffix = suffix;
            AddressLineOne = addressLineOne;
            AddressLineTwo = addressLineTwo;
            AddressLineThree = addressLineThree;
            City = city;
            State = state;
            PostalCode = postalCode;
            Country = country;
            Email = email;
            HomePhoneNumber = homePhoneNumber;
            WorkPhoneNumber = workPhoneNumber;
            OtherPhoneNumber = otherPhoneNumber;
            FaxNumber = faxNumber;
            DisablePhoneFormat = disablePhoneFormat;
            DefaultItineraryDistribution = defaultItineraryDistribution;
            NotificationPreference = notificationPreference;
            DefaultNotificationPreference = defaultNotificationPreference;
            DefaultToCustomerPreference = defaultToCustomerPreference;
        }

        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }

        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }

        [JsonProperty(PropertyName = "middleName")]
        public string MiddleName { get; set; }

        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }

        [JsonProperty(PropertyName = "suffix")]
        public string Suffix { get; set; }

        /// <summary>
        /// The address lines are plain strings here; none of the 52-character limits that
        /// ConsumerAddress.Validate applies are checked on them.
        /// </summary>
        [JsonProperty(PropertyName = "addressLineOne")]
        public string AddressLineOne { get; set; }

        [JsonProperty(PropertyName = "addressLineTwo")]
        public string AddressLineTwo { get; set; }

        [JsonProperty(PropertyName = "addressLineThree")]
        public string AddressLineThree { get; set; }

        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        [JsonProperty(PropertyName = "state")]
        public string State { get; set; }

        [JsonProperty(PropertyName = "postalCode")]
        public string PostalCode { get; set; }

        [JsonProperty(PropertyName = "country")]
        public string Country { get; set; }

        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }

        /// <summary>
        /// The phone numbers are plain strings with no length rule here, unlike the 20-character
        /// limit that Consumer.Validate applies.
        /// </summary>
        [JsonProperty(PropertyName = "homePhoneNumber")]
        public string HomePhoneNumber { get; set; }

        [JsonProperty(PropertyName = "workPhoneNumber")]
        public string WorkPhoneNumber { get; set; }

        [JsonProperty(PropertyName = "otherPhoneNumber")]
        public string OtherPhoneNumber { get; set; }

        [JsonProperty(PropertyName = "faxNumber")]
        public string FaxNumber { get; set; }

        /// <summary>
        /// Three-state value of true, false or unset, where null does not mean false.
        /// </summary>
        [JsonProperty(PropertyName = "disablePhoneFormat")]
        public System.Nullable<bool> DisablePhoneFormat { get; set; }

        [JsonProperty(PropertyName = "defaultItineraryDistribution")]
        public string DefaultItineraryDistribution { get; set; }

        /// <summary>
        /// Kept separate from DefaultNotificationPreference; this class applies no rule that ties
        /// the two together.
        /// </summary>
        [JsonProperty(PropertyName = "notificationPreference")]
        public string NotificationPreference { get; set; }

        [JsonProperty(PropertyName = "defaultNotificationPreference")]
        public string DefaultNotificationPreference { get; set; }

        /// <summary>
        /// Three-state like DisablePhoneFormat: true, false or unset.
        /// </summary>
        [JsonProperty(PropertyName = "defaultToCustomerPreference")]
        public System.Nullable<bool> DefaultToCustomerPreference { get; set; }
    }
}
