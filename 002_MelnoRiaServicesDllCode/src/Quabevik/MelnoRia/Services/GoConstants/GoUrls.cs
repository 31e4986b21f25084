/*
 * Builds the address strings the client uses for its remote calls, each exposed as a static
 * read-only property. Most getters concatenate BaseUrl, sometimes with NskApiPrefix and
 * ApiVersion, with a fixed path. Those three names are inherited from Urls. Nothing is cached, so
 * every read reflects the inherited values at that moment. Many results carry numbered {0}, {1}
 * slots that the caller fills in, and arguments bind by number, not by where a slot appears in the
 * text. One group strips "/api" from BaseUrl to reach paths outside that root, a few return
 * absolute addresses that ignore BaseUrl, and two return GraphQL text instead of an address.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using System;
using System.Collections.Generic;

namespace Quabevik.MelnoRia.Services.GoConstants
{
    /// <summary>
    /// Declares no fields of its own; every member is a static getter that reads the inherited
    /// prefixes, so callers never need an instance.
    /// </summary>
    public class GoUrls : Urls
    {
        /// <summary>
        /// Slots {0}, {1} and {2} take latitude, longitude and IP in that order. Values are
        /// inserted verbatim, so any URL encoding must happen before formatting.
        /// </summary>
        public static string GeoCurrency
        {
            get
            {
                return BaseUrl + ApiVersion + "currency/GeoCurrency?lat={0}&lon={1}&IP={2}";
            }
        }

        public static string CurrencyList
        {
            get
            {
                return BaseUrl + ApiVersion + "currency/list";
            }
        }

        /// <summary>
        /// Takes the same three slots as GeoCurrency, but the key is spelled ip here rather than
        /// IP; keep each spelling as written when editing.
        /// </summary>
        public static string GetCurrencyPreference
        {
            get
            {
                return BaseUrl + ApiVersion + "currency/CurrenciesWithPreference?lat={0}&lon={1}&ip={2}";
            }
        }

        public static string GatewayList
        {
            get
            {
                return BaseUrl + ApiVersion + "Payment/SupportedGateways";
            }
        }

        /// <summary>
        /// Slots are promo code, currency code and culture code, in that order. IsApplyPromoAllowed
        /// below uses the same layout with a different action.
        /// </summary>
        public static string IsPromoCodeAllowed
        {
            get
            {
                return BaseUrl + ApiVersion + "Booking/Promotion/IsPromoCodeAllowed?promocode={0}&currencyCode={1}&cultureCode={2}";
            }
        }

        public static string IsApplyPromoAllowed
        {
            get
            {
                return BaseUrl + ApiVersion + "Booking/Promotion/IsApplyPromoAllowed?promocode={0}&currencyCode={1}&cultureCode={2}";
            }
        }

        /// <summary>
        /// This route and ExitPromoAllowed carry no slots, so their strings can be used without
        /// formatting.
        /// </summary>
        public static string TrackPromoCode
        {
            get
            {
                return BaseUrl + ApiVersion + "Booking/Promotion/TrackPromoCode";
            }
        }

        public static string ExitPromoAllowed
        {
            get
            {
                return BaseUrl + ApiVersion + "Booking/Promotion/ExitPromoAllowed";
            }
        }

        /// <summary>
        /// Takes two slots: the account number first, then the payment method code.
        /// </summary>
        public static string IsPromoCodePaymentAllowed
        {
            get
            {
                return BaseUrl + ApiVersion + "Booking/Promotion/IsPromoCodePaymentAllowed?accountNumber={0}&paymentMethodCode={1}";
            }
        }
        public static string GetAllowedPaymentTypes
        {
            get
            {
                return BaseUrl + ApiVersion + "Booking/Promotion/GetAllowedPaymentTypes";
            }
        }

        public static string ApplyPromoAllowed
        {
            get
            {
                return BaseUrl + ApiVersion + "Booking/Promotion/ApplyPromoAllowed";
            }
        }

        public static string IsCardRestrictedPromoCode
        {
            get
            {
                return BaseUrl + ApiVersion + "Booking/Promotion/IsCardRestrictedPromoCode?PromoCode={0}";
            }
        }

        /// <summary>
        /// The origin fills {0} and the destination fills {1}; swapping the arguments silently
        /// reverses the route.
        /// </summary>
        public static string FlightSchedule
        {
            get
            {
                return BaseUrl + ApiVersion + "GetflightSchedules?origin={0}&destination={1}";
            }
        }

        /// <summary>
        /// Ends with a bare ? and no keys, so the caller appends the whole query. For example,
        /// appending a=1&amp;b=2 yields flightstatus?a=1&amp;b=2.
        /// </summary>
        public static string FlightStatus
        {
            get
            {
                return BaseUrl + ApiVersion + "flightstatus?";
            }
        }

        /// <summary>
        /// Prefixes BaseUrl, NskApiPrefix and ApiVersion in that order, the same three-part prefix
        /// used by the document and resource routes further down.
        /// </summary>
        public static string FareRuleDetails
        {
            get
            {
                return BaseUrl + NskApiPrefix + ApiVersion + "fareRules/details";
            }
        }

        /// <summary>
        /// The trip, user and custom routes from here on sit directly under BaseUrl without
        /// ApiVersion, so changing ApiVersion does not move them. Each trip route takes the agent
        /// code, then the domain code.
        /// </summary>
        public static string GetPastTrips
        {
            get
            {
                return BaseUrl + "bookings/pasttrips?AgentCode={0}&DomainCode={1}";
            }
        }

        public static string GetFutureTrips
        {
            get
            {
                return BaseUrl + "bookings/futuretrips?AgentCode={0}&DomainCode={1}";
            }
        }

        /// <summary>
        /// The record locator fills {0} and the last name fills {1}.
        /// </summary>
        public static string GetDetailsTrips
        {
            get
            {
                return BaseUrl + "bookings/Tripdetails?RecordLocator={0}&LastName={1}";
            }
        }

        public static string GetPassengerList
        {
            get
            {
                return BaseUrl + "user/passengerslist?PersonKey={0}";
            }
        }

        /// <summary>
        /// Hard-codes its own v1 segment instead of NskApiPrefix and ApiVersion, so it stays fixed
        /// if those change. The slot is the final path segment after emails/.
        /// </summary>
        public static string UpdateEmailInGoStarProfile
        {
            get
            {
                return BaseUrl + "nsk/v1/user/person/emails/{0}";
            }
        }

        /// <summary>
        /// This is the collection address; DeletePersonPhoneNumberbyKey below appends the key as a
        /// final path segment. A key containing / would therefore need encoding first.
        /// </summary>
        public static string PersonPhoneNumbersUrl
        {
            get
            {
                return BaseUrl + "nsk/v1/user/person/phoneNumbers";
            }
        }

        public static string DeletePersonPhoneNumberbyKey
        {
            get
            {
                return BaseUrl + "nsk/v1/user/person/phoneNumbers/{0}";
            }
        }

        /// <summary>
        /// Takes the recipient first and the register-flow value second. SendOTP further down uses
        /// a different route with a different key set.
        /// </summary>
        public static string SendOTPFormMobile
        {
            get
            {
                return BaseUrl + "user/SendOTP?To={0}&RegisterFlow={1}";
            }
        }

        public static string CheckEmailValidator
        {
            get
            {
                return BaseUrl + "users/emailvalidation?Email={0}";
            }
        }

        public static string CheckMobileNumberValidator
        {
            get
            {
                return BaseUrl + "users/mobilenumbervalidation?PhoneNumber={0}";
            }
        }

        /// <summary>
        /// Takes seat location, seat preference and then the person key. In the matching getter the
        /// person key is the only slot.
        /// </summary>
        public static string UserSetSeatPreference
        {
            get
            {
                return BaseUrl + "user/setseatpreference?seatlocation={0}&seatpreference={1}&personKey={2}";
            }
        }

        public static string UserGetSeatPreference
        {
            get
            {
                return BaseUrl + "user/getseatpreference?personKey={0}";
            }
        }

        /// <summary>
        /// The OTP fills {0} and the mobile number fills {1}, in the reverse of the order used by
        /// SendOTPFormMobile.
        /// </summary>
        public static string VerifyOTP
        {
            get
            {
                return BaseUrl + "user/validateOTP?OTP={0}&Mobile={1}";
            }
        }

        public static string ResetUserPassword
        {
            get
            {
                // The new password goes in the request body, not the query string.
                return BaseUrl + "user/resetpassword?agentName={0}";
            }
        }

        public static string SendOTP
        {
            get
            {
                return BaseUrl + "custom/CustomSendOTP?Mobile={0}&OTPFlow={1}";
            }
        }

        public static string UserUnlock
        {
            get
            {
                return BaseUrl + "custom/Unlockuser?mobileNumber={0}";
            }
        }

        /// <summary>
        /// The person key comes first, then the passenger id.
        /// </summary>
        public static string DeletePassenger
        {
            get
            {
                return BaseUrl + "user/deletepassenger?PersonKey={0}&PassengerId={1}";
            }
        }

        /// <summary>
        /// Here {0} is the entire query string after ?, not a single value, so the caller must
        /// build the key=value pairs joined with &amp;. For example, a=1&amp;b=2 gives
        /// addorupdatepassenger?a=1&amp;b=2.
        /// </summary>
        public static string AddPassenger
        {
            get
            {
                return BaseUrl + "user/addorupdatepassenger?{0}";
            }
        }

        public static string GetDocumentType
        {
            get
            {
                return BaseUrl + NskApiPrefix + ApiVersion + "resources/DocumentTypes";
            }
        }

        /// <summary>
        /// GetAllDocument and PostDocument produce the identical address and differ only in name,
        /// so editing one path without the other splits reads from writes.
        /// </summary>
        public static string GetAllDocument
        {
            get
            {
                return BaseUrl + NskApiPrefix + ApiVersion + "user/person/travelDocuments";
            }
        }
        public static string PostDocument
        {
            get
            {
                return BaseUrl + NskApiPrefix + ApiVersion + "user/person/travelDocuments";
            }
        }

        /// <summary>
        /// Hard-codes v2 where its neighbours use NskApiPrefix plus ApiVersion, so this route does
        /// not follow those inherited values. The slot is the document key.
        /// </summary>
        public static string EditDocument
        {
            get
            {
                return BaseUrl + "nsk/v2/user/person/travelDocuments/{0}";
            }
        }

        /// <summary>
        /// The document key is appended as the last path segment of the shared travel-document
        /// address.
        /// </summary>
        public static string DeleteDocument
        {
            get
            {
                return BaseUrl + NskApiPrefix + ApiVersion + "user/person/travelDocuments/{0}";
            }
        }

        public static string GetISDCode
        {
            get
            {
                return BaseUrl + ApiVersion + "ISDCodes";
            }
        }

        /// <summary>
        /// Uses a literal v1 segment rather than ApiVersion, so it is unaffected by a change to
        /// ApiVersion.
        /// </summary>
        public static string NetBankList
        {
            get
            {
                return BaseUrl + "v1/Payment/NetBankingList";
            }
        }

        public static string MacList
        {
            get
            {
                return BaseUrl + "nsk/v1/resources/Macs";
            }
        }

        /// <summary>
        /// Takes four slots in order: first name, last name, last person key and phone number.
        /// </summary>
        public static string GetAccountConfirmation
        {
            get
            {
                return BaseUrl + "user/accountconfirmation?FirstName={0}&LastName={1}&LastPersonKey={2}&PhoneNumber={3}";
            }
        }

        /// <summary>
        /// The person key fills {0} and the username fills {1}.
        /// </summary>
        public static string GetLoginAttempsFails
        {
            get
            {
                return BaseUrl + "user/getfailedlogonattempts?personKey={0}&username={1}";
            }
        }

        /// <summary>
        /// Takes four slots: record locator, journey key, flight designator and passenger name.
        /// WalletPass1 below has no slots at all.
        /// </summary>
        public static string WalletPass
        {
            get
            {
                return BaseUrl + ApiVersion + "boardingpass?recordlocator={0}&journeykey={1}&flightDesignator={2}&passengername={3}";
            }
        }
        public static string WalletPass1
        {
            get
            {
                return BaseUrl + ApiVersion + "boardingpass1";
            }
        }

        /// <summary>
        /// Takes five slots, {0} to {4}: record locator, IP address, latitude, longitude and
        /// transaction flow.
        /// </summary>
        public static string AddComment
        {
            get
            {
                return BaseUrl + ApiVersion + "/booking/comment/Addcomment?RecordLocator={0}&&IpAddress={1}&Latitude={2}&Longitude={3}&TransactionFlow={4}";
            }
        }

        public static string ResourceConstants
        {
            get
            {
                return BaseUrl + NskApiPrefix + ApiVersion + "/resources/Constants";
            }
        }

        public static string StoredCards
        {
            get
            {
                return BaseUrl + NskApiPrefix + ApiVersion + "/Test/storedPayments";
            }
        }


        /// <summary>
        /// This route and the multicity variant below both sit under a literal v2 segment with no
        /// slots.
        /// </summary>
        public static string SendEmailBordingPassUsingPNR
        {
            get
            {
                return BaseUrl + "v2/operation/SendEmailBordingPassUsingPNR";
            }
        }

        public static string SendEmailBordingPassUsingPNRMulticity
        {
            get
            {
                return BaseUrl + "v2/operation/SendEmailBordingPassUsingPNRForMulticity";
            }
        }

        public static string GetApiVersioning
        {
            get
            {
                return BaseUrl + "custom/AppVersion";
            }
        }

        public static string OffersConstants
        {
            get
            {
                return BaseUrl + "/custom/GetMelnoRiaOffers";
            }
        }

        /// <summary>
        /// The four round-trip and multicity trip routes here share GetPastTrips' slot layout of
        /// agent code, then domain code.
        /// </summary>
        public static string FutureTripDetails
        {
            get
            {
                return BaseUrl + "/custom/FutureRoundTripData?AgentCode={0}&DomainCode={1}";
            }
        }

        public static string FutureTripMultiCity
        {
            get
            {
                return BaseUrl + "/custom/FutureTripsWithMultiCity?AgentCode={0}&DomainCode={1}";
            }
        }

        public static string pastTripMultiCity
        {
            get
            {
                return BaseUrl + "/custom/PastTripWithMulticity?AgentCode={0}&DomainCode={1}";
            }
        }

        public static string pastTripsDetails
        {
            get
            {
                return BaseUrl + "/custom/PastRoundTripData?AgentCode={0}&DomainCode={1}";
            }
        }

        /// <summary>
        /// Sends the code to the email address in {0}. VerifyOTPSentOnEmailId then takes that same
        /// address plus the uid value.
        /// </summary>
        public static string SendOtpInEmailID
        {
            get
            {
                return BaseUrl + "user/ForgotPasswordEmail?emailId={0}";
            }
        }

        public static string VerifyOTPSentOnEmailId
        {
            get
            {
                return BaseUrl + "user/ValidatePasswordEmail?emailId={0}&uid={1}";
            }
        }

        /// <summary>
        /// Takes four slots: person key, preference type, the preferred item and quantity. The key
        /// is spelled PreferedSSR here and PreferredSSR in the delete route; keep each as written.
        /// </summary>
        public static string SavePrefrences
        {
            get
            {
                return BaseUrl + "custom/SavePreferences1?PersonKey={0}&PreferenceTypeId={1}&PreferedSSR={2}&Quantity={3}";
            }
        }

        /// <summary>
        /// Takes three slots, matching the first three of SavePrefrences, with no quantity.
        /// </summary>
        public static string DeletePrefrences
        {
            get
            {
                return BaseUrl + "custom/DeletePreference1?PersonKey={0}&PreferenceTypeId={1}&PreferredSSR={2}";
            }
        }

        public static string GetMealsPrefrencesData
        {
            get
            {
                return BaseUrl + "custom/SSR";
            }
        }

        public static string GetRefreshmentList
        {
            get
            {
                return BaseUrl + "custom/GetPreferences?PersonKey={0}";
            }
        }

        /// <summary>
        /// The username in {0} is inserted verbatim, so a leading + in a phone number would need
        /// encoding before formatting.
        /// </summary>
        public static string GetEmailIdFromMobileNumber
        {
            get
            {
                return BaseUrl + "users/FindUser?username={0}";
            }
        }

        public static string DuplicateCardCheck
        {
            get
            {
                return BaseUrl + "user/person/CheckforduplicateStoredPayments";
            }
        }

        /// <summary>
        /// String.Replace removes every ordinal, case-sensitive occurrence of /api, so a base of
        /// the form host/api/ becomes host/ before the path is appended. A base spelled with /API
        /// would be left unchanged.
        /// </summary>
        public static string GetDBSectorVersion
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "MobileUtilities/RefreshSqlLite_DBVersion";
            }
        }

        /// <summary>
        /// Builds a new four-item list on every read, in the order stations, markets, countries,
        /// cities. Callers may change the returned list without affecting later reads.
        /// </summary>
        public static List<string> GetSectorResourceUrls
        {
            get
            {
                return new List<string>() { ResourceStations, ResourceMarkets, ResourceCountries, ResourceCities };
            }
        }

        /// <summary>
        /// Builds a new nine-item list on each read from inherited resource and settings addresses.
        /// The order of the entries is the order callers will see.
        /// </summary>
        public static List<string> GetResourceUrls
        {
            get
            {
                return new List<string>() { ResourceFees, ResourceTimeZones, ResourcePassengerTypes, ResourceTitles, ResourceSsrGroups, SettingsCheckin, SettingsFlightSearch, ResourceDomainWithDomainCode, ResourceProductClasses };
            }
        }

        /// <summary>
        /// This is one of the routes that use the stripped base to reach paths outside the /api
        /// root.
        /// </summary>
        public static string GetCustomerCareNumbers
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "/G8Common/MelnoriaServiceNumbers";
            }
        }

        /// <summary>
        /// The single slot is the last path segment under contacts/. GetContactDetails below reads
        /// the booking with no slot.
        /// </summary>
        public static string UpdateContactDetails
        {
            get
            {
                return BaseUrl + "nsk/v1/booking/contacts/{0}";
            }
        }

        public static string GetContactDetails
        {
            get
            {
                return BaseUrl + "nsk/v1/booking";
            }
        }

        /// <summary>
        /// The record locator fills {0} and the email fills {1}.
        /// </summary>
        public static string SendItinerary
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/SendItinenary?recordlocator={0}&Email={1}";
            }
        }

        /// <summary>
        /// AccountDelete and RetrieveAccount hit the same status route and differ only in the fixed
        /// Disable flag: true disables, false restores. Both take the agent name as {0}.
        /// </summary>
        public static string AccountDelete
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/ChangeAgentStatus?AgentName={0}&Disable=true";
            }
        }
        
        public static string RetrieveAccount
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/ChangeAgentStatus?AgentName={0}&Disable=false";
            }
        }
        
        /// <summary>
        /// Reads the status that the two routes above change, keyed by the same agent name.
        /// </summary>
        public static string GetStatus
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/GetAgentStatus?AgentName={0}";
            }
        }

        /// <summary>
        /// If filled with string.Format, a bool becomes True or False. For example,
        /// string.Format(url, true) ends in IsProdEnv=True.
        /// </summary>
        public static string BookingInfoToLocalDB
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/SaveBookingToLocalDB?IsProdEnv={0}";
            }
        }

        /// <summary>
        /// Returns an absolute address that ignores BaseUrl, so it does not follow environment
        /// changes. It takes the record locator, then the email.
        /// </summary>
        public static string TravelCertUrl
        {
            get
            {
                return "https://travelcertificate.airline.example/Home/TravelCertificate?recordLocator={0}&emailAddress={1}";
            }
        }
        /// <summary>
        /// ActiveOnly=true is fixed in the string, so this call can never list inactive entries.
        /// </summary>
        public static string GetSSRList
        {
            get
            {
                return BaseUrl + "/nsk/v1/resources/Ssrs?ActiveOnly=true";
            }
        }

        public static string SaveGoStarRecentSearches
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/SaveGoStarRecentSearches";
            }
        }

        /// <summary>
        /// Takes the user code first and the visitor code second. The save and delete routes around
        /// it take no slots.
        /// </summary>
        public static string GetGoStarRecentSearches
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/GetGoStarRecentSearches?UserCode={0}&VisitorCode={1}";
            }
        }

        public static string DeleteGoStarRecentSearches
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/DeleteGoStarRecentSearch";
            }
        }

        /// <summary>
        /// Returns GraphQL query text rather than an address. It asks for each journey's key,
        /// designator and flight type, and for each segment the seat details under its passenger
        /// segments. The text holds single braces and no slots, so it must be used as is:
        /// string.Format on it would throw FormatException.
        /// </summary>
        public static string GetPurchasedSeatList
        {
            get
            {
                // The \n breaks and leading spaces only lay out the text; GraphQL ignores
                // whitespace between tokens, so they do not change the query.
                string query = "query bookingDetails{\n " +
    "booking{\n   journeys{\n" +
         "     journeyKey\n" +
         "     designator{\n" +
         "       arrival\n" +
         "       departure\n" +
         "       destination\n" +
         "       origin\n" +
         "     }\n" +
         "     flightType\n" +
         "     segments{\n" +
         "       segmentKey\n" +
         "       designator{\n" +
         "         arrival\n" +
         "         departure\n" +
         "         destination\n" +
         "         origin\n" +
         "       }\n" +
         "       passengerSegment{\n         value{\n" +
         "           seats{\n" +
         "             arrivalStation\n" +
         "             compartmentDesignator\n" +
         "             departureStation\n" +
         "             passengerKey\n" +
         "             penalty\n" +
         "             seatInformation{\n" +
         "               deck\n" +
         "               propertyList{\n" +
         "                 key\n" +
         "                 value\n" +
         "               }\n" +
         "                seatSet\n" +
         "             }\n" +
         "             unitKey\n" +
         "             unitDesignator\n" +
         "           }\n" +
         "         }\n" +
         "       }\n" +
         "     }\n" +
         "   }\n" +
         " }\n"
         +
           "}";
                return query;
            }
        }


        public static string GetLocationbyIp
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/GetLocation?IPAddress={0}";
            }
        }

        /// <summary>
        /// The passenger key fills the middle path segment. Reading uses v1, while adding and
        /// updating below use v2.
        /// </summary>
        public static string GetBookingPassengersInfantDocuments
        {
            get
            {
                return BaseUrl + "nsk/v1/booking/passengers/{0}/infant/documents";
            }
        }

        public static string ADDBookingPassengersInfantDocuments
        {
            get
            {
                return BaseUrl + "nsk/v2/booking/passengers/{0}/infant/documents";
            }
        }

        /// <summary>
        /// The passenger key fills {0} and the infant document key fills {1}, as consecutive path
        /// segments.
        /// </summary>
        public static string BookingPassengersInfantDocumentsUpdate
        {
            get
            {
                return BaseUrl + "nsk/v2/booking/passengers/{0}/infant/documents/{1}";
            }
        }

        /// <summary>
        /// The slot is the final path segment after a literal v2 resource path.
        /// </summary>
        public static string GetCurrencyRoundfactor
        {
            get
            {
                return BaseUrl + "nsk/v2/resources/CurrenciesControllerv2/{0}";
            }
        }

        public static string ExperienceLogs
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/SaveExperienceLogs";
            }
        }

        public static string InternationalSIMLogs
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/SaveInterNationalSimLogs";
            }
        }

        public static string GetStationAlias
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/GetStationAlias";
            }
        }

        /// <summary>
        /// The transaction id fills {0}. FinalUPIStatusDB below takes its own final transaction id
        /// in the same position.
        /// </summary>
        public static string GetUPIPaymentStatus
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/UPIPaymentStatus?TransactionId={0}";
            }
        }

        public static string VerifyUPIAddress
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/ValidateVPA?UserVpa={0}";
            }
        }

        /// <summary>
        /// The payment key comes first, then the record locator.
        /// </summary>
        public static string UPIPaymentInitial
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/UPIPaymentInitiate?paymentKey={0}&RecordLocator={1}";
            }
        }

        public static string FinalUPIStatusDB
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/PaymentStatusUPIFinal?TransactionIdFinal={0}";
            }
        }

        /// <summary>
        /// Takes mobile, email, amount and currency code in that order. When filled with
        /// string.Format without a culture, the amount uses the current culture, so 1234.5 may
        /// appear as 1234,5.
        /// </summary>
        public static string GetLazyPayEligibility
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/GetLazyPayEligibility?Mobile={0}&Email={1}&Amount={2}&CurrencyCode={3}";
            }
        }

        public static string LazyPayPaymentInitiate
        { 
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/LazyPayPaymentInitiate";
            }
        }

        public static string CurrencyConverter
        {
            get
            {
                // Takes the source currency, the target currency and the amount. The same culture
                // rule for the amount applies as in GetLazyPayEligibility.
                return BaseUrl + "nsk/v1/currency/converter?FromCurrencyCode={0}&ToCurrencyCode={1}&Amount={2}";

            }

        }

        public static string LazyPayMakePayment
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/MakePayment";
            }
        }

        public static string FinishPayment
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/FinishPayment";
            }
        }

        /// <summary>
        /// The query key is spelled TransacgtionID as written; the transaction id fills {0}.
        /// </summary>
        public static string LPayResendOTP
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/LazyPayResendOTP?TransacgtionID={0}";
            }
        }

        public static string PNRCreditContactRet
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/RetrieveBookingByRecordLocator?RecordLocator={0}";
            }
        }

        /// <summary>
        /// Slots are numbered out of textual order: {1} is the email and {0} the record locator.
        /// For example, string.Format(url, "L", "E") yields emailId=E&amp;RecordLocator=L, so the
        /// record locator stays the first argument.
        /// </summary>
        public static string PNRCreditEmailOTP
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/CreditShellOtpEmail?emailId={1}&RecordLocator={0}";
            }
        }

        /// <summary>
        /// Slots appear in textual order: the record locator, then the mobile number.
        /// </summary>
        public static string PNRCreditPhoneOTP
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/CreditShellOtp?RecordLocator={0}&MobileNumber={1}";
            }
        }

        /// <summary>
        /// The numbering is reversed as in PNRCreditEmailOTP: the OTP is {1} and the record locator
        /// {0}.
        /// </summary>
        public static string PNRCreditValidateOTP
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/ValidateCreditShellOTP?OTP={1}&RecordLocator={0}";
            }
        }

        /// <summary>
        /// Takes three slots: record locator, last name and email address.
        /// </summary>
        public static string PNRCreditDetails
        {
            get
            {
                return BaseUrl + "nsk/v1/bookings?RecordLocator={0}&LastName={1}&EmailAddress={2}";
            }
        }

        /// <summary>
        /// The contact-update routes follow the credit-shell ones. The phone route is in textual
        /// order, while the email and validate routes put the second argument first in the text.
        /// </summary>
        public static string PNRContactPhoneOTP
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/UpdateContactOtp?RecordLocator={0}&Mobile={1}";
            }
        }

        public static string PNRContactEmailOTP
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/SendUpdateContactOTPEmail?Email={1}&RecordLocator={0}";
            }
        }

        public static string PNRContactValidateOTP
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/ValidateContactUpdateOTP?OTP={1}&RecordLocator={0}";
            }
        }

        /// <summary>
        /// This route and PNRContactUpdateStatus each take only the record locator, under keys
        /// whose case differs as written.
        /// </summary>
        public static string PNRUpdateCount
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/GetContactUpdateCount?RecordLocator={0}";
            }
        }

        public static string PNRContactUpdateStatus
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/UpdateContactChangeCount?Recordlocator={0}";
            }
        }

        /// <summary>
        /// ActiveOnly=true is fixed, as in GetSSRList.
        /// </summary>
        public static string FetchStates
        {
            get
            {
                return BaseUrl + "nsk/v1/resources/ProvinceStates?ActiveOnly=true";
            }
        }

        /// <summary>
        /// Adds an address under the passenger key in {0}. PutHLOKForm adds the address key as {1},
        /// and G8PostHLOKForm uses the stripped base with no slots.
        /// </summary>
        public static string PostHLOKForm
        {
            get
            {
                return BaseUrl + "nsk/v2/booking/passengers/{0}/addresses";
            }
        }

        public static string PutHLOKForm
        {
            get
            {
                return BaseUrl + "nsk/v2/booking/passengers/{0}/addresses/{1}";
            }
        }

        public static string G8PostHLOKForm
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/AddPassengerAddress";
            }
        }

        /// <summary>
        /// QueryName is a literal path segment, not a slot.
        /// </summary>
        public static string GrapURLVersionTwo
        {
            get
            {
                return BaseUrl + "v2/graph/QueryName";
            }
        }

        /// <summary>
        /// {0} is appended straight onto checkIn in the operation name, {1} sits inside quotes as
        /// the segment key, and {2} is spliced raw into the passengers array. Under string.Format,
        /// {{ and }} become single braces. For example, 1, K and X yield mutation checkIn1 {
        /// checkinBySegmentAddv3(segmentKey: "K", request: { passengers:[X] },skipSecurityChecks:
        /// false,seatsRequired:true ) }.
        /// </summary>
        public static string checkinBySegmentAddv3
        {
            get
            {
                return "mutation checkIn{0} {{ checkinBySegmentAddv3(segmentKey: \"{1}\", request: {{ passengers:[{2}] }},skipSecurityChecks: false,seatsRequired:true ) }}";
            }
        }

        public static string GetTimeZone
        {
            get
            {
                return BaseUrl + "nsk/v1/resources/TimeZones?ActiveOnly=true";
            }
        }

        public static string AddPreCovid
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/SaveCovidTestDetails";
            }
        }
        
        
        /// <summary>
        /// This route and ManuallyPaymentAuthorization below share the stripped base and take no
        /// slots.
        /// </summary>
        public static string ManuallyPaymentDecline
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/ManuallyDeclineWithValidation";
            }
        }
        
        public static string ManuallyPaymentAuthorization
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/ManuallyAuthorizeWithValidation";
            }
        }

        /// <summary>
        /// The whole parameter value fills {0} and is inserted verbatim.
        /// </summary>
        public static string GoResourceSettings
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/GetResourceSettings?ParamString={0}";
            }
        }

        /// <summary>
        /// In the check-in routes here, the environment flag is the last slot. Its position varies:
        /// it is {0} here but {3} in UpdateCheckinDetails.
        /// </summary>
        public static string SaveCheckinDetails
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/SaveCheckinDetails?IsProdEnv={0}";
            }
        }

        public static string SaveCheckinPassengers
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/SaveCheckinPassenger?IsProdEnv={0}";
            }
        }

        /// <summary>
        /// Takes four slots: the booking id, the name of the field to change, its new value and the
        /// environment flag.
        /// </summary>
        public static string UpdateCheckinDetails
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/UpdateCheckinDetails?PNR_Id={0}&FieldName={1}&Value={2}&IsProdEnv={3}";
            }
        }

        public static string UpdateSSRDetails
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/UpdateSSRDetails?IsProdEnv={0}";
            }
        }

        public static string BP05EmailService
        {
            get
            {
                // Pass (PNR id, IsProdEnv).
                return BaseUrl.Replace("/api", "") + "G8Common/BP05EmailService?PNR_Id={0}&IsProdEnv={1}";
            }
        }

        public static string CheckinException
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/SaveCheckinException?IsProdEnv={0}";
            }
        }
        /// <summary>
        /// The route this returns is ValidateEmployee, whatever the property name suggests; it
        /// takes no slots.
        /// </summary>
        public static string ValidatePromoCode
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/ValidateEmployee";
            }
        }

        public static string SaveEmployeePromoInfo
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/SaveEmployeePromoInfo";
            }
        }

        /// <summary>
        /// {0} fills a path segment between bookings/ and /comments rather than a query value.
        /// </summary>
        public static string BookingComment
        {
            get
            {
                return BaseUrl + "nsk/v1/bookings/{0}/comments";
            }
        }

        /// <summary>
        /// This and GoXtras return fixed absolute addresses that ignore BaseUrl.
        /// </summary>
        public static string StateWiseGuidelines
        {
            get
            {
                return "https://www.airline.example/travel-information/state-wise-guidelines";
            }
        }

        public static string GoXtras
        {
            get
            {
                return "https://www.airline.example/goxtras";
            }
        }

        public static string CheckBundleAvailability
        {
            get
            {
                return BaseUrl + "nsk/v1/booking/bundle/availability";
            }
        }

        /// <summary>
        /// The journey key fills the path segment before /bundles. The availability route above
        /// takes no slots.
        /// </summary>
        public static string SellBundle
        {
            get
            {
                return BaseUrl + "nsk/v1/booking/journeys/{0}/bundles";
            }
        }

        /// <summary>
        /// Takes nine slots, {0} to {8}, following the key order in the text: arrival station,
        /// booking id, departure date, departure station, email, flight number, journey id, the
        /// booking reference and passenger ids.
        /// </summary>
        public static string SaveAutoCheckInPassengerDetails
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/SaveAutoCheckInPassengerDetails?ArrivalStation={0}&BookingId={1}&DepartureDate={2}&DepartureStation={3}&Email={4}&FlightNumber={5}&JourneyId={6}&PNR={7}&PassengerIds={8}";
            }
        }

        public static string GetCheckinPassengerCount
        {
            get
            {
                return BaseUrl.Replace("/api", "") + "G8Common/GetCheckinPassengerCount";
            }
        }
    }
}
