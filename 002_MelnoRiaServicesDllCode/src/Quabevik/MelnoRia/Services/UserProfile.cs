/*
 * Maps a user profile reply: UserProfile wraps the person record in data next to metadata, and
 * UserDetails nests the name, details, email addresses, phone numbers and addresses. Members typed
 * as object or List<object> have no fixed shape here, so callers must inspect them before use.
 * Name is also reused by GoDocumentRequest.
 */
using System.Collections.Generic;

namespace Quabevik.MelnoRia.Services
{
    public class Name
    {
        public string personNameKey { get; set; }
        public string first { get; set; }
        public object middle { get; set; }
        public string last { get; set; }
        public string title { get; set; }
        public object suffix { get; set; }
    }

    public class EmailAddress
    {
        public string personEmailKey { get; set; }
        public string type { get; set; }
        public string email { get; set; }
        /// <summary>
        /// The @ prefix lets the C# keyword default serve as the property name, so the member is
        /// named default wherever names are read by reflection.
        /// </summary>
        public bool @default { get; set; }
    }

    public class PhoneNumber
    {
        public string personPhoneNumberKey { get; set; }
        public bool @default { get; set; }
        public int type { get; set; }
        public string number { get; set; }
    }

    public class Details
    {
        /// <summary>
        /// Gender is an integer code here, unlike the text Gender on GoPassenger.
        /// </summary>
        public int gender { get; set; }
        public System.DateTime dateOfBirth { get; set; }
        public object nationality { get; set; }
        public object residentCountry { get; set; }
        public object passengerType { get; set; }
        public object preferredCultureCode { get; set; }
        public object preferredCurrencyCode { get; set; }
        public object nationalIdNumber { get; set; }
    }

    public class Address
    {
        public string personAddressKey { get; set; }
        public string addressTypeCode { get; set; }
        public bool @default { get; set; }
        public string lineOne { get; set; }
        public object lineTwo { get; set; }
        public object lineThree { get; set; }
        public string countryCode { get; set; }
        public object provinceState { get; set; }
        public string city { get; set; }
        public string postalCode { get; set; }
    }

    public class UserDetails
    {
        public string personKey { get; set; }
        public Name name { get; set; }
        public string customerNumber { get; set; }
        public int type { get; set; }
        public List<EmailAddress> emailAddresses { get; set; }
        public int status { get; set; }
        public List<PhoneNumber> phoneNumbers { get; set; }
        public Details details { get; set; }
        public List<Address> addresses { get; set; }
        public int notificationPreference { get; set; }
        /// <summary>
        /// These lists hold their entries as plain objects, so any structure inside them must be
        /// read at runtime.
        /// </summary>
        public List<object> storedPayments { get; set; }
        public List<object> travelDocuments { get; set; }
        public List<object> programs { get; set; }
        public List<object> comments { get; set; }
        public List<object> preferences { get; set; }
        public List<object> aliases { get; set; }
    }

    public class Metadata
    {
        public string documentation_url { get; set; }
    }

    public class UserProfile
    {
        public UserDetails data { get; set; }
        public Metadata metadata { get; set; }
    }
}
