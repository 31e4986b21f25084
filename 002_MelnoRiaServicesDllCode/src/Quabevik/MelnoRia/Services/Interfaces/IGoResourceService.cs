/*
 * Declares the contract for one large asynchronous service. Its members are named for payment and
 * currency settings, trips, one-time passwords, passengers, documents, UPI and LazyPay payments,
 * PNR credit, contact updates and check-in. Most members return Task<Result> or a typed
 * Task<Result<T>>. A few break that pattern: two are synchronous void methods, several hand back
 * bare models or a plain Task, and one settable wheelchair list property makes implementations
 * hold state between calls. The file also defines the CheckinLogStatus enum in the models
 * namespace.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.User;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Services.Interfaces
{
    /// <summary>
    /// Implementations must supply every member below; members whose return shape differs from
    /// Task&lt;Result&gt; or Task&lt;Result&lt;T&gt;&gt; are noted where they appear.
    /// </summary>
    public interface IGoResourceService
    {
        #region Friends Family
        /// <summary>
        /// Carries typed PaymentSettings inside the Result, unlike the untyped Result of
        /// GetCurrencyList on the next line.
        /// </summary>
        Task<Result<PaymentSettings>> GetPamyentSettings();
        Task<Result> GetCurrencyList();
        /// <summary>
        /// Returns GeoCurrency directly rather than inside a Result, so this call has no wrapper to
        /// report a failure through; it takes two doubles plus an IP string.
        /// </summary>
        Task<GeoCurrency> GetGeoCurrency(double lat,double lan, string ip);
        Task<Result> GetFlightSchedule(string origin, string destination);
        Task<Result<List<GoAllowedPaymentGateways>>> GetAllowedGateways();
        Task<Result> GetCurrencyPreference();
        Task<Result<List<GoPaymentGateway>>> GetPaymentGateways();
        #endregion
        /// <summary>
        /// Synchronous and void, so the caller gets neither a result nor a completion Task from it.
        /// </summary>
        void updateResource();
        Task<Result> ChangePassword(string password);
        Task<Result> GetFutureTripsDetails(string AgentCode, string DomainCode);
        Task<Result> GetPastTripsDetails(string AgentCode, string DomainCode);
        Task<Result> GetDetailedTripsOnpastfuture(string record, string lastName);
        Task<Result<MelnoRiaBookingSettings>> GetBookingSettings();
        Task<Result> GetPassengerList();
        Task<Result> GetMemberProfile();
        Task<Result> GetMailId(string username);
        Task<Result> SendOTPonEmailId(string EmailId);
        Task<Result> ValidateOTPSentOnEmail(string emailId, string uid);
        Task<Result> GetPersonKey(string username);
        /// <summary>
        /// GetOTP and SendOTP share one shape, a mobile number string plus a registration flag.
        /// </summary>
        Task<Result> GetOTP(string toMobile, bool isRegister);
        Task<Result> SendOTP(string Mobile,bool isRrgister);
        Task<Result> EmailRegistered(string Email);
        Task<Result> MobileRegistered(string PhoneNumber);
        Task<Result> SetSeatPreferences(string seatlocation, string seatpreference, string personKey);
        Task<Result<List<UserSeatPreference>>> GetSeatPreferences(string personKey);
        Task<Result<List<ISDCode>>> GetISDCode();
        Task<Result<List<BankList>>> GetNetBankList();
        Task<Result<List<MacList>>> GetMacList();

        Task<Result> VerifyOTP(string mobileNumber, string otpNumber);
        #region Reset Password
        Task<Result> ResetPassword(string agentName, string password);

        Task<Result> RegisterUser(RegisterUserPayload payload);
        #endregion
        #region Passengers
        Task<Result> PostPassenger(GoPassenger payload);
        #endregion
        Task<Result> GetAccountConfirmation(MailIdetails userDetails);
        #region Passengers
        /// <summary>
        /// Both the person key and a long passenger id are passed, so one passenger is addressed by
        /// the pair rather than by either value alone.
        /// </summary>
        Task<Result> DeletePassenger(string PersonKey, long PassengerId);
        #endregion
        #region Find User On resets
        Task<Result> FindUser(string username);
        #endregion
        /// <summary>
        /// Takes both the person key and the username as strings.
        /// </summary>
        Task<Result> GetLoginAttempsFails(string personkey, string username);

        /// <summary>
        /// This overload takes the four booking fields separately, while the next one takes them
        /// bundled in a WalletPassRequest; both return WalletPass directly instead of a Result.
        /// </summary>
        Task<WalletPass> GetBoardingPass(string pnr, string journeykey, string flightDesignator, string passengerlastname);
        Task<WalletPass> GetBoardingPass(WalletPassRequest passRequest);
        /// <summary>
        /// Synchronous, void and parameterless, so any data it works on must come from the
        /// implementation's own state.
        /// </summary>
        void AddComment();

        Task<Result> GetResourceConstants();

        Task<Result<List<FareDetail>>> GetFareRuleDetails(FareKeyDetails fareDetails);

        Task<Result<FareRulesSettings>> GetFareRules();

        Task<Result> UserUnlock(string MobileNumber);
        Task<Result<List<StoredCards>>> GetStoredCards();
        #region Resource Versioning
        Task<Result<GoApiVersion>> GetApiVersioning();
        /// <summary>
        /// Returns GoResponse&lt;OfferResponseDetails&gt;, a different wrapper from the Result used
        /// by GetApiVersioning just above.
        /// </summary>
        Task<GoResponse<OfferResponseDetails>> GetOffers();
        #endregion
        /// <summary>
        /// Takes the same agent and domain codes as GetPastTripsDetails and GetFutureTripsDetails,
        /// but returns Tripdata directly instead of an untyped Result.
        /// </summary>
        Task<Tripdata> PastTripsDetailsdata(string AgentCode, string DomainCode);
        Task<Tripdata> GetFutureTripDetailsData(string AgentCode, string DomainCode);
        Task<Result<List<GoDocumentType>>> GetDocumentTypes();

        Task<Result<List<GoDocumentRequest>>> GetAllDocumentMemberProfile();

        /// <summary>
        /// Adding and editing take the same GoMemberDocument and UserDetails pair, while
        /// DeleteDocument needs only a document key string.
        /// </summary>
        Task<Result> PostDocument(GoMemberDocument payload, UserDetails userDetails);

        Task<Result> EditDocument(GoMemberDocument payload, UserDetails userDetails);

        Task<Result> DeleteDocument(string DocumentKey);

        Task<GetRefreshmentList> GetRefreshmentList();

        /// <summary>
        /// Posting carries an int Quantity, whereas the delete below is addressed only by person
        /// key, preference type id and SSR code.
        /// </summary>
        Task<Result> PostRefreshment(string PersonKey, string PreferenceTypeId, string PreferedSSR,int Quantity);

        Task<Result> DeleteRefreshment(string PersonKey, string PreferenceTypeId, string PreferedSSR);

        Task<SSRsTypeMealData> GetMealsDataFromServer();

        /// <summary>
        /// A plain Task with no value, so nothing found for the record locator is handed back
        /// through this method's return.
        /// </summary>
        Task GetBooking(string recordLocator);

        Task<Result<DuplicateCardCheck>> CheckForDuplicateCards(string key);
        Task<Result<GoDBSector>> GetDBSectorVersion();
        /// <summary>
        /// Takes a list of URL strings and returns an untyped Result.
        /// </summary>
        Task <Result>UpdateSectors(List<string> urlList);

        Task<Result> UpdateEmailInGoStarProfile(string personEmailAddressKey,string Email);
        Task<Result<List<PhoneNumber>>> GetWorkPhoneNumber();
        Task<Result> SetemergencyNumber(SavePhoneNumberModel payloadmodel);
        Task<Result> DeleteEmergencyNumber(string key);

        Task<Result> GetFareCode();
        Task<DataContainer> GetCustomerCareNumbers();
        Task<Result> UpdateContactDetails(ContactDetailsForPopup payload);
        Task<Result> GetContactDetails();

        Task<Result> SendItenary(string Email);

        Task<Result<MelnoRiaSectorsCFEESettings>> GetMelnoRiaSectorsCFEESettings();
        Task<Result<MelnoRiaBaggageSettings>> GetBaggageSSRCodes();
        Task<Result> GetALlSSRFromResources();
        /// <summary>
        /// The names of the SSRs (baggage among them) from the SSR resources; null when the call fails.
        /// </summary>
        Task<SSRsTypeBaggageNames> GetBaggageNamesFromLocalFile();
        /// <summary>
        /// The passengers whose wheelchair SSR is sold.
        /// </summary>
        List<PassengerWheelChair> WheelChairsPaxWithWheelChairList { get; set; }

        Task<Result> SendBookingInfo(BookingInformationsModel infoPaylod);

        Task<Result> SaveGoStarRecentSearches(GoStarRecentSearchesModel model);
        Task<Result> GetGoStarRecentSearches(string MobileNumber, string EmailId);
        Task<Result> DeleteGoStarRecentSearche(GoStarRecentSearchesModel model);

        Task<Result> GetLocationInfoByIP(string ipAddress);

        /// <summary>
        /// rateAmount is a nullable double, so implementations may receive null; the two strings
        /// name the region default currency and the booking currency.
        /// </summary>
        Task<Result<CurrencyConverterModel>> CurrencryConverterForRegionRate(double? rateAmount, string regionDefaultCurrency, string bookingCurrency);
        Task<Result<CurrencyRoundFactorModel>> CurrencyRoundFactor(string CurrencyCode);

        /// <summary>
        /// isExperience defaults to false, so callers that omit it get the false case.
        /// </summary>
        Task<Result> SaveExperienceAndINTLSIMLogs(AddExperienceAndINTLSimModel model, bool isExperience = false);

        Task<Result> RetriveStationAliases();

        Task<Result> GetUpiPaymentStatus(string TransactionID);
        Task<Result> CheckUPIAddress(string UPIAdress);
        Task<Result> UPIPaymentInitial(UPIpaymentInitialRequest PostData);
        Task<Result> FinalUPIStatusDB(string TransactionIdFinal);
        /// <summary>
        /// LazyPayPaymentInitiate returns the same LazyPayOTP type that MakePayment takes, so its
        /// result can be passed straight to MakePayment.
        /// </summary>
        Task<MelnoRia.Services.Models.LazyPay> GetLazyPayEligibility(LazyPayDetailForPaymentInitiate lazyPayDetail);
        Task<MelnoRia.Services.Models.LazyPayOTP> LazyPayPaymentInitiate(LazyPayDetailForPaymentInitiate lazyPayDetail);
        Task<MelnoRia.Services.Models.LazyPayPayment> MakePayment(MelnoRia.Services.Models.LazyPayOTP lazyPayOTP);
        /// <summary>
        /// A plain Task, so completion is the only signal the caller gets back.
        /// </summary>
        Task FinishPayment(FinishPayment finishPayment);
        Task<Result> LazyPayOTPResend(string TransactionID);

        Task<Result<MelnoRiaPastBookingChangeSettings>> GetMelnoRiaPastBookingChangeSettings();

        #region UPI PNR CREDIT
        /// <summary>
        /// Every PNR credit call takes the credit PNR string as its first argument.
        /// </summary>
        Task<Result> RetrievePNRCredit(string CreditPNR);
        Task<Result> PNRCreditSendEmailOTP(string CreditPNR, string Email);
        Task<Result> PNRCreditSendPhoneOTP(string CreditPNR, string Phone);
        Task<Result> PNRCreditValidateOTP(string CreditPNR, string OTP);
        Task<Result> PNRCreditDetails(string CreditPNR, string Email, string LastName);
        #endregion

        #region Contact Update
        /// <summary>
        /// Every contact update call is keyed by the PNR string.
        /// </summary>
        Task<Result> PNRContactPhoneOTP(string PNR, string Mobile);
        Task<Result> PNRContactEmailOTP(string PNR, string Email);
        Task<Result> PNRContactValidateOTP(string PNR, string OTP);
        Task<Result> PNRUpdateCount(string PNR);
        Task<Result> PNRContactUpdateStatus(string PNR);
        #endregion

        Task<Result> FetchStates();
        Task<Result> SendHLOKForm(string PaxKey, string PaxAddress,PassengerAddressRequest PostData);
        Task<Result> G8SendHLOKForm( G8PassengerAddressRequest PostData);
        Task<Result> GetMelnoRiaCreditFileSettings();
        Task<Result> GetMelnoRiaInternationalCheckinSettings();
        /// <summary>
        /// The global:: prefix makes the name resolve from the root namespace; without it, MelnoRia
        /// inside this namespace would bind to Quabevik.MelnoRia.
        /// </summary>
        Task<Result> AddPreCovid(global::MelnoRia.Services.Models.PreCovidModel model);

        Task<Result> ManualPaymentUpdate(ManualPaymentUpdateModel request, bool PaymentType);

        /// <summary>
        /// Overload of UPIPaymentInitial that also takes a payment key and a PNR string.
        /// </summary>
        Task<Result> UPIPaymentInitial(UPIpaymentInitialRequest PostData, string PaymentKey, string PNR);

        Task<Result> GetMelnoRiaBoardingPassBannerSettings();

        /// <summary>
        /// Like AddPreCovid, this uses global:: so the setting type resolves from the root MelnoRia
        /// namespace.
        /// </summary>
        Task<Result> GetGoResourceSettings(global::MelnoRia.Services.Models.ResourceSettingType SettingsName);

        Task<Result> SaveCheckinDetails();
        Task<Result> SaveCheckinPassenger();
        /// <summary>
        /// Takes a field name and its value as two plain strings.
        /// </summary>
        Task<Result> UpdateCheckinDetails(string Field, string Value);
        /// <summary>
        /// SubTotal is a nullable decimal, so a call may pass no amount.
        /// </summary>
        Task<Result> UpdateSSRDetails(string SSRCode, string Remarks, string CurrencyCode, decimal? SubTotal, string Status);
        Task<Result> CheckinException();

        Task<Result> SaveEmployeePromoInfo(string PNR, string employeeid);
        Task<Result> AddBookingComment(string PNR, string employeeid);


        /// <summary>
        /// BookingId is a double and JourneyId a long, while PassengerIds is one string rather than
        /// a list.
        /// </summary>
        Task<Result> SaveAutoCheckInPassengerDetails(string ArrivalStation, double BookingId, string DepartureDate, string DepartureStation, string Email, string FlightNumber, long JourneyId, string PNR, string PassengerIds);
        /// <summary>
        /// The request list element type is qualified with global:: for the same
        /// namespace-resolution reason as AddPreCovid.
        /// </summary>
        Task<Result> GetCheckinPassengerCount(List<global::MelnoRia.Services.Models.GetPassengerCheckinCountRequest> GetPassengerCheckinCounts);
    }
}

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// No explicit values are given, so members count up from IsAddress at 0 through IsBoardingPass
    /// at 8; IsPaymentDue, for example, is 4.
    /// </summary>
    public enum CheckinLogStatus
    {
        IsAddress,
        IsExtrasPage,
        PassportDetails,
        IsSeatSelected,
        IsPaymentDue,
        IsPaymentAttempted,
        IsPaymentSuceess,
        IsSecurity,
        IsBoardingPass
    }
}
