/*
 * Turns member data from the service into the profile and booking models held by UserManager,
 * saves a profile snapshot through DatabaseManager, and sends named messages so subscribers can
 * react. Login runs ParseAndLoad, then ParseUserAndPersonIntoMemberProfile, which builds the
 * Person with ParsePerson, then SaveMemberDataToDatabase; saving reads back from
 * UserManager.Instance.Profile, so the profile must be set before it runs. Bookings arrive either
 * as raw JSON, read by ParseMemberBookingList or ParseMemberBookings, or as MemberBooking lists,
 * which are converted into check-in journeys whose check-in window comes from station time zones
 * and stored settings. The ConvertToMember methods go the other way and build nested IDs by
 * joining the record locator, sell keys and passenger keys. Failures are reported to GoAppCenter:
 * the collection parsers rethrow, while the top-level methods return false or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;
using MelnoRia.Services.DllCode.MobileServices.Models.User;
using MelnoRia.Services.DllCode.MobileServices.Models.User.Person;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.Helpers;
using Newtonsoft.Json.Linq;
using Quabevik.MelnoRia.Services.Helpers;
using Xamarin.Forms;
using Segment = MelnoRia.Services.DllCode.MobileViewModels.Models.Segment;
using Segments = MelnoRia.Services.DllCode.MobileViewModels.Models.Segments;
using LegItems = MelnoRia.Services.DllCode.MobileViewModels.Models.LegItems;
using CheckInJourney = MelnoRia.Services.DllCode.MobileViewModels.Models.CheckInJourney;
using BookingCheckInSettings = MelnoRia.Services.DllCode.MobileServices.Models.Settings.BookingCheckInSettings;
using Gender = MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations.Gender;
using PaymentStatus = MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations.PaymentStatus;
using FlightType = MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations.FlightType;
using UserData = MelnoRia.Services.DllCode.MobileServices.Models.User.User;
using Passenger = MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.Passenger;
using PersonStoredPaymentModel = MelnoRia.Services.DllCode.MobileServices.Models.User.Person.PersonModel.StoredPaymentModel;

namespace MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers
{
    /// <summary>
    /// Holds no fields; all shared state lives in the UserManager.Instance and
    /// DatabaseManager.Instance singletons, so every instance of this helper reads and changes the
    /// same data.
    /// </summary>
    public class UserManagerServiceHelper
    {
        /// <summary>
        /// The travel-document notifications change no state; each only posts its message name on
        /// the main thread, with this helper as the sender.
        /// </summary>
        public void NotifyUpdateDocWasSuccessful()
        {
            MessagingCenterWrapper.SendOnMainThread(this, "Travel_Document_Updated");
        }

        public void NotifyAddDocWasSuccessful()
        {
            MessagingCenterWrapper.SendOnMainThread(this, "Travel_Document_Added");
        }

        public void NotifyDeleteDocWasSuccessful()
        {
            MessagingCenterWrapper.SendOnMainThread(this, "Travel_Document_Deleted");
        }

        /// <summary>
        /// Bookings_Updated is sent on every call, while the boarding-pass count message follows it
        /// only when a member is logged in.
        /// </summary>
        public void NotifyBookingsUpdated()
        {
            MessagingCenterWrapper.SendOnMainThread(this, "Bookings_Updated");
            if (UserManager.Instance.IsLoggedIn)
            {
                MessagingCenterWrapper.SendOnMainThread(this, "Update_Member_Boarding_Pass_Count");
            }
        }

        /// <summary>
        /// IsRestore is set before the message goes out. A subscriber that reads
        /// UserManager.Instance.IsRestore while handling the message therefore sees true with
        /// Restore_Login_Successful and false with Login_Successful.
        /// </summary>
        public void NotifyLoginWasSuccessful(bool isRestore = false)
        {
            if (isRestore)
            {
                UserManager.Instance.IsRestore = true;
                MessagingCenterWrapper.SendOnMainThread(this, "Restore_Login_Successful");
            }
            else
            {
                UserManager.Instance.IsRestore = false;
                MessagingCenterWrapper.SendOnMainThread(this, "Login_Successful");
            }
        }

        public void NotifyAddStoredPaymentWasSuccessful()
        {
            MessagingCenterWrapper.SendOnMainThread(this, "Stored_Payment_Added");
        }

        /// <summary>
        /// Unlike the other notifications, this calls MessagingCenter.Send directly, so subscribers
        /// run on the calling thread. MessagingCenter delivers it only to subscribers registered
        /// with UserManagerServiceHelper as the sender type.
        /// </summary>
        public void NotifyStoredPaymentsUpdated()
        {
            MessagingCenter.Send(this, "Stored_Payments_Updated");
        }

        public void NotifyDeleteStoredPaymentWasSuccessful()
        {
            MessagingCenterWrapper.SendOnMainThread(this, "Stored_Payment_Deleted");
        }

        public bool ParseAndLoadRegisterResponse(JObject content)
        {
            return true;
        }

        /// <summary>
        /// Clears the stored old password and the launch option, then reuses the Login_Successful
        /// message, so the handlers for a normal login also run after a password change.
        /// </summary>
        public void NotifyChangePasswordWasSuccessful()
        {
            UserManager.Instance.Profile.OldPassword = string.Empty;
            UserManager.Instance.LaunchOption = null;
            MessagingCenterWrapper.SendOnMainThread(this, "Login_Successful");
        }

        /// <summary>
        /// Both JObjects must be non-null, because their "data" indexers are read directly. A
        /// missing "data" key gives a null model, not an exception. A null person model makes
        /// ParsePerson return null, so the profile is stored with a null Person, and
        /// SaveMemberDataToDatabase then fails inside its try and returns false. Saving runs only
        /// when parsing succeeded.
        /// </summary>
        public bool ParseAndLoad(JObject userContent, JObject personContent)
        {
            var userModel = userContent["data"]?.ToObject<UserData>();
            var personModel = personContent["data"]?.ToObject<PersonModel>();
            var result = ParseUserAndPersonIntoMemberProfile(userModel, personModel);
            if (result)
            {
                return SaveMemberDataToDatabase();
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a StoredMemberProfile from UserManager.Instance.Profile and passes it to
        /// DatabaseManager. Any exception, such as a null Person, Name or FormsOfPayment, is
        /// reported to GoAppCenter and returns false. Since SaveMemberData is the last step in the
        /// try, nothing is saved when an earlier step throws.
        /// </summary>
        public bool SaveMemberDataToDatabase()
        {
            try
            {
                var memberProfile = UserManager.Instance.Profile;

                // EmailAddress is the first address flagged Default; with no default, or no email
                // list, it is null.
                var memberData = new StoredMemberProfile
                {
                    TitleKey = memberProfile.Person.Name.Name.Title,
                    FirstName = memberProfile.Person.Name.Name.FirstName,
                    LastName = memberProfile.Person.Name.Name.LastName,
                    CustomerNumber = memberProfile.Person.CustomerNumber,
                    EmailAddress =
                        memberProfile.Person.EmailAddresses?.Items?.Find(e => e.Default)?.EmailAddress
                };

                // Without a birth date, DOB keeps its default value.
                if (memberProfile.Person.DateOfBirth.HasValue)
                {
                    memberData.DOB = memberProfile.Person.DateOfBirth.Value;
                }

                memberData.PersonID = memberProfile.Person.PersonId;

                memberData.FormsOfPayment = memberProfile.Person.FormsOfPayment.Items;

                // Travel documents are copied only when the collection exists; otherwise
                // TravelDocuments keeps its default.
                if (memberProfile.Person.TravelDocuments != null)
                {
                    var storedPersonDoc = ConvertPersonDocToStoredDoc(memberProfile.Person.TravelDocuments.Items);
                    memberData.TravelDocuments = storedPersonDoc;
                }

                if (memberProfile.Person.FormsOfPayment != null)
                {
                    memberData.FormsOfPayment = memberProfile.Person.FormsOfPayment.Items;
                }

                // Takes the first address flagged Default. With no address list, or no default
                // entry, a new empty Address is used instead, so the address fields below get that
                // empty Address's values rather than throwing.
                var defaultAddress = memberProfile.Person.Addresses != null &&
                                     memberProfile.Person.Addresses.Items
                                         .FindAll(a => a.Default == true)
                                         .Count > 0
                    ? memberProfile.Person.Addresses.Items
                        .Find(a => a.Default == true).Address
                    : new Address();
                memberData.AddressLine1 = defaultAddress.AddressLine1;
                memberData.AddressLine2 = defaultAddress.AddressLine2;
                memberData.AddressLine3 = defaultAddress.AddressLine3;
                memberData.City = defaultAddress.City;
                memberData.CountryCode = defaultAddress.CountryCode;
                memberData.PostalCode = defaultAddress.PostalCode;
                memberData.ProvinceState = defaultAddress.ProvinceState;

                // The login time is recorded in local time, not UTC.
                memberData.LastUserLogin = DateTime.Now;

                DatabaseManager.Instance.SaveMemberData(memberData);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds each document to the result in input order, so the output count equals the input
        /// count. An empty list gives an empty list; a null list throws, and
        /// SaveMemberDataToDatabase catches that.
        /// </summary>
        private List<StoredPersonDoc> ConvertPersonDocToStoredDoc(List<PersonTravelDocument> personTravelDocs)
        {
            var docs = new List<StoredPersonDoc>();
            foreach (var personTD in personTravelDocs)
            {
                var storedPersonDoc = new StoredPersonDoc();
                storedPersonDoc = personTD;
                docs.Add(storedPersonDoc);
            }

            return docs;
        }

        // Reset all user data.  This makes the app appear as if a user has not logged in before
        public void ResetUserData()
        {
            // In-memory state is cleared first, then the stored member data, the boarding passes
            // and the credentials. Logout_Successful is sent last, so subscribers see the fully
            // reset state when they handle it.
            UserManager.Instance.IsRestore = false;
            UserManager.Instance.ClearProfile();
            UserManager.Instance.Bookings = new BookingDataModel();
            DatabaseManager.Instance.DeleteMemberData();
            DeleteUserBoardingPasses();
            ClearSecureCredentials();
            MessagingCenterWrapper.SendOnMainThread(this, "Logout_Successful");
        }

        public void DeleteUserBoardingPasses()
        {
            DatabaseManager.Instance.DeleteBoardingPasses();
        }

        /// <summary>
        /// Replaces UserManager.Instance.Profile with a new MemberProfile that holds the given user
        /// and the Person from ParsePerson. Storing the email has its own try, so a storage failure
        /// is only reported and the method still returns true. If ParsePerson throws, the previous
        /// profile stays in place and the method returns false.
        /// </summary>
        public bool ParseUserAndPersonIntoMemberProfile(UserData userModel, PersonModel personModel)
        {
            try
            {
                var person = ParsePerson(personModel);
                var profile = new MemberProfile { User = userModel, Person = person };
                UserManager.Instance.Profile = profile;
                try
                {
                    // With no default email, or no person at all, an empty string is stored.
                    GoSecureCredentialStorageHelper.Instance.StoreEmailCredentialsSecurely(profile?.Person?.EmailAddresses
                                                                                               ?.Items?.FirstOrDefault(i => i.Default)
                                                                                               ?.EmailAddress ?? string.Empty);
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }

                return true;
            }

            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return false;
            }
        }

        public AuthorizationInfo ParseAuthorizationInfo(JToken jsonObject)
        {
            if (jsonObject == null) return null;

            var authorizationInfo = new AuthorizationInfo();

            return authorizationInfo;
        }

        /// <summary>
        /// Returns null for a null model. Details and Name are read without null checks, so a model
        /// lacking either throws NullReferenceException. A Gender string that matches no enum
        /// member makes Enum.Parse throw. Each collection is rebuilt item by item through its To
        /// conversion, and a null source collection gives an empty collection, never null.
        /// </summary>
        public Person ParsePerson(PersonModel personModel)
        {
            if (personModel == null)
                return null;

            var person = new Person();
            var addresses = new Addresses();

            if (personModel.Addresses != null)
            {
                foreach (var address in personModel.Addresses)
                {
                    addresses.Items.Add(address.ToAddressItem());
                }
            }

            person.Addresses = addresses;

            // Home and work addresses are the first items whose AddressTypeCode is "H" or "W".
            // Items with a null code fail the null-conditional comparison, and with no match the
            // property is null.
            var homePersonAddress = addresses.Items?.FirstOrDefault(a => a.AddressTypeCode?.Equals("H") == true);
            var workPersonAddress = addresses.Items?.FirstOrDefault(a => a.AddressTypeCode?.Equals("W") == true);

            person.HomeAddress = homePersonAddress;

            var personPhoneNumbers = new PersonPhoneNumbers();

            if (personModel.PhoneNumbers != null)
            {
                foreach (var phoneNumber in personModel.PhoneNumbers)
                {
                    personPhoneNumbers.Items.Add(phoneNumber.ToPhoneNumber());
                }
            }

            person.PhoneNumbers = personPhoneNumbers;

            // Following the variable names, the first phone item with TypeCode 4 becomes fax, 1
            // home, 3 mobile and 2 work. Fax, home and mobile are wrapped in new PersonPhoneNumber
            // objects, while the work item is assigned as found.
            var fax = personPhoneNumbers.Items?.FirstOrDefault(p => p.TypeCode == 4);
            var home = personPhoneNumbers.Items?.FirstOrDefault(p => p.TypeCode == 1);
            var mobile = personPhoneNumbers.Items?.FirstOrDefault(p => p.TypeCode == 3);
            var work = personPhoneNumbers.Items?.FirstOrDefault(p => p.TypeCode == 2);

            person.FaxPhoneNumber = new PersonPhoneNumber(fax);
            person.HomePhoneNumber = new PersonPhoneNumber(home);
            person.MobilePhoneNumber = new PersonPhoneNumber(mobile);
            person.WorkPhoneNumber = work;

            // The model's Key is written to both Key and PersonId.
            person.CultureCode = personModel.Details.PreferredCultureCode;
            person.CurrencyCode = personModel.Details.PreferredCurrencyCode;
            person.CustomerNumber = personModel.CustomerNumber;
            person.Key = personModel.Key;
            person.PersonId = personModel.Key;

            var customerPrograms = new CustomerPrograms();
            if (personModel.Programs != null)
            {
                foreach (var personProgram in personModel.Programs)
                {
                    customerPrograms.Items.Add(personProgram.ToCustomerProgram());
                }
            }

            person.CustomerPrograms = customerPrograms;

            // DateOfBirth is assigned only when present, so a null birth date keeps the Person's
            // default.
            if (personModel.Details.DateOfBirth != null)
            {
                person.DateOfBirth = personModel.Details.DateOfBirth;
            }

            var emailAddresses = new EmailAddresses();

            if (personModel.EmailAddresses != null)
            {
                foreach (var emailAddress in personModel.EmailAddresses)
                {
                    emailAddresses.Items.Add(emailAddress.ToPersonEmailAddress());
                }
            }

            person.EmailAddresses = emailAddresses;

            var formsOfPayment = new FormsOfPayment();
            if (personModel.StoredPayments != null)
            {
                foreach (var personStoredPaymentModel in personModel.StoredPayments)
                {
                    formsOfPayment.Items.Add(personStoredPaymentModel.ToPersonFop());
                }
            }

            person.FormsOfPayment = formsOfPayment;

            // Gender is parsed ignoring case, so "male" and "MALE" map to the same member. A null
            // or empty string leaves Gender unset.
            if (!string.IsNullOrEmpty(personModel.Details.Gender))
            {
                person.Gender = (Gender)Enum.Parse(typeof(Gender), personModel.Details.Gender, true);
            }

            person.Name = personModel.Name.ToPersonNameInfo();
            person.NationalIdNumber = personModel.Details.NationalIdNumber;
            person.Nationality = personModel.Details.Nationality;
            person.PassengerType = personModel.Details.PassengerType;
            // TypeCode is compared with a char here: the personal email is the first item with
            // 'P', and the work email below is the first item with 'B'. With no match the property
            // is null.
            person.PersonalEmailAddress = emailAddresses.Items.FirstOrDefault(e => e.TypeCode.Equals('P'));
            person.PersonId = personModel.Key;
            person.ResidentCountry = personModel.Details.ResidentCountry;

            var personTravelDocuments = new PersonTravelDocuments();
            if (personModel.TravelDocuments != null)
            {
                foreach (var travelDocument in personModel.TravelDocuments)
                {
                    personTravelDocuments.Items.Add(travelDocument.ToPersonTravelDocument());
                }
            }

            person.TravelDocuments = personTravelDocuments;

            person.PersonType = personModel.Type;

            person.WorkAddress = workPersonAddress;
            person.WorkEmailAddress = emailAddresses.Items.FirstOrDefault(e => e.TypeCode.Equals('B'));

            person.Aliases = personModel.Details.Aliases;

            return person;
        }

        /// <summary>
        /// Null input gives null, and an empty token gives an empty Addresses. Default comes from
        /// each raw element's "default" property, not from the deserialized Address, while Key and
        /// AddressTypeCode are copied up from the Address. Unlike the top-level methods, any
        /// exception is reported and then rethrown, so callers must handle it.
        /// </summary>
        public Addresses ParseAddresses(JToken addressesJson)
        {
            if (addressesJson == null)
                return null;

            var addresses = new Addresses();

            try
            {
                foreach (var address in addressesJson)
                {
                    var item = address.ToObject<Address>();
                    if (item != null)
                    {
                        addresses.Items.Add(new AddressItem
                        {
                            Address = item,
                            Default = address["default"].Value<bool>(),
                            Key = item.Key,
                            AddressTypeCode = item.AddressTypeCode
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                throw;
            }

            return addresses;
        }

        /// <summary>
        /// Deserializes each element to PhoneNumber and skips elements that come back null. Null
        /// input gives null, and exceptions are reported and rethrown.
        /// </summary>
        public PersonPhoneNumbers ParsePhoneNumbers(JToken phoneNumbersJson)
        {
            if (phoneNumbersJson == null)
                return null;

            var personPhoneNumbers = new PersonPhoneNumbers();
            try
            {
                foreach (var phoneNumber in phoneNumbersJson)
                {
                    var personPhoneItem = phoneNumber.ToObject<PhoneNumber>();
                    if (personPhoneItem != null)
                    {
                        personPhoneNumbers.Items.Add(personPhoneItem);
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                throw;
            }

            return personPhoneNumbers;
        }

        /// <summary>
        /// There are three outcomes. A null argument gives null; a missing or empty "data" token
        /// gives an empty FormsOfPayment; otherwise each stored payment in "data" is converted
        /// through ToPersonFop. A "data" value that does not deserialize as a list of stored
        /// payments makes ToObject throw, which is reported and rethrown.
        /// </summary>
        public FormsOfPayment ParseFormsOfPayment(JObject storedPaymentsJson)
        {
            if (storedPaymentsJson == null)
                return null;

            var formsOfPayment = new FormsOfPayment();

            try
            {
                var fops = storedPaymentsJson["data"];
                if (fops == null || !fops.HasValues)
                    return formsOfPayment;

                var storedPayments = fops.ToObject<List<PersonStoredPaymentModel>>();
                foreach (var storedPayment in storedPayments)
                {
                    formsOfPayment.Items.Add(storedPayment.ToPersonFop());
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                throw;
            }

            return formsOfPayment;
        }

        /// <summary>
        /// Null input gives null, and elements that deserialize to null are skipped. Exceptions are
        /// reported and rethrown rather than swallowed.
        /// </summary>
        public PersonTravelDocuments ParseTravelDocuments(JToken travelDocumentsJson)
        {
            if (travelDocumentsJson == null)
                return null;

            var personTravelDocuments = new PersonTravelDocuments();
            try
            {
                foreach (var document in travelDocumentsJson)
                {
                    var item = document.ToObject<PersonTravelDocument>();
                    if (item != null)
                    {
                        personTravelDocuments.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                throw;
            }

            return personTravelDocuments;
        }

        /// <summary>
        /// Follows the same pattern for email addresses: null in gives null out, null items are
        /// dropped, and errors propagate after reporting.
        /// </summary>
        public EmailAddresses ParseEmailAddresses(JToken emailsJson)
        {
            if (emailsJson == null)
                return null;

            var emailAddresses = new EmailAddresses();
            try
            {
                foreach (var email in emailsJson)
                {
                    var item = email.ToObject<PersonEmailAddress>();
                    if (item != null)
                    {
                        emailAddresses.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                throw;
            }

            return emailAddresses;
        }

        /// <summary>
        /// Deserializes the first child token of each element, not the element itself. When
        /// programsJson is an object, each element is a property and First is its value; elements
        /// without children are skipped.
        /// </summary>
        public CustomerPrograms ParseCustomerPrograms(JToken programsJson)
        {
            if (programsJson == null)
                return null;
            var customerPrograms = new CustomerPrograms();
            try
            {
                foreach (var program in programsJson)
                {
                    var item = program.First;
                    if (item != null)
                    {
                        customerPrograms.Items.Add(item.ToObject<CustomerProgram>());
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                throw;
            }

            return customerPrograms;
        }

        /// <summary>
        /// Returns null for missing input and on any error, but an empty "data" array gives an
        /// empty BookingDataModel, so callers can tell a member with no bookings from a failure.
        /// Every item must carry origin, destination, recordLocator, bookingKey, flightDate,
        /// name.first, name.last and expiredDate. A missing field throws NullReferenceException,
        /// which is caught and makes the whole result null.
        /// </summary>
        public BookingDataModel ParseMemberBookingList(JObject content)
        {
            try
            {
                if (content == null)
                    return null;
                var memberBookingsJSON = content["data"];
                if (memberBookingsJSON == null)
                    return null;
                var memberData = new BookingDataModel();

                if (memberBookingsJSON.Count() == 0)
                    return new BookingDataModel(); //A member may check in even when they have no bookings

                foreach (var bookingItem in memberBookingsJSON)
                {
                    // The dates go through Value<DateTime>, so a value that cannot convert also
                    // fails the whole list, not just this item.
                    var bookingDetail = new BookingDetail
                    {
                        FromCity = bookingItem["origin"].ToString(),
                        ToCity = bookingItem["destination"].ToString(),
                        RecordLocator = bookingItem["recordLocator"].ToString(),
                        Key = bookingItem["bookingKey"].ToString(),
                        FlightDate = bookingItem["flightDate"].Value<DateTime>(),
                        BookingContact = new Contact
                        {
                            FirstName = bookingItem["name"]["first"].ToString(),
                            LastName = bookingItem["name"]["last"].ToString(),
                        },
                        ExpiredDate = bookingItem["expiredDate"].Value<DateTime>()
                    };
                    memberData.BookingData.Add(bookingDetail);
                }

                return memberData;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return null;
            }
        }

        /// <summary>
        /// Deserializes "myBookings" in one pass, then re-reads the raw bookingData array by index
        /// to fill segments and legs through ParseSegments, so BookingData order must match the
        /// JSON array order. UserManager.Instance.Bookings is replaced, and Bookings_Updated sent,
        /// only after every booking parses. Any failure returns false and keeps the previous
        /// bookings.
        /// </summary>
        public bool ParseMemberBookings(JObject content)
        {
            try
            {
                var memberData = content["myBookings"].ToObject<BookingDataModel>();

                for (int i = 0; i < memberData.BookingData.Count; i++)
                {
                    memberData.BookingData[i] =
                        ParseSegments(content["myBookings"]["bookingData"][i], memberData.BookingData[i]);
                }

                UserManager.Instance.Bookings = memberData;
                NotifyBookingsUpdated();

                return true;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return false;
            }
        }

        /// <summary>
        /// For each check-in journey i, replaces Segments with a fresh deserialization of that
        /// journey's segments JSON, then sets each segment j's LegItems from its "legs" token.
        /// CheckInJourneys must already hold an entry for every index in the JSON; a shorter list
        /// throws, which ParseMemberBookings catches. For example, two journeys with three segments
        /// and one segment lead to four LegItems assignments.
        /// </summary>
        private BookingDetail ParseSegments(JToken tokenValue, BookingDetail bookingDetail)
        {
            var checkInJourneysValue = tokenValue["checkInJourneys"];
            for (int i = 0; i < checkInJourneysValue.Count(); i++)
            {
                var segmentsJson = checkInJourneysValue[i]["journey"]["segments"];
                bookingDetail.CheckInJourneys[i].Journey.Segments = segmentsJson.ToObject<Segments>();
                for (int j = 0; j < segmentsJson["items"].Count(); j++)
                {
                    var legItemsObject = segmentsJson["items"][j]["legs"];
                    bookingDetail.CheckInJourneys[i].Journey.Segments.Items[j].LegItems =
                        legItemsObject.ToObject<LegItems>();
                }
            }

            return bookingDetail;
        }

        /// <summary>
        /// ResetUserData calls this last, after the stored member data and boarding passes are
        /// deleted.
        /// </summary>
        public void ClearSecureCredentials()
        {
            var userManager = UserManager.Instance;
            userManager.DeleteCredentials();
        }

        /// <summary>
        /// memberBookings and each booking's Journeys must be non-null, and each journey needs at
        /// least one segment, or First/Last throws. FromCity is the first journey's first origin
        /// and ToCity the last journey's last destination: journeys AAA to BBB to CCC and then CCC
        /// to AAA give FromCity AAA and ToCity AAA. PaymentStatus is parsed case-sensitively, and
        /// the ArgumentException for an unknown name is not caught here.
        /// </summary>
        public BookingDataModel ConvertMemberBookingsToBookingData(List<MemberBooking> memberBookings)
        {
            var bookingDataModel = new BookingDataModel
            {
                BookingData = new List<BookingDetail>()
            };
            foreach (var memberBooking in memberBookings)
            {
                var bookingDetail = new BookingDetail
                {
                    BookingDate = memberBooking.BookingDate,
                    CreatedDate = memberBooking.CreatedDate,
                    RecordLocator = memberBooking.RecordLocator,
                    NumericRecordLocator = memberBooking.RecordLocator,
                    Status = memberBooking.BookingStatus,
                    FromCity = memberBooking.Journeys?.First().Segments.First().Origin,
                    ToCity = memberBooking.Journeys?.Last().Segments.Last().Destination,
                    CheckInJourneys = convertToCheckinJourneys(memberBooking.Journeys),
                    PaymentStatus = (PaymentStatus)Enum.Parse(typeof(PaymentStatus), memberBooking.PaymentStatus),
                    Passengers = memberBooking.Passengers
                };

                bookingDataModel.BookingData.Add(bookingDetail);
            }

            return bookingDataModel;
        }

        /// <summary>
        /// Keys the result by PaxKey. A duplicate key makes Dictionary.Add throw ArgumentException
        /// and a null key throws ArgumentNullException, either of which stops the whole conversion.
        /// </summary>
        public Dictionary<string, Passenger> ConvertMemberPaxToNormalPax(List<MemberBookingPax> memberPassengers)
        {
            var passengers = new Dictionary<string, Passenger>();
            foreach (var memberBookingPax in memberPassengers)
            {
                passengers.Add(memberBookingPax.PaxKey, memberBookingPax.ToPassenger());
            }

            return passengers;
        }

        /// <summary>
        /// Each journey's STD comes from its first segment's DepartureTime and its STA from its
        /// last segment's ArrivalTime. Times and stations are written to both the CheckInJourney
        /// and its inner Journey, so either can be read. A journey with no segments throws from
        /// First(). FlightType is parsed case-sensitively, and the raw string is kept in
        /// JourneyFlightType.
        /// </summary>
        private List<CheckInJourney> convertToCheckinJourneys(List<MemberBookingJourney> journeys)
        {
            var checkinJourneys = new List<CheckInJourney>();

            foreach (var journey in journeys)
            {
                var ciJourney = new CheckInJourney
                {
                    Journey = new Models.Journey
                    {
                        SellKey = journey.JourneyKey,
                        RecordLocator = journey.RecordLocator,
                        Segments = convertToCheckinSegments(journey.Segments),
                        FlightType = (FlightType)Enum.Parse(typeof(FlightType), journey.FlightType),
                        JourneyFlightType = journey.FlightType
                    }
                };
                var segmentDetailFirst = ciJourney.Journey.Segments?.Items.First();
                var segmentDetailLast = ciJourney.Journey.Segments?.Items.Last();
                ciJourney.STD = segmentDetailFirst.DepartureTime;
                ciJourney.STA = segmentDetailLast.ArrivalTime;
                ciJourney.Journey.STD = ciJourney.STD;
                ciJourney.Journey.STA = ciJourney.STA;
                ciJourney.DepartureStation = segmentDetailFirst.DepartureStation;
                ciJourney.Journey.DepartureStation = segmentDetailFirst.DepartureStation;
                ciJourney.ArrivalStation = segmentDetailLast.ArrivalStation;
                ciJourney.Journey.ArrivalStation = segmentDetailLast.ArrivalStation;
                ciJourney.AllPassengersCheckedIn = journey.AllPassengersCheckedIn;

                // The check-in settings are read from the database once per journey, inside the
                // loop.
                var bookingCheckinSettings = DatabaseManager.Instance.GetBookingCheckInSettings();

                updateCheckinWindow(ciJourney, bookingCheckinSettings);

                checkinJourneys.Add(ciJourney);
            }

            return checkinJourneys;
        }

        /// <summary>
        /// Computes the check-in window in UTC from the inner Journey's DepartureDate, converted
        /// from the departure station's time zone. If no station in ResourcesManager matches
        /// DepartureStation by IATA code, the window stays unset. Each bound is the UTC departure
        /// minus its offset and is set only when that offset is present. Example: a 10:00 departure
        /// two hours ahead of UTC is 08:00 UTC, so a 24-hour open offset gives 08:00 UTC the day
        /// before and a 1-hour close offset gives 07:00 UTC.
        /// </summary>
        private void updateCheckinWindow(CheckInJourney checkInJourney, BookingCheckInSettings bookingCheckInSettings)
        {
            var departureDateTimeToUpdate = checkInJourney.Journey.DepartureDate;
            var station =
                ResourcesManager.Instance.Stations.FirstOrDefault(arg => arg.IATACode == checkInJourney.DepartureStation);
            if (station == null)
            {
                return;
            }
            var utcDateTimeToUpdate = TimeZoneHelper.ConvertToUtc(departureDateTimeToUpdate, station.TimeZoneCode);
            if (bookingCheckInSettings.CheckedInOpenOffset != null)
            {
                checkInJourney.CheckInOpenUtcDate = utcDateTimeToUpdate - bookingCheckInSettings.CheckedInOpenOffset;
            }

            if (bookingCheckInSettings.CheckedInCloseOffset != null)
            {
                checkInJourney.CheckInCloseUtcDate = utcDateTimeToUpdate - bookingCheckInSettings.CheckedInCloseOffset;
            }
        }

        /// <summary>
        /// OpSuffix goes from string to char through Convert.ToChar, which needs exactly one
        /// character and otherwise throws FormatException; null stays null. ConvertToMemberSegments
        /// reverses this, so "A" becomes 'A' and then "A" again. PaxSeats must be non-null, because
        /// convertToCheckinPaxSeats iterates it.
        /// </summary>
        private Models.Segments convertToCheckinSegments(List<MemberBookingSegment> memberSegments)
        {
            var checkinSegments = new Models.Segments();
            foreach (var memberSegment in memberSegments)
            {
                var ciSegment = new Segment
                {
                    Origin = memberSegment.Origin,
                    Destination = memberSegment.Destination,
                    DepartureTime = memberSegment.DepartureTime,
                    ArrivalTime = memberSegment.ArrivalTime,
                    SellKey = memberSegment.SegmentKey,
                    PaxSeats = convertToCheckinPaxSeats(memberSegment.PaxSeats),
                    FlightDesignator = new FlightDesignator
                    {
                        CarrierCode = memberSegment.CarrierCode,
                        FlightNumber = memberSegment.FlightNumber,
                        OpSuffix = memberSegment.OpSuffix != null ? Convert.ToChar(memberSegment.OpSuffix) : (char?)null
                    }
                };
                checkinSegments.Items.Add(ciSegment);
            }

            return checkinSegments;
        }

        /// <summary>
        /// Maps each member seat to a PassengerSeat, keeping PaxKey and UnitDesignator in the same
        /// order; an empty list gives an empty list.
        /// </summary>
        private List<PassengerSeat> convertToCheckinPaxSeats(List<MemberPaxSeat> memberPaxSeats)
        {
            var passengerSeats = new List<PassengerSeat>();
            foreach (var memberPaxSeat in memberPaxSeats)
            {
                var paxSeat = new PassengerSeat
                {
                    UnitDesignator = memberPaxSeat.UnitDesignator,
                    PassengerKey = memberPaxSeat.PaxKey
                };
                passengerSeats.Add(paxSeat);
            }

            return passengerSeats;
        }

        //This function will be used for check in and ReservationData is not yet available.
        //Therefore, the RecordLocator is passed in as a parameter separately instead of taking it from ReservationData in the BookingManager
        public List<MemberBookingJourney> ConvertToMemberJourneys(List<CheckInJourney> checkInJourneys,
                                                                  string recordLocator)
        {
            var memberJourneys = new List<MemberBookingJourney>();

            foreach (var journey in checkInJourneys)
            {
                var memberJourney = new MemberBookingJourney
                {
                    RecordLocator = recordLocator,
                    JourneyKey = journey.Journey.SellKey,
                    FlightType = journey.JourneyFlightType,
                    JourneyID = recordLocator + journey.Journey.SellKey,//JourneyID is the concatenation of recordLocator + sellKey.
                    AllPassengersCheckedIn = journey.AllPassengersCheckedIn
                };
                // Segments are converted only after memberJourney exists, because
                // ConvertToMemberSegments reads its JourneyID to build segment IDs. For example,
                // record locator ABC123 and sell key K1 give JourneyID ABC123K1.
                memberJourney.Segments = ConvertToMemberSegments(journey.Journey.Segments, memberJourney);

                memberJourneys.Add(memberJourney);
            }

            return memberJourneys;
        }

        /// <summary>
        /// SegmentID extends the journey's ID with the segment's sell key: JourneyID ABC123K1 and
        /// sell key S1 give ABC123K1S1. FlightDesignator must be non-null. Seats are converted only
        /// when PaxSeats has items; a null or empty list leaves the member segment's PaxSeats at
        /// its default.
        /// </summary>
        public List<MemberBookingSegment> ConvertToMemberSegments(Segments segments, MemberBookingJourney memberJourney)
        {
            var memberSegments = new List<MemberBookingSegment>();
            foreach (var segment in segments.Items)
            {
                var memberSegment = new MemberBookingSegment
                {
                    Origin = segment.Origin,
                    Destination = segment.Destination,
                    DepartureTime = segment.DepartureTime,
                    ArrivalTime = segment.ArrivalTime,
                    SegmentKey = segment.SellKey,
                    FlightNumber = segment.FlightDesignator.FlightNumber,
                    CarrierCode = segment.FlightDesignator.CarrierCode,
                    OpSuffix = segment.FlightDesignator.OpSuffix.HasValue ? segment.FlightDesignator.OpSuffix.Value.ToString() : null,
                    JourneyID = memberJourney.JourneyID,
                    SegmentID = memberJourney.JourneyID + segment.SellKey
                };
                if (segment.PaxSeats?.Count > 0)
                {
                    memberSegment.PaxSeats =
                        ConvertToMemberPaxSeats(segment.PaxSeats, memberSegment);
                }

                memberSegments.Add(memberSegment);
            }

            return memberSegments;
        }

        /// <summary>
        /// Each seat's ID extends the segment's ID with the passenger key: SegmentID ABC123K1S1 and
        /// passenger key P1 give ABC123K1S1P1. memberSegment.SegmentID must be set before this
        /// call, as ConvertToMemberSegments does in its initializer.
        /// </summary>
        public List<MemberPaxSeat> ConvertToMemberPaxSeats(List<PassengerSeat> paxSeats, MemberBookingSegment memberSegment)
        {
            var memberPaxSeats = new List<MemberPaxSeat>();
            foreach (var paxSeat in paxSeats)
            {
                var seat = new MemberPaxSeat
                {
                    PaxKey = paxSeat.PassengerKey,
                    UnitDesignator = paxSeat.UnitDesignator,
                    SegmentID = memberSegment.SegmentID,//PaxSeatID is the concatenation of SegmentID + PaxKey.
                    PaxSeatID = memberSegment.SegmentID + paxSeat.PassengerKey
                };
                memberPaxSeats.Add(seat);
            }

            return memberPaxSeats;
        }
    }
}
