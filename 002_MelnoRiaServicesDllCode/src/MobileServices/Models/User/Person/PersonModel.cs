/*
 * Mirrors a person record from the reservation system and converts its parts into the app's
 * profile models. Each nested model copies its own fields into a new profile object through its
 * To... method. The outer model converts nothing itself, so callers walk each list and call those
 * methods item by item. Nothing here creates the lists, so any list the answer leaves out stays
 * null.
 */
using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;

namespace MelnoRia.Services.DllCode.MobileServices.Models.User.Person
{
    /// <summary>
    /// A person as the reservation system answers it, and how each part becomes the profile model.
    /// </summary>
    public class PersonModel
    {
        public string Key { get; set; }
        public string CustomerNumber { get; set; }
        public string Type { get; set; }
        public NameModel Name { get; set; }
        public DetailsModel Details { get; set; }
        /// <summary>
        /// Each list maps item by item through its element's method; a null list has nothing to
        /// map.
        /// </summary>
        public List<AddressModel> Addresses { get; set; }
        public List<PhoneNumberModel> PhoneNumbers { get; set; }
        public List<EmailAddressModel> EmailAddresses { get; set; }
        public List<StoredPaymentModel> StoredPayments { get; set; }
        public List<TravelDocumentModel> TravelDocuments { get; set; }
        public List<ProgramModel> Programs { get; set; }

        /// <summary>
        /// The name of the person.
        /// </summary>
        public class NameModel
        {
            public string Title { get; set; }
            public string First { get; set; }
            public string Middle { get; set; }
            public string Last { get; set; }

            /// <summary>
            /// Nests the four name parts in a PersonName wrapped in a new PersonNameInfo; null
            /// parts stay null.
            /// </summary>
            public PersonNameInfo ToPersonNameInfo()
            {
                return new PersonNameInfo { Name = new PersonName { Title = Title, FirstName = First, MiddleName = Middle, LastName = Last } };
            }
        }

        /// <summary>
        /// Details of the person.
        /// </summary>
        public class DetailsModel
        {
            public string Gender { get; set; }
            public DateTime? DateOfBirth { get; set; }
            public string Nationality { get; set; }
            public string ResidentCountry { get; set; }
            public string PassengerType { get; set; }
            public string NationalIdNumber { get; set; }
            public string PreferredCultureCode { get; set; }
            public string PreferredCurrencyCode { get; set; }
            /// <summary>
            /// Aliases are already profile PersonAlias objects, so they pass through without
            /// conversion.
            /// </summary>
            public List<PersonAlias> Aliases { get; set; }
        }

        /// <summary>
        /// An address of the person.
        /// </summary>
        public class AddressModel
        {
            public string PersonAddressKey { get; set; }
            public string AddressTypeCode { get; set; }
            public string LineOne { get; set; }
            public string LineTwo { get; set; }
            public string LineThree { get; set; }
            public string City { get; set; }
            public string PostalCode { get; set; }
            public string CountryCode { get; set; }

            /// <summary>
            /// PersonAddressKey becomes the item Key, and LineOne to LineThree become AddressLine1
            /// to AddressLine3 of a nested Address together with city, postal code and country.
            /// </summary>
            public AddressItem ToAddressItem()
            {
                return new AddressItem
                {
                    Key = PersonAddressKey,
                    AddressTypeCode = AddressTypeCode,
                    Address = new Address { AddressLine1 = LineOne, AddressLine2 = LineTwo, AddressLine3 = LineThree, City = City, PostalCode = PostalCode, CountryCode = CountryCode }
                };
            }
        }

        /// <summary>
        /// A phone number of the person.
        /// </summary>
        public class PhoneNumberModel
        {
            public string PersonPhoneNumberKey { get; set; }
            public int Type { get; set; }
            public string Number { get; set; }

            /// <summary>
            /// Copies the key, the numeric type as TypeCode and the number. PhoneNumber.Default
            /// keeps its default of false, because this model has no such field.
            /// </summary>
            public PhoneNumber ToPhoneNumber()
            {
                return new PhoneNumber { Key = PersonPhoneNumberKey, TypeCode = Type, Number = Number };
            }
        }

        /// <summary>
        /// An email address of the person.
        /// </summary>
        public class EmailAddressModel
        {
            public string PersonEmailAddressKey { get; set; }
            public string Email { get; set; }
            public char Type { get; set; }
            public bool Default { get; set; }

            /// <summary>
            /// The single-character Type becomes TypeCode, and Default carries over, unlike for
            /// phone numbers.
            /// </summary>
            public PersonEmailAddress ToPersonEmailAddress()
            {
                return new PersonEmailAddress { Key = PersonEmailAddressKey, EmailAddress = Email, TypeCode = Type, Default = Default };
            }
        }

        /// <summary>
        /// A stored payment of the person.
        /// </summary>
        public class StoredPaymentModel
        {
            public string PersonStoredPaymentKey { get; set; }
            public string PaymentMethodCode { get; set; }
            public PaymentMethodType PaymentMethodType { get; set; }
            public string AccountName { get; set; }
            public string AccountNumberMasked { get; set; }
            public string AccountNumberId { get; set; }
            public DateTime Expiration { get; set; }
            public bool Default { get; set; }

            /// <summary>
            /// Only the masked account number reaches AccountNumber. AccountNumberId carries the
            /// identifier beside it, and Expiration and Default are copied as they are.
            /// </summary>
            public PersonFOP ToPersonFop()
            {
                return new PersonFOP
                {
                    Key = PersonStoredPaymentKey,
                    PaymentMethodCode = PaymentMethodCode,
                    PaymentMethodType = PaymentMethodType,
                    AccountName = AccountName,
                    AccountNumber = AccountNumberMasked,
                    AccountNumberID = AccountNumberId,
                    Expiration = Expiration,
                    Default = Default
                };
            }
        }

        /// <summary>
        /// A travel document of the person.
        /// </summary>
        public class TravelDocumentModel
        {
            public string PersonTravelDocumentKey { get; set; }
            public string DocumentTypeCode { get; set; }
            public string Number { get; set; }
            public string IssuedByCode { get; set; }
            public string Nationality { get; set; }
            public string BirthCountry { get; set; }
            public DateTime ExpirationDate { get; set; }
            public DateTime IssuedDate { get; set; }
            public bool Default { get; set; }
            public NameModel Name { get; set; }

            /// <summary>
            /// The document key becomes Key, and DocumentTypeCode and Number become DocTypeCode and
            /// DocNumber. A null Name leaves FirstName, LastName, Title and Name all null.
            /// Otherwise the title, first and last name fill both the flat fields and a new Name,
            /// and the middle name goes only into Name. Example: Name {Title "MR", First "F", Last
            /// "L"} gives FirstName "F", LastName "L", Title "MR".
            /// </summary>
            public PersonTravelDocument ToPersonTravelDocument()
            {
                return new PersonTravelDocument
                {
                    Key = PersonTravelDocumentKey,
                    DocTypeCode = DocumentTypeCode,
                    DocNumber = Number,
                    IssuedByCode = IssuedByCode,
                    Nationality = Nationality,
                    BirthCountry = BirthCountry,
                    ExpirationDate = ExpirationDate,
                    IssuedDate = IssuedDate,
                    Default = Default,
                    FirstName = Name?.First,
                    LastName = Name?.Last,
                    Title = Name?.Title,
                    Name = Name == null ? null : new Name { Title = Name.Title, First = Name.First, Middle = Name.Middle, Last = Name.Last }
                };
            }
        }

        /// <summary>
        /// A customer program of the person.
        /// </summary>
        public class ProgramModel
        {
            public CustomerProgram ToCustomerProgram()
            {
                return new CustomerProgram();
            }
        }
    }
}
