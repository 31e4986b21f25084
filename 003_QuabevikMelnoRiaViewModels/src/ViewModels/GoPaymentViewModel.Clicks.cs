/*
 * Drives the checkout payment screen. The constructor wires each payment option to a command,
 * works out the currency and whether a promo code may be entered, and reads stored-card, lazy-pay
 * and price-summary state from the shared managers. Each option handler first clears the DCC
 * flags, records a method type and an ActionType code, then pushes its own page bound to this same
 * view model, so all pages read and write one set of fields. Picking a stored card fills the card,
 * billing and contact fields from the signed-in profile. After a voucher or PNR credit, the price
 * summary is fetched again and the hub page is refreshed.
 */
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xamarin.Forms;

using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.Payments;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;
using Plugin.PayCards;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using Quabevik.MelnoRia.Views;
using Quabevik.MelnoRia.Views.Pages;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using static MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public partial class GoPaymentViewModel : global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels.PaymentViewModel
    {
        #region Members
        /// <summary>
        /// Its PropertyChanged is subscribed in the constructor. A change of CurrentCard copies the
        /// matching stored card from the profile into the form.
        /// </summary>
        private StoredCardComponentViewModel _storedCardViewModel = new StoredCardComponentViewModel();
        private string _storedCardCVV = "";
        /// <summary>
        /// Keyed by card type code; tryValidateCreditCardType returns the key of the first pattern
        /// that matches. For example, VC takes a 4 followed by 12 or 15 more digits, so it accepts
        /// 13- or 16-digit numbers with no spaces.
        /// </summary>
        private readonly IDictionary<string, string> _creditCardRegexes = new Dictionary<string, string>
        {
            ["MA"] = "^(?:5[1-5][0-9]{2}|222[1-9]|22[3-9][0-9]|2[3-6][0-9]{2}|27[01][0-9]|2720)[0-9]{12}$",
            ["VC"] = "^4[0-9]{12}(?:[0-9]{3})?$",
            ["RC"] = "^[123569][01259][01236789][0-9]{13}$",
        };

        string _errorDescription = string.Empty;

        private string PayTmKey = "PAYTM";
        private string PayUKey = "PAYU";

        private ObservableCollection<string> _paymentGatewayList = new ObservableCollection<string>();

        protected string _firstName = "";
        protected string _lastName = "";
        protected string _phone = "";
        protected string _email = "";

        protected string _creditCard = "";
        protected string _cvv = "";
        protected string _bankItemSelected = "";
        protected ObservableCollection<string> _bankItems = new ObservableCollection<string>();
        protected string _UPIPayment = "";
        /// <summary>
        /// Field initializers run before the constructor body, so this reads the booking flow once,
        /// when the view model is created. Nothing in this code updates it later.
        /// </summary>
        public bool _isPromoVisible = BookingManager.Instance.Flow == Flows.BOOKING;
        Dictionary<string, string> BankNamesAndCodes = new Dictionary<string, string>();

        /// <summary>
        /// Each option handler overwrites this code: VC for card, NB for net banking, PW, LZ, UI,
        /// and MA once a stored card is chosen. IsComplete only checks a bank selection while the
        /// code is NB.
        /// </summary>
        public string ActionType = "NB";
        /// <summary>
        /// Fixed at construction from the login state, so signing in afterwards does not change the
        /// label.
        /// </summary>
        string _addNewCardText = UserManager.Instance.IsLoggedIn ? "Add New Card" : "Enter Card Details";

        public string _UPIVerifyTxt = "Verify";
        private bool _IsUPICompleted = true;
        public string _UPITimertxt = "00:12:00";
        public string _TransactionTxt = string.Empty;
        private int _UPITimeOut = 6;
        private string _PromotionCodeText = string.Empty;

        #endregion

        #region Constructor(s)

        public GoPaymentViewModel()
        {
            IsLazyScreenOpened = false;
            AddCardTabGestureRecognizers = new Command(() => { addCardTabbed(); });
            ApplyPromotionAction = new Command(() =>
            {
                ApplyPromoCode();
            });
            // The PNR credit and voucher sub-view models both get paymentResolved as their
            // completion command, so applying either ends in the same refresh of balance and page.
            PaymentPnrCreditViewModel = new PaymentPnrCreditViewModel();
            PaymentPnrCreditViewModel.PaymentCompleteCommand = new Command(paymentResolved);
            PaymentVoucherViewModel = new PaymentVoucherViewModel();
            PaymentVoucherViewModel.PaymentCompleteCommand = new Command(paymentResolved);
            CheckPromoCode();
            // The origin station's currency is preferred. When the booking, station or code is
            // missing, the price summary's booking currency is used before BinPromoGateways
            // receives it.
            var currencyCode = BookingManager.Instance?.Booking?.SelectedOriginStation?.CurrencyCode;
            StoredCardViewModel.PropertyChanged += StoredCardViewModel_PropertyChanged;
            if (currencyCode == null)
            {
                currencyCode = (BookingManager.Instance as BaseManager)?.PriceSummary?.BookingCurrency;
            }
            IsStoredCardSelected = false;
            BinPromoGateways(currencyCode);

            PaymentSettings = GoPaymentManager.Instance.PaymentSettings;

            // NewInstance gives this screen its own summary view model, so the action and
            // main-item flag set below belong to it alone.
            TotalCostSummaryViewModel = DependencyService.Get<ITotalCostSummaryViewModel>(DependencyFetchTarget.NewInstance);
            _goResourceService = DependencyService.Get<IGoResourceService>();
            TotalCostSummaryViewModel.TotalCostSummaryAction = new Command(onTotalCostSummaryClicked);
            // Only the first cost flagged IsMain is marked. With no costs or no main item, null is
            // passed and SetMainTotalCostState returns without change.
            SetMainTotalCostState(TotalCostSummaryViewModel.TotalCosts?.FirstOrDefault(x => x.IsMain));
            _errorMessageService = IOCHelper.Instance.Resolve<IErrorMessageService>();
            _goResources = DependencyService.Get<IResources>(DependencyFetchTarget.GlobalInstance);

            CashAction = new Command(onClickedCash);
            CreditCardAction = new Command(onCreditCardClicked);
            VoucherAction = new Command(() => { onVoucherClicked(); });
            PayTmAction = new Command(onPayTmClicked);
            PNRCreditAction = new Command(() => { onPNRCreditClicked(); });
            IsUserLoggedIn = false;
            NetBankingAction = new Command(onNetBankingClicked);
            // goProcessPaymentActionCanExecute decides whether the process-payment button is
            // enabled.
            GoProcessPaymentAction = new Command(OnGoProcessPaymentClicked, goProcessPaymentActionCanExecute);
            LazyPayAction = new Command(onLazyPayClicked);
            InitializePaymentGatewayList();
            TermsAndConditionsTappedCommand = new Command(onTermsAndConditionsClicked);
            PayUTermsAndConditionsTappedCommand = new Command(onPayUTermsAndConditionsClicked);

            // Built from the base class values, e.g. a whole number 1250 and currency INR give
            // "1250 INR". paymentResolved rebuilds it after the balance changes.
            TotalAmountWithCurrency = $"{TotalWholeNumber} {Currency}";

            checkForDefaultStoredPayment();
            checkPaymentMethods();
            ValidateCreditCardNumberCommand = new Command(validateCreditCardNumber);

            // Promo entry is off when nothing is left to pay. It is also off in the APR or CHECKIN
            // flow once the price summary already carries a promotion code. For example, in
            // CHECKIN with a code present and a balance of 500, it is false.
            IsPromoAllowed = (((BookingManager.Instance as BaseManager)?.PriceSummary.BalanceDue <= 0) || 
                ((BookingManager.Instance.Flow == Flows.APR || BookingManager.Instance.Flow == Flows.CHECKIN)
                && !string.IsNullOrEmpty((BookingManager.Instance as BaseManager).PriceSummary.PromotionCode))) ? false : true;

            // Within APR or CHECKIN, the block below can turn promo entry back on. It does so when
            // the bin-promo manager allows an exit promo that is card-restricted, even if a code
            // is already applied.
            if (BookingManager.Instance.Flow == Flows.APR || BookingManager.Instance.Flow == Flows.CHECKIN)
            {
                if (GoBinPromoManager.Instance.IsExitPromoAllowed && GoBinPromoManager.Instance.IsCardRestrictedPromo)
                {
                    IsPromoAllowed = true;
                }
            }

            UPIPaymentAction = new Command(OnUPIPaymentClicked);
            VerifyUPIAddress = new Command(OnVerifyUPIAdressClicked);
            ProcessUPIPaymentAction = new Command(OnUPIPaymentInitiated);
            ClearUPIOption();
            // With no lazy-pay data from the resource manager, the option is treated as
            // unavailable; otherwise its eligibility flag decides.
            if (GoResourceManager.GoInstance.LazyPaydata == null)
            {
                _isLazyPayAvaiable = false;
            }
            else
            {
                _isLazyPayAvaiable = GoResourceManager.GoInstance.LazyPaydata.isEligible;
            }
            ResendLPayOTPCommand = new Command(LazyPayResendOTPClicked);
            CameraTapGestureRecognizer = new Command(ScanAndFillFromScanner);
        }

        /// <summary>
        /// Fills the card form from the camera scanner. Expiry is read as month/two-digit year,
        /// e.g. "07/27" gives month index 6 and year 2027, looked up in PickerYears. Any exception
        /// from scanning or parsing is reported rather than thrown.
        /// </summary>
        private async void ScanAndFillFromScanner(object obj)
        {
            try
            {
                var card = await CrossPayCards.Current.ScanAsync();

                CreditCard = card?.CardNumber ?? "";
                Name = card?.HolderName ?? "";
                if (!string.IsNullOrEmpty(card?.ExpirationDate))
                {
                    string[] expirationDate = card.ExpirationDate.Split('/');
                    int month = Convert.ToInt32(expirationDate[0]);
                    int year = Convert.ToInt32($"20{expirationDate[1]}");
                    ExpirationYearIndex = PickerYears.IndexOf(year);
                    ExpirationMonthIndex = month - 1;
                }
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
            }
        }

        private async void LazyPayResendOTPClicked()
        {
            try
            {
                // Taps while a request is running are ignored, so only one resend is in flight at
                // a time.
                if (!IsBusy)
                {
                    IsBusy = true;
                    resetDCCState();
                    _goResourceService = DependencyService.Get<IGoResourceService>();
                    // Resends for the transaction reference kept from the earlier lazy-pay OTP
                    // request.
                    var lPayRes = await _goResourceService.LazyPayOTPResend(GoResourceManager.GoInstance.LazyPayOTP.txnRefNo);
                    if (lPayRes?.DidSucceed ?? false)
                    {   
                        ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Success, Title = "Success", Description = "Sent OTP successfully on Registered Number" });
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Error, Title = "Error", Description = "There is some issue in sending OTP please try after some time" });
                    }
                    // Reached on a finished call; if the call throws, the catch below clears
                    // IsBusy.
                    IsBusy = false;
                }
            }
            catch (Exception e)
            {
                IsBusy = false;
                GoAppCenter.Instance.SendException(e);
            }
        }

        /// <summary>
        /// Toggles between the stored-card list and the new-card form. With a stored card listed
        /// and selected, that card is unchecked and cleared, and the list is hidden. With a
        /// selection but the list hidden, only the list is hidden. Otherwise visibility simply
        /// flips.
        /// </summary>
        private void addCardTabbed()
        {
            if (IsStoredCardsVisible && IsStoredCardSelected)
            {
                var checkedOption = StoredCardViewModel.Options.Where(x => x.IsChecked).FirstOrDefault();
                if (checkedOption != null)
                {
                    // The option is taken out and put back at the same index after IsChecked is
                    // cleared, so its place in the list is kept.
                    int index = StoredCardViewModel.Options.IndexOf(checkedOption);
                    StoredCardViewModel.Options.RemoveAt(index);
                    checkedOption.IsChecked = false;
                    StoredCardViewModel.Options.Insert(index, checkedOption);
                    StoredCardViewModel.CurrentCard = null;
                    IsStoredPayment = false;
                }
                IsStoredCardSelected = false;
                IsStoredCardsVisible = false;
                return;
            }

            //if new stored card is selected and add card is pressed, Add new card
            if (IsStoredCardSelected)
            {
                IsStoredCardsVisible = false;
                return;
            }

            IsStoredCardsVisible = !IsStoredCardsVisible;
        }

        private void StoredCardViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            //only way to cvv to set back
            StoredCardCvv = "";
            // Every other property change only clears the CVV. Only CurrentCard fills the form,
            // using the profile payment whose Key equals the chosen card.
            if (e.PropertyName == "CurrentCard")
            {
                var defaultStoredPayment = UserManager.Instance.Profile.Person.FormsOfPayment?.Items?.FirstOrDefault(p => p.Key == StoredCardViewModel.CurrentCard);
                if (defaultStoredPayment != null)
                {
                    SelectedPaymentMethod = PaymentMethods.FirstOrDefault(p => p.PaymentMethodCode == defaultStoredPayment.PaymentMethodCode);
                    // Both the method and its index are matched by payment method code, so the
                    // picker and the selected method agree.
                    SelectedPaymentIndex = PaymentMethods.FindIndex(p => p.PaymentMethodCode == defaultStoredPayment.PaymentMethodCode);
                    ExpirationDate = defaultStoredPayment.Expiration;
                    AccountNumber = defaultStoredPayment.AccountNumber;
                    Cvv = StoredCardCvv;
                    ActionType = "MA";
                    Name = defaultStoredPayment.AccountName;
                    StoredPaymentKey = defaultStoredPayment.Key;
                    // Only the profile's default address is copied. Without one, or without a
                    // country code, the billing fields are left as they were and HasStoredAddress
                    // is not set.
                    var defaultAddress = UserManager.Instance.Profile.Person?.Addresses?.Items?.FirstOrDefault(a => a.Default == true)?.Address;
                    if (defaultAddress?.CountryCode != null)
                    {
                        var selectedCountry = Countries.FirstOrDefault(c => c.Code == defaultAddress.CountryCode);
                        BillingCountry = selectedCountry;
                        StreetAddress = defaultAddress.AddressLine1;
                        City = defaultAddress.City;
                        PostalCode = defaultAddress.PostalCode;
                        // Matched by the address country code; if no country has that code, the
                        // index is -1.
                        SelectedCountryIndex = Countries.FindIndex(c => c.Code == defaultAddress.CountryCode);
                        HasStoredAddress = true;
                    }
                    IsStoredCardSelected = false;
                    IsStoredPayment = true;
                    IsStoredCardsVisible = false;
                    ContactNumber = UserManager.Instance.Profile?.Person?.PhoneNumbers?.Items?.FirstOrDefault(n => n.Default == true)?.Number;
                    SetPaymentDetails();
                    // The stored profile supplies these details, so the email and name checks are
                    // marked as passed without user input.
                    IsEmailAddressComplete = true;
                    IsFirstNameValid = true;
                    IsLastNameValid = true;
                    // An empty Payment is handed to UpdateExternalBookingPayment once the stored
                    // card's details are set.
                    Payment stubPayment = new Payment();
                    UpdateExternalBookingPayment(stubPayment);
                }
            }
        }

        private void onVoucherClicked()
        {
            resetDCCState();
            PaymentVoucherViewModel.onPaymentVoucherClicked(this);
        }

        private void onCreditCardClicked()
        {
            resetDCCState();
            selectPaymentMethodType(PaymentMethodType.CreditCard);
            ActionType = "VC";
            showPaymentPage(new PaymentCreditCardPage { _vm = this }, page => page.Init());
        }

        private void onNetBankingClicked()
        {
            resetDCCState();
            selectPaymentMethodType(PaymentMethodType.ExternalAccount);
            ActionType = "NB";
            InitializeBankList();
            showPaymentPage(new PaymentNetBankingPage { _vm = this }, page => page.Init());
        }

        private void onPayTmClicked()
        {
            resetDCCState();
            selectPaymentMethodType(PaymentMethodType.ExternalAccount);
            ActionType = "PW";
            showPaymentPage(new PaymentPayTmPage { _vm = this }, page => page.Init());
        }

        /// <summary>
        /// Pay later: the one-time code goes to the traveller now and is confirmed when the payment
        /// is processed.
        /// </summary>
        private async void onLazyPayClicked()
        {
            resetDCCState();
            selectPaymentMethodType(PaymentMethodType.ExternalAccount);
            ActionType = "LZ";
            // IsBusy is cleared here only on a true result; on false it stays as SendOTPAsync left
            // it.
            if (await SendOTPAsync())
                IsBusy = false;
        }

        private async void onTermsAndConditionsClicked()
        {
            try
            {
                var browserPage = new BrowserPage(Application.Current.Resources["TermsAndConditionsUrlRegister"] as string, Application.Current.Resources["PrivacyPolicy"] as string);
                await ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PushAsync(browserPage);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Init runs before the push, so the page is set up from this view model before it appears.
        /// An exception from either step is reported and the current page stays.
        /// </summary>
        private async void showPaymentPage<TPage>(TPage page, Action<TPage> init) where TPage : Page
        {
            try
            {
                init(page);
                await ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PushAsync(page);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        private void OnUPIPaymentClicked()
        {
            resetDCCState();
            selectPaymentMethodType(PaymentMethodType.ExternalAccount);
            ActionType = "UI";
            showPaymentPage(new UPIPaymentPage { _vm = this }, page => page.Init());
        }

        /// <summary>
        /// After a voucher or PNR credit is applied: the balance due and then the summary lines are
        /// read again and the payment page is shown with what is left to pay; when nothing is left,
        /// Continue takes the place of the payment options.
        /// </summary>
        private async void paymentResolved()
        {
            try
            {
                await global::MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ.BookingService.Instance.RetrievePriceSummary();
                checkPaymentMethods();
                // The new balance due reaches the summary lines on the main thread, so the page
                // follows after them.
                Device.BeginInvokeOnMainThread(() =>
                {
                    TotalAmountWithCurrency = $"{TotalWholeNumber} {Currency}";
                    if (BookingManager.Instance.PriceSummary?.BalanceDue <= 0)
                    {
                        PaymentHubPage.PaymentOptions.IsVisible = false;
                        PaymentHubPage.ContinueBtn.IsVisible = true;
                    }
                });
                // PopAsync returns from the voucher or PNR credit screen to the page below it.
                await ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// The UPI transaction started by UPIPaymentInitial, as kept for the status polling.
        /// </summary>
        private string TransactionID => GoResourceManager.GoInstance.UPIPaymentData?.TransactionID;

        /// <summary>
        /// One status request for the UPI transaction: "success" and "failure" end it, anything
        /// else is still processing.
        /// </summary>
        private async Task<UPIPaymentApiStatus> UPIPaymentCall()
        {
            // TransactionID is null when no UPI payment data is held; the request is still made
            // with that value.
            var result = await _goResourceService.GetUpiPaymentStatus(TransactionID);
            // A failed request counts as a network issue only when flagged as one. Any other
            // failure is reported as still processing, not as failed.
            if (result?.DidSucceed != true)
                return result?.IsNetworkProblem == true ? UPIPaymentApiStatus.NetworkIssue : UPIPaymentApiStatus.Processing;

            // Compared in lower case, so "SUCCESS" and "Success" both end the transaction as a
            // success.
            var status = (result.ResponseObject as UPIPaymentStatusResponse)?.status?.ToLower();
            return status == "success" ? UPIPaymentApiStatus.Success
                 : status == "failure" ? UPIPaymentApiStatus.Failed
                 : UPIPaymentApiStatus.Processing;
        }

        /// <summary>
        /// Every option handler calls this first, so a currency-conversion choice or pending status
        /// handling from an earlier option does not carry over.
        /// </summary>
        private void resetDCCState()
        {
            IsDccSelected = false;
            ShouldProcessPaymentStatusResult = false;
        }

        private void onPNRCreditClicked()
        {
            resetDCCState();
            PaymentPnrCreditViewModel.onPNRCreditClicked(this);
        }

        /// <summary>
        /// Marks the main cost line to include the convenience fee. Subclasses may override this;
        /// null passes through unchanged.
        /// </summary>
        protected virtual Interfaces.ITotalCostSummaryItemViewModel SetMainTotalCostState(Interfaces.ITotalCostSummaryItemViewModel totalCost)
        {
            if (totalCost == null)
            {
                return null;
            }

            totalCost.ShouldIncludeConvenienceFeeCost = true;
            return totalCost;
        }

        #endregion

        #region Private Methods

        private bool tryValidateCreditCardType(string cardNumber, out string cardType)
        {
            cardType = string.Empty;

            if (string.IsNullOrEmpty(cardNumber))
            {
                return false;
            }

            // A Dictionary gives no ordering guarantee, so a number matching more than one pattern
            // takes whichever entry is enumerated first. With no match, FirstOrDefault yields a
            // default pair whose Value is null, so false is returned.
            var tupleRegex = _creditCardRegexes.FirstOrDefault(x => Regex.IsMatch(cardNumber, x.Value));

            if (!string.IsNullOrEmpty(tupleRegex.Value))
            {
                cardType = tupleRegex.Key;
                return true;
            }

            return false;
        }

        /// <summary>
        /// The base check is replaced by the ShouldCollectAddressAndContact flag alone.
        /// </summary>
        public override bool CheckCollectAddressAndContact()
        {
            return ShouldCollectAddressAndContact;
        }

        public override bool IsComplete
        {
            get
            {
                // True here means no bank is chosen, so the final negation blocks completion. E.g.
                // ActionType NB with BankItemSelected "" gives false. Other codes skip the bank
                // check.
                var IsValidBankSelection = false;
                if (ActionType == "NB")
                {
                    IsValidBankSelection = string.IsNullOrEmpty(BankItemSelected);
                }
                return IsPhoneComplete &&
                IsEmailAddressComplete &&
                IsFirstNameComplete &&
                IsLastNameComplete && !IsValidBankSelection;
            }
        }

        /// <summary>
        /// Called each time net banking is opened, so both collections are rebuilt from the
        /// resource manager's current list. Blank names are skipped. For a repeated name, the first
        /// bank code is kept, so the displayed name maps back to one code.
        /// </summary>
        public void InitializeBankList()
        {
            BankItems.Clear();
            BankNamesAndCodes.Clear();

            var Banks = GoResourceManager.GoInstance.BankListss;
            if (Banks != null && Banks.Count != 0)
            {
                foreach (var item in Banks)
                {
                    var bankCode = item.bankCode;
                    var bankName = item.bankName;

                    if (!string.IsNullOrWhiteSpace(bankName) && !BankNamesAndCodes.ContainsKey(bankName))
                    {
                        this.BankItems.Add(bankName);
                        BankNamesAndCodes.Add(bankName, bankCode);
                    }
                }
            }
        }

        /// <summary>
        /// Strips spaces, then puts a space before every fourth character after the first. E.g.
        /// "4111111111111111" becomes "4111 1111 1111 1111", and "12345" becomes "1234 5". Null or
        /// empty gives an empty string.
        /// </summary>
        string formatCreditCardNumber(string cardNumber)
        {
            if (string.IsNullOrEmpty(cardNumber))
            {
                return string.Empty;
            }

            var formattedNumber = cardNumber.Replace(" ", string.Empty);

            var result = string.Empty;

            for (var x = 0; x < formattedNumber.Length; x++)
            {
                if (x != 0 && (x + 1) % 4 == 1)
                {
                    result += " ";
                }

                result += formattedNumber[x].ToString();
            }

            return result;
        }
        #endregion

        /// <summary>
        /// No fee request is made; the task completes at once with true.
        /// </summary>
        public override Task<bool> FetchPaymentFee()
        {
            return Task.FromResult(true);
        }
        public void AddBookingComment()
        {
            _goResourceService.AddComment();
        }

        /// <summary>
        /// IsBusy is set for the fetch and cleared on either outcome. On failure an error toast
        /// shows the result's message, and the failed result is still returned to the caller.
        /// </summary>
        private async Task<Result> getMemberBookings()
        {
            IsBusy = true;
            var resultbookings = await UserManager.Instance.FetchBookings();
            if (resultbookings.DidSucceed)
            {
                IsBusy = false;
                return resultbookings;
            }
            else
            {
                ToastManager.Instance.ShowToast(new Toast { Title = AppResources.Error, Description = resultbookings.ErrorMessage, Type = Plugin.Toasts.ToastNotificationType.Error });
                IsBusy = false;
            }
            return resultbookings;
        }

        /// <summary>
        /// Logs a purchase event with the booking currency and completing cost. It is skipped when
        /// no analytics service is registered.
        /// </summary>
        public void PostFirebaseRevenueUpdate()
        {
            var firebaseanalytics = DependencyService.Get<IFirebaseAnalytics>();

            if (firebaseanalytics != null)
            {
                firebaseanalytics.LogECommerencePurchaseEvent(Currency, (double)CompletingCost);
            }
        }
    }
}
