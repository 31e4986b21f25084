/*
 * Holds a member's whole profile as the app keeps it: identity, name, personal details, contact
 * data, payment forms, travel documents, programs and aliases. Contact data appears twice, once as
 * single typed slots and once as whole collections. Nothing here keeps the two in step.
 */
using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models.User.Person;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Member
{
    /// <summary>
    /// The profile of a member as the app keeps it.
    /// </summary>
    public class Person
    {
        public string Key { get; set; }
        public string PersonId { get; set; }
        public string CustomerNumber { get; set; }
        public string PersonType { get; set; }
        /// <summary>
        /// Starts as an empty object so its parts can be set without a null check; every other
        /// reference property starts null.
        /// </summary>
        public PersonNameInfo Name { get; set; } = new PersonNameInfo();
        /// <summary>
        /// Not nullable, so an unset gender reads as the enum's zero member.
        /// </summary>
        public Gender Gender { get; set; }
        /// <summary>
        /// Nullable, so an unknown birth date stays null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? DateOfBirth { get; set; }
        public string Nationality { get; set; }
        public string NationalIdNumber { get; set; }
        public string PassengerType { get; set; }
        public string ResidentCountry { get; set; }
        public string CultureCode { get; set; }
        public string CurrencyCode { get; set; }
        public PersonEmailAddress PersonalEmailAddress { get; set; }
        public PersonEmailAddress WorkEmailAddress { get; set; }
        public EmailAddresses EmailAddresses { get; set; }
        public AddressItem HomeAddress { get; set; }
        public AddressItem WorkAddress { get; set; }
        public Addresses Addresses { get; set; }
        public PersonPhoneNumbers PhoneNumbers { get; set; }
        public PersonPhoneNumber HomePhoneNumber { get; set; }
        public PersonPhoneNumber MobilePhoneNumber { get; set; }
        public PersonPhoneNumber FaxPhoneNumber { get; set; }
        /// <summary>
        /// Uses the PhoneNumber type, unlike the other three phone slots, which use
        /// PersonPhoneNumber.
        /// </summary>
        public PhoneNumber WorkPhoneNumber { get; set; }
        public FormsOfPayment FormsOfPayment { get; set; }
        public PersonTravelDocuments TravelDocuments { get; set; }
        public CustomerPrograms CustomerPrograms { get; set; }
        public List<PersonAlias> Aliases { get; set; }
    }
}
