using System;

namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities
{
    /// <summary>
    /// Addresses of the reservation system (REST under api/nsk/v1, GraphQL at GraphQlBaseUrl) and
    /// the base parts GoUrls builds on. Every value is read afresh from ServerAddress.
    /// </summary>
    public class Urls
    {
        /// <summary>
        /// The server all addresses point at, ending with "/". Set by the host; defaults to the
        /// MELNORIA_SERVER environment variable, else the local server.
        /// </summary>
        public static string ServerAddress { get; set; } =
            Environment.GetEnvironmentVariable("MELNORIA_SERVER") ?? "http://127.0.0.1:5080/";

        public static string BaseUrl => ServerAddress.TrimEnd('/') + "/api/";
        public static string ApiVersion => "v1/";
        public static string NskApiPrefix => "nsk/";
        private static string Nsk => BaseUrl + NskApiPrefix + ApiVersion;

        public static string GraphQlBaseUrl => Nsk + "graph";
        public static string Token => Nsk + "token";
        public static string ResourceUrl => Nsk + "resources";

        public static string ResourceStations => Nsk + "resources/stations";
        public static string ResourceMarkets => Nsk + "resources/markets";
        public static string ResourceCountries => Nsk + "resources/countries";
        public static string ResourceCities => Nsk + "resources/cities";
        public static string ResourceFees => Nsk + "resources/fees";
        /// <summary>Pass (feeCode).</summary>
        public static string ResourceFeeDetails => Nsk + "resources/fees/{0}/details";
        public static string ResourceTimeZones => Nsk + "resources/TimeZones";
        public static string ResourcePassengerTypes => Nsk + "resources/passengerTypes";
        public static string ResourceTitles => Nsk + "resources/titles";
        public static string ResourceSuffixes => Nsk + "resources/suffixes";
        public static string ResourceSsrGroups => Nsk + "resources/ssrGroups";
        public static string ResourcePaymentMethods => Nsk + "resources/payment/methods";
        public static string ResourceProductClasses => Nsk + "resources/productClasses";
        public static string ResourceDomainWithDomainCode => Nsk + "resources/domains/WWW";
        /// <summary>POST a SettingsCategoryRequest; answers the settings under its path.</summary>
        public static string ResourceSettings => Nsk + "resources/settings";
        public static string SettingsCheckin => Nsk + "settings/booking/checkin";
        public static string SettingsFlightSearch => Nsk + "settings/flightSearch";
        public static string ReserveFlightSettings => Nsk + "settings/reserveFlights";
        public static string BookingCodes => Nsk + "settings/general/codes";

        public static string AvailabilitySearch => Nsk + "availability/search";
        public static string AvailabilitySimpleSearch => Nsk + "availability/search/simple";
        public static string AvailabilityLowFare => Nsk + "availability/lowfare";
        public static string TripSell => Nsk + "trip/sell";
        public static string TripInfoSimple => Nsk + "trip/info/simple";
        /// <summary>Pass (legKey).</summary>
        public static string TripInfoStatus => Nsk + "trip/info/{0}/status";
        public static string UpgradeCabinAvailability => Nsk + "trip/upgrade";
        public static string DowngradeCabin => Nsk + "trip/downgrade";
        /// <summary>Joined with "/" and the fare key.</summary>
        public static string FareRules => Nsk + "fare/rules";

        public static string Booking => Nsk + "booking";
        public static string BookingStatus => Nsk + "booking/status";
        public static string BookingReset => Nsk + "booking/reset";
        /// <summary>Joined with "/" and a record locator, or "/byRecordLocator/" and one; or read with a query.</summary>
        public static string BookingRetrieve => Nsk + "booking/retrieve";
        public static string GetJourneys => Nsk + "booking/journeys";
        /// <summary>Ends with "/": callers add the passenger key (and "/infant", "/seats/{unitKey}").</summary>
        public static string BookingPassengers => Nsk + "booking/passengers/";
        /// <summary>Pass (passengerKey).</summary>
        public static string BookingPassengersDocuments => Nsk + "booking/passengers/{0}/documents";
        /// <summary>Pass (passengerKey, travelDocumentKey).</summary>
        public static string BookingPassengersDocumentsSpecific => Nsk + "booking/passengers/{0}/documents/{1}";
        public static string BookingContactsPrimary => Nsk + "booking/contacts/primary";
        public static string BookingPromotion => Nsk + "booking/promotion";
        /// <summary>Joined with "/" and an SSR key.</summary>
        public static string BookingSsrs => Nsk + "booking/ssrs";
        public static string BookingSsrsAvailability => Nsk + "booking/ssrs/availability";
        public static string BookingPayments => Nsk + "booking/payments";
        public static string BookingExternalPayment => Nsk + "booking/payments";
        /// <summary>Ends with "/": callers add the stored payment key.</summary>
        public static string BookingStoredPayment => Nsk + "booking/payments/stored/payment/";
        public static string BookingPaymentsRefunds => Nsk + "booking/payments/refunds";
        public static string PaymentAvailableGet => Nsk + "booking/payments/available";
        /// <summary>Joined with "/" and the fee code.</summary>
        public static string Fees => Nsk + "booking/payments/fees";
        /// <summary>Joined with "/journey/{key}/requirements" or "/segment/{key}/requirements".</summary>
        public static string BookingCheckIn => Nsk + "booking/checkin";
        /// <summary>Joined with "/" and the journey key.</summary>
        public static string BoardingPassByJourney => Nsk + "booking/boardingpasses/journey";
        /// <summary>Ends with "/": callers add the segment key.</summary>
        public static string SeatMapFetch => Nsk + "booking/seatmaps/segment/";
        /// <summary>Ends with "/": callers add the primary passenger key.</summary>
        public static string SeatMapAutoSale => Nsk + "booking/seats/auto/";

        public static string User => Nsk + "user";
        public static string MemberBookings => Nsk + "user/bookings";
        /// <summary>Read with recordLocator, firstName and lastName in the query.</summary>
        public static string MemberStatelessBooking => Nsk + "bookings";
        public static string ChangePassword => Nsk + "account/password/change";
        public static string ChangePasswordLoggedIn => Nsk + "user/password/change";
        public static string ForgotPassword => Nsk + "account/password/reset";
        public static string Person => Nsk + "user/person";
        public static string PersonAddresses => Nsk + "user/person/addresses";
        /// <summary>Pass (personAddressKey).</summary>
        public static string PersonAddressWithKey => Nsk + "user/person/addresses/{0}";
        public static string PersonPhoneNumbers => Nsk + "user/person/phoneNumbers";
        /// <summary>Pass (personPhoneNumberKey).</summary>
        public static string PersonPhoneNumberWithKey => Nsk + "user/person/phoneNumbers/{0}";
        public static string PersonStoredPayments => Nsk + "user/person/storedPayments";
        /// <summary>Pass (personStoredPaymentKey).</summary>
        public static string PersonStoredPaymentsWithKey => Nsk + "user/person/storedPayments/{0}";
        public static string PersonTravelDocuments => Nsk + "user/person/travelDocuments";
        /// <summary>Pass (personTravelDocumentKey).</summary>
        public static string PersonTravelDocumentsWithKey => Nsk + "user/person/travelDocuments/{0}";
    }
}
