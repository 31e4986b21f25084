/*
 * Validates the card and payment-form input of the payment view model, builds the outgoing payment
 * record and picks which card gateways to offer. validateCreditCardNumber handles a newly entered
 * number: it clears the card fields that depend on it, then sets ActionType and the detection
 * flags. preValidatePayment and ValidateCreditCardDetails re-check the whole form and put the
 * message for the first problem found into _errorDescription. UpdateExternalBookingPayment copies
 * ActionType, amount, currency, expiry and account number onto a Payment and adds fields for the
 * payment method. InitializePaymentGatewayList filters the configured gateways by promotion,
 * currency and route, fills PaymentGatewayList and selects its first entry.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.ViewModels.ViewModels.ShoppingCart;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public partial class GoPaymentViewModel : global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels.PaymentViewModel
    {
        #region EventHandlers
        /// <summary>
        /// Opens the external terms page in the system browser. Because the method is async void,
        /// any exception is caught here rather than escaping to the caller.
        /// </summary>
        private async void onPayUTermsAndConditionsClicked()
        {
            try
            {
                await Launcher.OpenAsync(new Uri("https://lazypay.in/tnc"));
            }
            catch (Exception e)
            {
                // The failure is reported and the user gets an informational toast instead of a
                // crash.
                GoAppCenter.Instance.SendException(e);
                ToastManager.Instance.ShowToast(new Toast
                {
                    Description = "Sorry couldn't process your request Please try again",
                    Type = Plugin.Toasts.ToastNotificationType.Info
                });
            }

        }

        private async void onTotalCostSummaryClicked()
        {
            // A new page instance is requested on each click, so the cart is built fresh rather
            // than reused.
            var shoppingCartPage = (Page)DependencyService.Get<IShoppingCartPage>(DependencyFetchTarget.NewInstance);
            var vm = (GoShoppingCartViewModel)shoppingCartPage.BindingContext;

            // Navigation runs on the UI thread, and the page is wrapped in a BaseNavigationPage
            // before being pushed modally.
            Device.BeginInvokeOnMainThread(async () =>
            {
                await Application.Current.MainPage.Navigation.PushModalSingleAsync(new BaseNavigationPage(shoppingCartPage));
            });
        }
        #endregion

        #region Supporting Methods
        /// <summary>
        /// Returns false with a user-facing message in _errorDescription, in this order:
        /// unsupported or checksum-failing number, A1 card when _isAmexAvailable is false, bad CVV,
        /// then expired card. Any exception is reported and yields the generic invalid-card
        /// message.
        /// </summary>
        protected virtual bool ValidateCreditCardDetails()
        {
            try
            {
                _errorDescription = string.Empty;

                string actionType = string.Empty;
                // Both checks must pass: the number must map to a known type code and pass the
                // Mod10 checksum. A number of the right type that fails the checksum gets the
                // accepted-cards message.
                if (tryValidateCreditCardType(this.RawCreditCardNumber, out actionType)
                    && CreditCardHelper.Mod10Check(this.RawCreditCardNumber))
                {
                    // ActionType is updated before the CVV check because ValidateCvv picks the CVV
                    // length from it.
                    ActionType = actionType;
                    if (ActionType == "A1" && !_isAmexAvailable)
                    {
                        _errorDescription = "This Card type is not applicable for current transaction";
                        return false;
                    }
                }
                else
                {
                    _errorDescription = "Cards accepted Visa, MasterCard & Rupay.";
                    return false;
                }


                // This runs after ActionType is set, so an A1 card is checked against 4 digits and
                // the others against 3.
                if (!ValidateCvv())
                {
                    _errorDescription = _goResources.GetString("CVVInvalid");
                    return false;
                }

                // Set Exp Date and turn to last day of month.
                base.SetExpDate();

                // Moves the expiry to the last day of its month, so a card expiring in March stays
                // valid through the 31st. The card counts as expired only once that day-end point
                // is no later than now.
                this.ExpirationDate = new DateTime(ExpirationDate.Value.Year, ExpirationDate.Value.Month, DateTime.DaysInMonth(ExpirationDate.Value.Year, ExpirationDate.Value.Month));
                if (ExpirationDate <= DateTime.Now)
                {
                    _errorDescription = _goResources.GetString("CardExpired");
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                // Reached when, for example, ExpirationDate has no value after SetExpDate and
                // .Value throws.
                GoAppCenter.Instance.SendException(e);
                _errorDescription = _goResources.GetString("CreditCardInvalid");
                return false;
            }
        }

        // Payment related ValidityCheck
        private bool preValidatePayment()
        {
            // True only for net banking (NB) with a blank bank selection. The bank message is
            // shown only when IsComplete is also false.
            var isBanksNotSelected = false;
            _errorDescription = string.Empty;

            // For the card codes, ValidateCreditCardDetails fills _errorDescription on failure.
            // Its boolean result is not used here; the failure is caught by the _errorDescription
            // check at the end.
            if (ActionType == "VC" || ActionType == "MA" || ActionType == "A1" || ActionType == "RC")
            {
                ValidateCreditCardDetails();
            }
            else if (ActionType == "NB")
            {
                isBanksNotSelected = String.IsNullOrWhiteSpace(BankItemSelected) ? true : false;
            }

            // Incomplete forms take priority over card errors. A generic message is set first,
            // then replaced by the first specific gap in this order: email, phone, first name,
            // last name, bank.
            if (!IsComplete)
            {
                _errorDescription = _goResources.GetString("CompleteAllFieldsErrorMessage");

                if (!IsEmailAddressComplete)
                {
                    _errorDescription = _goResources.GetString("EmailWarning");
                }
                else if (!IsPhoneComplete)
                {
                    _errorDescription = _goResources.GetString("FullPhoneNumberError");
                }
                else if (!IsFirstNameComplete)
                {
                    _errorDescription = _goResources.GetString("FirstNameWarning");

                }
                else if (!IsLastNameComplete)
                {
                    _errorDescription = _goResources.GetString("LastNameWarning");
                }
                else if (isBanksNotSelected)
                {
                    _errorDescription = _goResources.GetString("NoBankSelectedWarning");
                }
                return false;
            }

            // A non-empty message here comes from the card validation run above.
            if (!string.IsNullOrEmpty(_errorDescription)) return false;

            return true;
        }

        // Specialised method for CVV validations according to card
        private bool ValidateCvv()
        {
            decimal cVVDecimalOutParameter = default;
            // A1 cards need 4 CVV digits; every other code needs 3.
            int cVVLength = (ActionType == "A1") ? 4 : 3;
            //Last part of validation block contains validating whether computed cvv string is decimal vale or not .
            return Cvv != null && Cvv.Length == cVVLength && decimal.TryParse(Cvv, out cVVDecimalOutParameter);
        }

        protected override void UpdateExternalBookingPayment(Payment bookingPayment)
        {
            DependencyService.Get<IResources>();
            // The method code is copied first. The card branch below may overwrite it after
            // re-deriving the card type.
            bookingPayment.PaymentMethodCode = ActionType;
            bookingPayment.PaymentMethodType = (PaymentMethodType)SelectedPaymentMethod.PaymentMethodType;
            // The quoted amount is the TotalCost of the first entry flagged IsMain.
            bookingPayment.QuotedAmount = TotalCostSummaryViewModel.TotalCosts.FirstOrDefault(x => x.IsMain).TotalCost;
            bookingPayment.QuotedCurrencyCode = Currency;
            // Starts from the first day of the current month so the month arithmetic below cannot
            // overflow the day. ExpirationYearIndex is then added as years from this year.
            bookingPayment.Expiration = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            bookingPayment.Expiration = bookingPayment.Expiration.Value.AddYears(ExpirationYearIndex);
            // On day 1 of month m, adding (index - m + 1) months lands on month index + 1 of the
            // same year. For example, index 2 from any month gives March, so ExpirationMonthIndex
            // is treated as zero-based.
            bookingPayment.Expiration = bookingPayment.Expiration.Value.AddMonths(ExpirationMonthIndex - bookingPayment.Expiration.Value.Month + 1);
            bookingPayment.Expiration = bookingPayment.Expiration.Value.AddDays(ExpirationMonthIndex - bookingPayment.Expiration.Value.Month + 1);
            var cardExpirationDate = bookingPayment.Expiration.Value;
            cardExpirationDate = cardExpirationDate.AddDays(cardExpirationDate.Month - 1);
            bookingPayment.Expiration = cardExpirationDate;
            bookingPayment.Key = StoredPaymentKey;
            // Spaces are removed from a real number. A null or blank value is passed through
            // unchanged so Replace is never called on null.
            bookingPayment.AccountNumber = String.IsNullOrWhiteSpace(AccountNumber) ? AccountNumber : AccountNumber.Replace(" ", "");
            bookingPayment.PaymentFields = new List<Field>();

            // Standard fields are added for every payment. Each branch below adds its own set on
            // top and returns.
            AddStandardPaymentFieldsToBookingPayment(bookingPayment);

            if (!IsStoredPayment)
            {
                if (ActionType == "NB")
                {
                    AddNetBankingFieldsToBookingPayment(bookingPayment);
                    return;
                }

                // Re-derives the card code from the leading digits of AccountNumber: 4 gives VC, 5
                // followed by anything but 0 gives MA, 34 or 37 gives A1, and anything else (such
                // as 50…) gives RC. This needs AccountNumber to have at least two characters.
                if (ActionType[1] == 'C' || ActionType == "MA")
                {
                    if (AccountNumber[0] == '4') ActionType = "VC";
                    else if (AccountNumber[0] == '5' && AccountNumber[1] != '0') ActionType = "MA";
                    else if ((AccountNumber[0] == '3' && AccountNumber[1] == '4') || (AccountNumber[0] == '3' && AccountNumber[1] == '7')) ActionType = "A1";
                    else ActionType = "RC";

                    // The re-derived code replaces the one set at the top of the method.
                    bookingPayment.PaymentMethodCode = ActionType;
                    AddPayUFieldsToBookingPayment(bookingPayment);
                    return;
                }

                if (ActionType == "PC")
                {
                    bookingPayment.PaymentMethodCode = ActionType;
                    AddPayTmCreditFieldsToBookingPayment(bookingPayment);
                    return;
                }
                if (ActionType == "UI")
                {
                    bookingPayment.PaymentMethodCode = ActionType;
                    AddUPIFieldsToBookingPayment(bookingPayment);
                    return;
                }

                if (ActionType == "LZ")
                {
                    bookingPayment.PaymentMethodCode = ActionType;
                    AddLazyPayFieldsToBookingPayment(bookingPayment);
                    return;
                }


                // Fallback for new-payment codes not handled above: only the method code and the
                // main total amount are added as fields.
                addFieldToBookingPayment(bookingPayment, new Field { FieldName = "PaymentMethodCode", FieldValue = ActionType });
                addFieldToBookingPayment(bookingPayment, new Field { FieldName = "AMT", FieldValue = TotalCostSummaryViewModel.TotalCosts.FirstOrDefault(x => x.IsMain).TotalCost.ToString() });
            }
            else
            {
                // Stored payments send the computed expiry in ISO-like UTC text, the holder name,
                // the amount and the CVV as separate fields.
                addFieldToBookingPayment(bookingPayment, new Field { FieldName = "PaymentMethodCode", FieldValue = ActionType });
                addFieldToBookingPayment(bookingPayment, new Field { FieldName = "EXPDAT", FieldValue = bookingPayment.Expiration.Value.ToString("yyyy-MM-ddTHH:mm:ssZ") });
                addFieldToBookingPayment(bookingPayment, new Field { FieldName = "CC::AccountHolderName", FieldValue = Name });
                addFieldToBookingPayment(bookingPayment, new Field { FieldName = "AMT", FieldValue = TotalCostSummaryViewModel.TotalCosts?.FirstOrDefault(x => x.IsMain).TotalCost.ToString() });
                addFieldToBookingPayment(bookingPayment, new Field { FieldName = "CC::VerificationCode", FieldValue = Cvv });
            }

        }
        #endregion

        #region Overriden Intiation Time Methods
        /// <summary>
        /// Enables the pay action only when the terms checkbox for the current method is ticked. LZ
        /// also requires its OTP to be entered, and any unlisted code keeps the action disabled.
        /// </summary>
        private bool goProcessPaymentActionCanExecute()
        {
            switch (ActionType)
            {
                //for Net Banking
                case "NB":
                    return IsNetBankingTnCChecked;
                case "PW":
                    return IsPayTMTnCChecked;
                case "UI":
                    return IsUPITnCChecked;
                case "VC":
                case "A1":
                case "MA":
                case "RC":
                    return IsCreditCardTnCChecked;
                case "LZ":
                    return IsAcceptedLPayTC && IsLazyOTPEntered;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Runs when the card number changes. CVV, expiry selections (reset to -1) and all DCC
        /// quote state are cleared first, so values tied to the previous number never carry over.
        /// </summary>
        private void validateCreditCardNumber()
        {
            var actionType = string.Empty;
            Cvv = "";
            ExpirationMonthIndex = -1;
            ExpirationYearIndex = -1;
            resetDCCState();
            HasDCCQuote = false;
            DCCAmountWithCurrency = string.Empty;
            _dccAvailability = null;
            if (tryValidateCreditCardType(this.RawCreditCardNumber, out actionType)
                    && CreditCardHelper.Mod10Check(this.RawCreditCardNumber))
            {
                // A recognised, checksum-valid number sets ActionType and builds the card image
                // name from it, for example VC gives "VC1.png".
                ActionType = actionType;
                IsCreditCardNumberValid = true;
                IsCardDetected = true;
                CardTypeImage = actionType + "1.png";
            }
            else
            {
                // An invalid number leaves ActionType as it was and only clears the valid and
                // detected flags.
                _errorDescription = _goResources.GetString("CreditCardInvalid");
                IsCreditCardNumberValid = false;
                IsCardDetected = false;
            }
        }
        #endregion

        #region Intiation time Methods

        //PaymentGateway Card Wise Intiation Filtration Methods 
        protected virtual void InitializePaymentGatewayList()
        {
            // Currency and countries come from the current booking's stations first. The block
            // below fills any that are missing from the booking detail or price summary.
            string bookingCurrency = BookingManager.Instance?.Booking?.SelectedOriginStation?.CurrencyCode;
            string origincountry = BookingManager.Instance?.Booking?.SelectedOriginStation?.CountryCode;
            string destinationCountry = BookingManager.Instance?.Booking?.SelectedDestinationStation?.CountryCode;

            #region Additional check say if above fexiblities are not available during refund and modify
            if (origincountry == null)
            {
                try
                {
                    // Falls back to the first journey's origin code, looked up in the station
                    // list. An exception from indexing the journeys is reported and leaves the
                    // country null.
                    var origincode = BookingManager.Instance?.BookingDetail?.Journeys[0]?.Origin;
                    if (origincode != null)
                    {
                        origincountry = ResourcesManager.Instance.Stations.FirstOrDefault(x => x.IATACode == origincode)?.CountryCode;
                    }
                }
                catch (Exception e)
                {
                    GoAppCenter.Instance.SendException(e);
                }
            }
            if (destinationCountry == null)
            {
                try
                {
                    // Same fallback for the destination, using the first journey's destination
                    // code.
                    var destinationcode = BookingManager.Instance?.BookingDetail?.Journeys[0]?.Destination;
                    if (destinationcode != null)
                    {
                        destinationCountry = ResourcesManager.Instance.Stations.FirstOrDefault(x => x.IATACode == destinationcode)?.CountryCode;
                    }
                }
                catch (Exception e)
                {
                    GoAppCenter.Instance.SendException(e);
                }
            }

            if (bookingCurrency == null)
            {
                bookingCurrency = BookingManager.Instance?.PriceSummary?.BookingCurrency;
            }
            #endregion

            // The list is replaced on every call. If no gateway configuration is loaded, it stays
            // empty and the flags below are left as they were.
            PaymentGatewayList = new ObservableCollection<string>();

            #region Step 1: Filtering on CreditDebit Type Payment Gateway

            if (GoResourceManager.GoInstance.GoPaymentGateway != null)
            {
                // Keeps gateways with an allowed "CreditDebit" payment type that has at least one
                // allowed payment. A null paymentTypes excludes the gateway.
                IEnumerable<GoPaymentGateway> gateways = GoResourceManager.GoInstance.GoPaymentGateway
                    .Where(x => (x.paymentTypes?.Any(y => y.code == "CreditDebit" && y.allowed && y.allowedPayments.Any()) ?? false));

                //if promotion is card restricted , filter Gateway further
                if (GoBinPromoManager.Instance.IsCardRestrictedPromo)
                {
                    // A card-restricted promo narrows the list only when a promotion code is
                    // applied and the promo names allowed gateways. Gateways then need an allowed
                    // payment whose code is in that list.
                    if (BookingManager.Instance?.PriceSummary?.PromotionCode != null
                                        && GoBinPromoManager.Instance.AllowedGateways?.Count > 0)
                    {
                        gateways = GoResourceManager.GoInstance.GoPaymentGateway
                        .Where(x => (x.paymentTypes?.Any(y => y.code == "CreditDebit" && y.allowed &&
                        y.allowedPayments.Any(z => z.code != null && GoBinPromoManager.Instance.AllowedGateways.Contains(z.code))) ?? false));
                    }
                }
                #endregion

                #region Step 2 : Filter With Currency and Country
                // Keeps gateways that support the booking currency or the wildcard "ANY". These
                // LINQ queries are deferred and run when Count() and the loop below enumerate
                // them.
                var filterCurrencies = gateways.Where(x => (x.supportedCurrencies
                    .Contains(bookingCurrency) || x.supportedCurrencies
                    .Contains("ANY")));

                // Route filtering applies only when both countries are known. Otherwise every
                // currency-matched gateway stays.
                if (origincountry != null && destinationCountry != null)
                {
                    // A gateway passes if any of three conditions holds. ONWARD: some entry
                    // departs from origin or ANY, and some entry is ONWARD. RETURN: some entry
                    // arrives at destination or ANY, and some entry is RETURN. ANY: both departure
                    // and arrival match, and some entry is ANY. Each Any() is checked across all
                    // entries separately, not within one entry. A null supportedCountries lets the
                    // gateway through.
                    filterCurrencies = filterCurrencies.Where(x =>
                    {
                        if (x.supportedCountries != null)
                            return (
                                !(!x.supportedCountries.Any(u => u.departure.Contains(origincountry)) && !x.supportedCountries.Any(u => u.departure.Contains("ANY"))
                                || !x.supportedCountries.Any(u => u.journeyType == "ONWARD")) || (
                                !(!x.supportedCountries.Any(u => u.arrival.Contains(destinationCountry)) && !x.supportedCountries.Any(u => u.arrival.Contains("ANY"))
                                || !x.supportedCountries.Any(u => u.journeyType == "RETURN")) || (
                                (x.supportedCountries.Any(u => u.departure.Contains(origincountry)) || x.supportedCountries.Any(u => u.departure.Contains("ANY")))
                                && (x.supportedCountries.Any(u => u.arrival.Contains(destinationCountry)) || x.supportedCountries.Any(u => u.arrival.Contains("ANY")))
                                && x.supportedCountries.Any(u => u.journeyType == "ANY"))));
                        else return true;
                    });

                }
                #endregion

                #region Step 3: Select final one by one
                if (filterCurrencies != null && filterCurrencies.Count() > 0)
                {
                    foreach (var gateway in filterCurrencies)
                    {
                        // A wildcard-currency gateway must also have a payment type supporting the
                        // booking currency or ANY. A gateway that names the currency explicitly is
                        // added directly.
                        if (gateway.supportedCurrencies.Contains("ANY"))
                        {
                            if (gateway.paymentTypes?
                                .Any(x => x.supportedCurrencies
                                    .Contains("ANY") || x.supportedCurrencies
                                        .Contains(bookingCurrency)) ?? false)
                                PaymentGatewayList.Add(gateway.code);
                        }
                        else
                        {
                            PaymentGatewayList.Add(gateway.code);
                        }
                    }

                    // The first gateway becomes the default selection, and card payment is flagged
                    // as available only when at least one gateway remains.
                    if (PaymentGatewayList.Count > 0)
                    {
                        SelectedPaymentGateway = PaymentGatewayList.First();
                        _isCreditDebitAvaiable = true;
                    }
                    // Set to true only when more than one gateway remains, for example two matches
                    // give true and one gives false.
                    _isGatewayEnabled = PaymentGatewayList.Count > 1 ? true : false;
                }


                #endregion
            }
        }
        #endregion
    }
}
