/*
 * Extends the resources manager with one shared, lazily created instance, GoInstance, which holds
 * the airline's settings and the state one screen leaves for the next. Every member is a public
 * virtual property that any caller may read or replace at any time, and nothing here enforces an
 * order. Most values start null until something assigns them. Two reset methods return the
 * recent-search and deep-link groups to their defaults. Two lookups read texts from
 * ResourceConstants and sign-in fields from secure storage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.User;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.Helpers;
using MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Models;

namespace Quabevik.MelnoRia.Services.Services
{
    /// <summary>
    /// The airline's own resources and the state its screens hand on to each other: settings
    /// read from the airline API, the recent search or deep link being replayed, the payment under
    /// way and the member's details.
    /// </summary>
    public class GoResourceManager : ResourcesManager
    {
        private static GoResourceManager _goinstance;

        /// <summary>
        /// Created on the first read; every later read returns that same object.
        /// </summary>
        public static GoResourceManager GoInstance => _goinstance ?? (_goinstance = new GoResourceManager());

        #region Settings of the airline API

        /// <summary>
        /// Settings from the airline API; each stays null until assigned, so readers must allow for
        /// null.
        /// </summary>
        public virtual CurrencyPreference CurrencyPreference { get; set; }
        public virtual List<GoCurrency> Currency { get; set; }
        public virtual List<GoPaymentGateway> GoPaymentGateway { get; set; }
        public virtual List<ISDCode> ISDCodes { get; set; }
        public virtual List<States> StatesCodes { get; set; }
        public virtual List<MacList> MacListss { get; set; }
        public virtual List<BankList> BankListss { get; set; }
        public virtual ExCountriesTax ExCountriesTax { get; set; }
        public virtual BinPromoCodes BinPromoCodes { get; set; }
        public virtual BundleOffers BundleOffers { get; set; }
        public virtual FestivalEffects FestivalEffects { get; set; }
        /// <summary>
        /// The grey theme of the retail settings; a plain one (not enabled) until they arrive, so the start and the
        /// home page can keep its popup state before then.
        /// </summary>
        public virtual GrayApp GrayAPPInstance { get; set; } = new GrayApp();
        public virtual CheckInRestrictions CheckInRestrictions { get; set; }
        public virtual List<string> CheckinRestrictionSectors { get; set; }
        public virtual MelnoRiaRestrictedflightSettings RestrictedFlights { get; set; }
        public virtual MelnoRiaStoreURLSettingsModel MelnoRiaStoreURLSettingsUrls { get; set; }
        public virtual MelnoRiaBookingSettings MelnoRiaBookingSettings { get; set; }
        public virtual MelnoRiaCreditFileSettingsModel GoPNRCreditSetting { get; set; }
        public virtual MelnoRiaPastBookingChangeSettingsModel GoPastBCS { get; set; }
        public virtual MelnoRiaLoungeSettingsModel PaidLoungeSettings { get; set; }
        public virtual MelnoRiaBoardingPassBannerModel BoardingPassBannerSettings { get; set; }
        public virtual ResourceConstant ResourceConstants { get; set; }
        public virtual GetPassengerCheckinCountResponse PaxCheckInCount { get; set; }

        /// <summary>
        /// Minutes a one-time password stays valid.
        /// </summary>
        public virtual int OTPExpiry { get; set; } = 5;

        #endregion

        #region Recent search being replayed

        /// <summary>
        /// Set while a saved search is being replayed; clearRecentInstance resets this whole group.
        /// </summary>
        public virtual bool IsRecentflow { get; set; }
        public virtual bool IsrecentsearchIsMulticity { get; set; }
        public virtual GoRecentSearches MulticityGoRecentSearch { get; set; }
        /// <summary>
        /// ADT, CHD and INL hold counts for the replayed search; clearRecentInstance sets them back
        /// to 0.
        /// </summary>
        public virtual int ADT { get; set; }
        public virtual int CHD { get; set; }
        public virtual int INL { get; set; }
        public virtual string DC { get; set; }
        public virtual string RecentSearchCurrencyCode { get; set; }

        #endregion

        #region Deep link being replayed

        /// <summary>
        /// Set while a deep link is being replayed; clearDeeplinkInstance resets it together with
        /// o1, d1, dd1, dd2 and P.
        /// </summary>
        public virtual bool IsDeeplink { get; set; }
        public virtual string o1 { get; set; }
        public virtual string d1 { get; set; }
        /// <summary>
        /// DateTime cannot be null, so default(DateTime) marks an unset date here.
        /// </summary>
        public virtual DateTime dd1 { get; set; }
        public virtual DateTime dd2 { get; set; }
        public virtual string P { get; set; }

        #endregion

        #region Booking and payment under way

        /// <summary>
        /// Starts as an empty model rather than null, so readers can reach its members before any
        /// promo is assigned.
        /// </summary>
        public virtual EmployeePromoModel EmployeePromo { get; set; } = new EmployeePromoModel();
        public virtual bool IsApplyPromoAllowed { get; set; }
        public virtual bool IsBinBasedApplied { get; set; }
        public virtual string lastappliedFarecode { get; set; }
        public virtual List<GoPassenger> GoPassengers { get; set; }
        public virtual bool IsFirstCompartment { get; set; }
        public virtual bool InsuranceAlreadyPurchased { get; set; }
        public virtual bool InsuranceRemoved { get; set; }
        public virtual bool EmiRelatedVerification { get; set; }
        public virtual bool UpdateBooking { get; set; }
        /// <summary>
        /// Payment state for the booking under way; each value stays null until assigned.
        /// </summary>
        public virtual FinishPayment FinishPayment { get; set; }
        public virtual UPIPaymentData UPIPaymentData { get; set; }
        public virtual LazyPay LazyPaydata { get; set; }
        public virtual LazyPayDetailForPaymentInitiate LazyPayDetailForPaymentInitiate { get; set; }
        public virtual LazyPayOTP LazyPayOTP { get; set; }
        public virtual LazyPayPayment LazyPayPayment { get; set; }

        #endregion

        #region Trips, flight status and boarding passes

        /// <summary>
        /// Starts as an empty model, so trip screens can set its fields without creating it first.
        /// </summary>
        public virtual TripsDetailsModel TripsDetailsData { get; set; } = new TripsDetailsModel();
        public virtual string PageTitle { get; set; }
        public virtual bool IsPastTripViewlVisible { get; set; }
        public virtual bool IsTravelPageVisible { get; set; }
        public virtual bool IsGuestTravelCertVisible { get; set; }
        public virtual List<FlightStatusJourney> GoFlightStatusJourneys { get; set; }

        public virtual string EmailAddressForBoardingPass { get; set; }

        #endregion

        #region Member

        /// <summary>
        /// Null until assigned; the registration and password-reset values beside it are separate
        /// plain fields.
        /// </summary>
        public virtual UserDetails UserDetails { get; set; }
        public virtual RegisterUserPayload RegisterUserPayload { get; set; }
        public virtual bool IsRegisterFlow { get; set; }
        public virtual bool IsUserUnlock { get; set; }
        public virtual string ResetPasswordEmail { get; set; }
        public virtual string ResetingEmail { get; set; }
        public virtual string UpdatedPassword { get; set; }
        public virtual bool EmergencyISDCodeClicked { get; set; }

        #endregion

        /// <summary>
        /// Get-only and created with the manager, so every reader of the same instance shares one
        /// layout manager.
        /// </summary>
        public virtual GoLayoutManager GoLayoutManager { get; } = new GoLayoutManager();

        /// <summary>
        /// The airline's text for the key, or the key itself when the settings have none.
        /// </summary>
        public virtual string GetStringLanguageParameter(string key)
        {
            // Takes the first entry of ResourceConstants.Parameters whose Key matches, so with
            // duplicate keys the earlier entry wins. A null ResourceConstants, null Parameters, no
            // match or a null Value all fall back to the key: with no settings loaded,
            // GetStringLanguageParameter("Pay") returns "Pay".
            return ResourceConstants?.Parameters?.FirstOrDefault(p => p.Key == key)?.Value ?? key;
        }

        /// <summary>
        /// A field ("email", "username" or "password") of the member's stored sign-in details.
        /// </summary>
        public virtual string GetCredentialFieldValue(string field)
        {
            // Reads the stored account on every call rather than caching it; a null account gives
            // null for every field.
            var account = GoSecureCredentialStorageHelper.Instance.RetrieveCredentialsSecurely();
            // The field name is lowered first, so "Email" and "EMAIL" both match. A null field
            // stays null, falls to default and returns null, as does any other name.
            switch (field?.ToLowerInvariant())
            {
                case "email":
                    return account?.Email;
                case "username":
                    return account?.UserName;
                case "password":
                    return account?.Password;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns every recent-search member to its default, leaving the deep-link and payment
        /// state untouched.
        /// </summary>
        public virtual void clearRecentInstance()
        {
            IsRecentflow = false;
            IsrecentsearchIsMulticity = false;
            MulticityGoRecentSearch = null;
            ADT = 0;
            CHD = 0;
            INL = 0;
            DC = null;
            RecentSearchCurrencyCode = null;
        }

        /// <summary>
        /// Resets the deep-link group; the two dates go back to default(DateTime) because they
        /// cannot be null.
        /// </summary>
        public virtual void clearDeeplinkInstance()
        {
            IsDeeplink = false;
            o1 = null;
            d1 = null;
            dd1 = default(DateTime);
            dd2 = default(DateTime);
            P = null;
        }
    }
}
