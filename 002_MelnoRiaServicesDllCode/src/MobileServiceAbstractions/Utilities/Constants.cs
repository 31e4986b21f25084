/*
 * Holds values the mobile app shares across layers: application identity and defaults, the query
 * string names the reservation system expects, passenger, special-service and bag codes, session
 * retry status codes, and the payment methods and seat-map unit types the app supports. Nested
 * static classes group related values such as messaging topics, trip directions and trip types.
 * Each public const is copied into calling assemblies when they compile, so changing one means
 * rebuilding those assemblies. The static readonly lists are single shared instances read at run
 * time.
 */
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileAbstractions.Models;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities
{
    public class Constants
    {
        public const string ApplicationName = "dotRez-Mobile";
        public const string DefaultDomainCode = "WWW";
        /// <summary>
        /// ZXing barcode symbology used when no other format is given.
        /// </summary>
        public const ZXing.BarcodeFormat Default_Barcode_Format = ZXing.BarcodeFormat.AZTEC;

        public const string ANONYMOUS_USERNAME = "anonymous";
        public const string PARSING_FAILURE = "Unable to read the response from the server.";
        public const int MAX_SEARCH_WINDOW = 7;
        public const int MaxCreditCardYearGap = 20;
        /// <summary>
        /// Minimum minutes between an arrival and a connecting departure.
        /// </summary>
        public const double AvailabilityConnectionTimeRestriction = 60;
        public const bool AllowSeatChangePostBooking = true;
        public const bool ShouldFetchOnlineItinerary = true;
        public const string EnableUIMessageKey = "Enable_UI";

        /// <summary>
        /// The local database schema version the tables are created for.
        /// </summary>
        public static readonly Version RequiredDBVersion = new Version { Number = 1 };

        /// <summary>
        /// These three codes double as query parameter names. adultCount, childCount and
        /// infantLapCount below carry the same strings, so a passenger count is keyed by its type
        /// code.
        /// </summary>
        public const string PassengerTypeAdult = "ADT";
        public const string PassengerTypeChild = "CHD";
        public const string PassengerTypeInfant = "INF";
        public const string SsrInfant = "INFT";
        public const string SsrBagGroup = "BAGGAGE";
        /// <summary>
        /// Also the last entry of BagSSRs.ALLBAGS, so changing this code changes that list as well.
        /// </summary>
        public const string SsrNoBagsCode = "NOBAG";

        // Query string names of the reservation system.
        public const string recordLocator = "recordLocator";
        public const string creditCard = "creditCardNumber";
        public const string email = "emailAddress";
        public const string FirstName = "firstName";
        public const string LastName = "lastName";
        public const string origin = "origin";
        public const string destination = "destination";
        /// <summary>
        /// originOne and destinationOne hold the same strings as origin and destination, so either
        /// pair produces the same parameter names.
        /// </summary>
        public const string originOne = "origin";
        public const string destinationOne = "destination";
        /// <summary>
        /// The first departure date goes out under beginDate and the second under endDate.
        /// </summary>
        public const string dateOfDepartureOne = "beginDate";
        public const string dateOfDepartureTwo = "endDate";
        public const string daysBeforeOutbound = "daysBeforeOutbound";
        public const string daysAfterOutbound = "daysAfterOutbound";
        public const string daysBeforeReturn = "daysBeforeReturn";
        public const string daysAfterReturn = "daysAfterReturn";
        public const string isRoundTrip = "isRoundTrip";
        public const string isMultiDayAvailability = "isMultiDayAvailability";
        /// <summary>
        /// Same strings as the PassengerType constants above, so counts and type codes share one
        /// name.
        /// </summary>
        public const string adultCount = "ADT";
        public const string childCount = "CHD";
        public const string infantLapCount = "INF";
        public const string productClasses = "productClasses";
        public const string maximumNumberOfConnectingFlights = "maxConnections";
        public const string flightType = "flightType";
        public const string includeLoyalty = "includeLoyalty";
        public const string includeMonetary = "includeMonetary";
        public const string includeTaxesAndFeesRollUpMode = "taxesAndFeesRollupMode";
        public const string includeTaxesAndFeesWithEachFare = "includeTaxesAndFees";
        public const string PromoCode = "promotionCode";
        public const string IncludePropertyLookup = "includePropertyLookup";
        public const string RequestAmount = "amount";

        /// <summary>
        /// Status codes that mean the session token was refused, so a new one is asked for.
        /// </summary>
        public static readonly List<int> HttpResponseCodesRetrySession = new List<int> { 401, 419, 440 };

        /// <summary>
        /// Entries are enum values held in a mutable List, so any change made at run time is seen
        /// by every reader.
        /// </summary>
        public static readonly List<PaymentMethodType> SupportedPaymentMethodTypes = new List<PaymentMethodType>
        {
            PaymentMethodType.ExternalAccount, PaymentMethodType.CustomerAccount, PaymentMethodType.Voucher, PaymentMethodType.PrePaid
        };

        /// <summary>
        /// The only fields a stored card payment sends.
        /// </summary>
        public static readonly List<string> RequiredMemberPaymentFields = new List<string> { "AMT", "CC::VerificationCode" };

        /// <summary>
        /// Zero-padded and in calendar order, so the month number is the index plus one: index 0
        /// gives "01" and index 11 gives "12".
        /// </summary>
        public static readonly List<string> MonthsData = new List<string>
        {
            "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12"
        };

        public static class Topics
        {
            public const string BOOKING = "Booking";
            public const string MASTERDETAIL = "MasterDetail";
            public const string PRICESUMMARY = "PriceSummary";
            public const string SYSTEM = "System";
        }

        public static class Direction
        {
            /// <summary>
            /// Plain ints rather than an enum, so they can be stored or compared as numbers.
            /// </summary>
            public const int OUTBOUND = 0;
            public const int RETURN = 1;
        }

        public static class TripTypes
        {
            public const string ONEWAY = "OneWay";
            public const string ROUNDTRIP = "RoundTrip";
        }

        public static class RollUpMode
        {
            /// <summary>
            /// Kept as the string "1" rather than a number, so it can go into a query string as is.
            /// </summary>
            public const string ROLLUP_TAXES = "1";
        }

        public static class MessagingCenterCodes
        {
            public const string UpdateCheckInDetailsButton = "Update_Check_In_Details_Button";
        }

        public static class TravelDocumentTypeCodes
        {
            public const string PassportCode = "P";
        }

        public static class SupportedUnitTypes
        {
            /// <summary>
            /// A UnitType counts as supported only when it appears in this list. The list is
            /// mutable and shared by all readers.
            /// </summary>
            public static readonly List<UnitType> UNITTYPES = new List<UnitType>
            {
                UnitType.NormalSeat, UnitType.Seat, UnitType.Lavatory, UnitType.Toilet, UnitType.Galley,
                UnitType.Exit, UnitType.ExitRow, UnitType.Wing, UnitType.Bulkhead
            };
        }

        public static class BagSSRs
        {
            /// <summary>
            /// Two extra-bag codes plus the no-bag code. Referencing SsrNoBagsCode keeps that value
            /// defined in one place.
            /// </summary>
            public static readonly string[] ALLBAGS = { "XBAG5", "XBAG15", SsrNoBagsCode };
        }

        /// <summary>
        /// The deep-link launch options the shared app handles (UserManager.LaunchOption holds the
        /// one the app was opened with); airline apps derive to add their own.
        /// </summary>
        public class LaunchOption
        {
            /// <summary>
            /// Being a const, it can also be reached through the name of any class derived from
            /// LaunchOption.
            /// </summary>
            public const string ResetPasswordFlag = "ResetPasswordFlag";
        }
    }
}
