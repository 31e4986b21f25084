/*
 * Holds the bindable state of a payment screen: card entry, promo code, net banking, UPI, a
 * pay-later OTP step, a currency-conversion (DCC) quote, and gateway availability flags. Most
 * setters store through SetObservableProperty, and several chain further work. Setting CreditCard
 * resets card detection and runs validation. When IsCreditCardNumberValid becomes true, it marks
 * the payment as a credit card and may start a DCC check, which feeds TotalWholeNumber and
 * Currency. Some getters copy their value into base-class fields (Name, ContactNumber,
 * EmailAddress, AccountNumber, CvVandCid), so those fields are only current after a read.
 * Readiness properties call ChangeCanExecute on GoProcessPaymentAction, so that command must
 * already be a Xamarin.Forms Command.
 */
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using Plugin.Toasts;
using Quabevik.MelnoRia.Services.Helpers;
using Xamarin.Forms;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Quabevik.MelnoRia.Services.Models;
using Newtonsoft.Json;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.ViewModels.Models;
using System.Net.Http;
using Rg.Plugins.Popup.Services;
using Microsoft.Rest;
using CancellationToken = System.Threading.CancellationToken;
using Payment = MelnoRia.Services.DllCode.MobileServices.Models.Payment;
using PaymentMethodType = MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations.PaymentMethodType;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public partial class GoPaymentViewModel : PaymentViewModel
    {
        private bool _isComplete;

        private readonly IResources _goResources;
        private bool _isLastNameValid;
        private bool _isFirstNameValid;
        private bool _isPayTMTnCChecked;
        private bool _isLazyOTPEntered;
        private bool _isCreditCardTnCChecked;
        private bool _isNetBankingTnCChecked;
        private bool _isSaveCardChecked;
        /// <summary>
        /// Task started by checkForDcc whenever the card number turns valid and the EnableDcc
        /// resource is true; each new valid number replaces it.
        /// </summary>
        private Task<DirectCurrencyConversionAvailability> dccQuoteTask;
        private string _totalAmountWithCurrency;
        private bool _hasDCCQuote;
        private readonly IErrorMessageService _errorMessageService;
        private string _dCCAmountWithCurrency;
        private bool _isCreditCardNumberValid;
        private ICommand _validateCreditCardNumberCommand;
        private bool _isDCCSelected;
        /// <summary>
        /// DCC quote whose Amount and CurrencyCode replace the normal total and currency while
        /// IsDccSelected is true; if it is null, both read as empty or null.
        /// </summary>
        private DirectCurrencyConversionAvailability _dccAvailability;
        /// <summary>
        /// Cancelled each time the card number becomes valid, before a new payment is built and a
        /// new DCC check may start.
        /// </summary>
        private CancellationTokenSource _tokenSource;
        private CancellationToken _cancellationToken;


        private ITotalCostSummaryViewModel _totalCostSummaryViewModel;
        private string _selectedPaymentGateway;
        private bool _isPayTmCredit;
        private IGoResourceService _goResourceService;
        private List<GoAllowedPaymentGateways> _gatewayList;
        private bool _isPayTmVisible;
        private bool _isGatewayEnabled;
        private bool _isNetBankingVisible;
        private bool _isAmexAvailable;
        private bool _isCreditDebitAvaiable;
        private bool _isPromoCodeApplied;
        private bool _promotionButtonIsEnabled;
        private string _promotionButtonText;
        private List<PaymentTag> _gopaymentTypes;
        private string _errorMessage;
        private string _lazyOTPNumber;
        private bool _isPromoAllowed;
        private bool _isStoredPayment;
        private bool _isCardDetected;
        private string _cardTypeimage;
        private bool _isStoredCardsVisible;
        private bool _isStoredCardSelected;
        private bool _isSaveCardCheckedVisible;
        private bool _isUserLoggedIn;
        /// <summary>
        /// Derived from IsUserLoggedIn: 40 when logged in, 0 otherwise.
        /// </summary>
        private int _hideRowHeight;

        private bool _IsUPIAvailable;
        private bool _IsValidUPIAddress;
        private bool _isUPITnCChecked;
        private bool _IsVerifiedUPIAddress;
        private bool _IsValidUPIPayment;
        private bool _IsUPIInitiatedPayment;
        private bool _isLazyPayAvaiable;
        /// <summary>
        /// Backing field of IsAcceptedLPayTC; because it is public, writing it directly skips the
        /// change notification and the IsLazyPayCompleted refresh that the property raises.
        /// </summary>
        public bool _isAcceptedLPayTC;
        private bool _IsLazyScreenOpened;
        private string _lpayDueMessage;
        private bool _IsLazyPayCompleted;
        private string _mobilenumber;
        private string _mobileisd;

        public StoredCardComponentViewModel StoredCardViewModel
        {
            get => _storedCardViewModel;
            set => SetObservableProperty(ref _storedCardViewModel, value);
        }

        /// <summary>
        /// Only this class can assign the command, through the private setter.
        /// </summary>
        public virtual ICommand ApplyPromotionAction { get; private set; }
       

        public virtual List<PaymentTag> GoPaymentTypes
        {
            get => _gopaymentTypes;
            set => SetObservableProperty(ref _gopaymentTypes, value);
        }


        public string ErrorMessage
        {
            get => _errorMessage;
            set => SetObservableProperty(ref _errorMessage, value);
        }

        public string StoredCardCvv
        {
            get => _storedCardCVV;
            set => SetObservableProperty(ref _storedCardCVV, value);
        }


        public bool IsPromoVisible
        {
            get => _isPromoVisible;
            set => SetObservableProperty(ref _isPromoVisible, value);
        }

        public virtual bool IsPromoCodeApplied
        {
            get => _isPromoCodeApplied;
            set => SetObservableProperty(ref _isPromoCodeApplied, value);
        }
    
        public virtual string PromotionButtonText
        {
            get { return _promotionButtonText; }
            set => SetObservableProperty(ref _promotionButtonText, value);
        }
      
        /// <summary>
        /// Fixed label text from AppResources, not the code the user typed; the typed code is
        /// PromotionCodeText.
        /// </summary>
        public virtual string PromoCodeText
        {
            get
            {
                return AppResources.PromoCodeText;
            }
        }
       
        /// <summary>
        /// Backed by _promotionButtonIsEnabled and controls whether promo entry is enabled.
        /// </summary>
        public virtual bool PromotionEntryEnabledState
        {
            get => _promotionButtonIsEnabled;
            set => SetObservableProperty(ref _promotionButtonIsEnabled, value);
        }

        /// <summary>
        /// Reading this getter has side effects: when the code is rejected it shows an error toast
        /// and returns true. Each read can therefore raise another toast. The checks run in order,
        /// and the first match wins: a code GoHelper.CheckNullString rejects, then one of three
        /// GoHelper employee codes, then a code whose CheckBinPromoCode result CheckNullString
        /// accepts. It returns false only when all three checks pass.
        /// </summary>
        public virtual bool IsPromoCodeEmpty
        {
            get
            {
                // CheckNullString failing on the typed code means nothing usable was entered, so
                // the user is asked to provide one instead of seeing "not found".
                if (!GoHelper.CheckNullString(PromotionCodeText))
                {
                    ToastManager.Instance.ShowToast(
                        new Toast { Type = ToastNotificationType.Error, Title = "Error", Description = AppResources.ProvidePromoText });
                    return true;
                }

                // The comparison is on trimmed, lower-cased text, so " Abc " is compared as "abc".
                // A null PromotionCodeText gives null here, which does not equal a non-null code.
                if (PromotionCodeText?.Trim().ToLower() == GoHelper.EmployeeCode
                    || PromotionCodeText?.Trim().ToLower() == GoHelper.EmployeeCode1
                    || PromotionCodeText?.Trim().ToLower() == GoHelper.EmployeeCode2)
                {
                    ToastManager.Instance.ShowToast(
                        new Toast
                        {
                            Type = ToastNotificationType.Error,
                            Title = "Error",
                            Description = "Promotion code not found. Please try again"
                        });
                    return true;

                }
                // The typed code goes through CheckBinPromoCode, and a result that CheckNullString
                // accepts is rejected with the same "not found" message as the employee codes.
                if (GoHelper.CheckNullString(CheckBinPromoCode(PromotionCodeText)))
                {
                    ToastManager.Instance.ShowToast(
                        new Toast { Type = ToastNotificationType.Error, Title = "Error", Description = "Promotion code not found. Please try again" });
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// The OTP counts as entered at four or more characters: "123" gives false and "1234" gives
        /// true, and null or empty gives false. The flag is set before the value is stored, so
        /// IsLazyPayCompleted is re-raised first.
        /// </summary>
        public string LazyOTPNumber
        {
            get => _lazyOTPNumber;
            set
            {
                if (!string.IsNullOrEmpty(value) && value.Length >= 4)
                    IsLazyOTPEntered = true;
                else
                    IsLazyOTPEntered = false;
                SetObservableProperty(ref _lazyOTPNumber, value);


            }
        }

        public bool HasDCCQuote
        {
            get => _hasDCCQuote;
            set => SetObservableProperty(ref _hasDCCQuote, value);
        }
        
        /// <summary>
        /// The private setter runs its side effects on every assignment, because the result of
        /// SetObservableProperty is not checked. True cancels any pending token source and marks
        /// the selected method as credit card, then may start a DCC check. False clears both the
        /// DCC selection and the quote flag, so the total and currency go back to their non-DCC
        /// values.
        /// </summary>
        public bool IsCreditCardNumberValid
        {
            get => _isCreditCardNumberValid;
            private set
            {
                SetObservableProperty(ref _isCreditCardNumberValid, value);

                if (value)
                {
                    if (_tokenSource != null)
                    {
                        _tokenSource.Cancel();
                    }

                    Task.Delay(200);
                    Payment payment = new Payment();

                    // SelectedPaymentMethod must be non-null here, or setting a valid card number
                    // throws.
                    this.SelectedPaymentMethod.PaymentMethodType = (int)PaymentMethodType.CreditCard;
                    this.UpdateExternalBookingPayment(payment);
                    // ContainsKey is checked first so the resource indexer cannot throw for a
                    // missing key. The value must be a boxed bool, or the cast throws
                    // InvalidCastException.
                    if (Application.Current.Resources.ContainsKey("EnableDcc"))
                        if ((bool) Application.Current.Resources["EnableDcc"])
                            dccQuoteTask = checkForDcc(payment);
                }
                else
                {
                    // Clearing the selection raises TotalWholeNumber and Currency, so bound totals
                    // switch back to the booking currency.
                    IsDccSelected = false;
                    HasDCCQuote = false;
                }
            }
        }

        /// <summary>
        /// True whenever a DCC amount string has been set; DCCAmountWithCurrency raises this
        /// property's change so views refresh.
        /// </summary>
        public bool IsDccAvailable
        {
            get => !string.IsNullOrEmpty(DCCAmountWithCurrency);
        }

        public ICommand CreditCardAction
        {
            get; private set;
        }

        public ICommand PayTmAction
        {
            get; private set;
        }

        public ICommand NetBankingAction
        {
            get; private set;
        }

        /// <summary>
        /// Unlike the other payment commands, this one and PNRCreditAction have public setters, so
        /// outside code can replace them.
        /// </summary>
        public ICommand VoucherAction
        {
            get; set;
        }

        public ICommand PNRCreditAction
        {
            get; set;
        }



        public ICommand CashAction
        {
            get; private set;
        }

        public ICommand GoProcessPaymentAction
        {
            get;
            private set;
        }

        public ICommand TermsAndConditionsTappedCommand
        {
            get;
            private set;
        }

        public ICommand PayUTermsAndConditionsTappedCommand
        {
            get;
            private set;
        }

        public ICommand LazyPayAction
        {
            get;
            private set;
        }

        /// <summary>
        /// Plain auto-property that raises no change notification.
        /// </summary>
        public decimal CompletingCost { get; set; }

        public ObservableCollection<string> BankItems
        {
            get => _bankItems;
            set => SetObservableProperty(ref _bankItems, value);
        }

        public string DCCAmountWithCurrency
        {
            get => _dCCAmountWithCurrency;
            set
            {
                SetObservableProperty(ref _dCCAmountWithCurrency, value);
                OnPropertyChanged(nameof(this.IsDccAvailable));


            }
        }

        /// <summary>
        /// Reading FirstName or LastName rebuilds Name as "first last". "Ana" and "Li" give "Ana
        /// Li", and a null last name gives "Ana ". Name stays stale until one of these getters
        /// runs.
        /// </summary>
        public string FirstName
        {
            get
            {
                Name = _firstName + " " + _lastName;
                return _firstName;
            }
            set => SetObservableProperty(ref _firstName, value);
        }

        public string LastName
        {
            get
            {
                Name = _firstName + " " + _lastName;
                return _lastName;
            }
            set => SetObservableProperty(ref _lastName, value);
        }

        /// <summary>
        /// Each read copies the stored phone into ContactNumber.
        /// </summary>
        public string Phone
        {
            get
            {
                ContactNumber = _phone;
                return _phone;
            }
            set => SetObservableProperty(ref _phone, value);
        }

        /// <summary>
        /// The value is recomputed from _phone on every read, so a value assigned through the
        /// setter is overwritten on the next read. "91-9876543210" gives "9876543210", and a phone
        /// with no dash is returned whole. With several dashes only the second segment comes back:
        /// "1-234-567" gives "234". A null _phone throws on Contains.
        /// </summary>
        public string MobileNumber
        {
            get
            {
                if (_phone.Contains("-"))
                {
                    string[] _mobilevariables = _phone.Split('-');
                    _mobilenumber = _mobilevariables[1];
                    return _mobilenumber;

                }
                else
                {
                    _mobilenumber = _phone;
                    return _mobilenumber;
                }
            }
            set => SetObservableProperty(ref _mobilenumber, value);
        }
        /// <summary>
        /// Returns the segment before the first dash, so "44-7700900000" gives "44". A phone with
        /// no dash falls back to "91". Like MobileNumber, it ignores the set value on the next read
        /// and throws when _phone is null.
        /// </summary>
        public string MobileCountryCode
        {
            get
            {
                if (_phone.Contains("-"))
                {
                    string[] _mobilevariables = _phone.Split('-');
                    _mobileisd = _mobilevariables[0];
                    return _mobileisd;
                }
                else
                {
                    _mobileisd = "91";
                    return _mobileisd;
                }
            }
            set => SetObservableProperty(ref _mobileisd, value);
        }

        /// <summary>
        /// Each read copies the stored email into EmailAddress.
        /// </summary>
        public string Email
        {
            get
            {
                EmailAddress = _email;
                return _email;
            }
            set => SetObservableProperty(ref _email, value);
        }

        /// <summary>
        /// The getter copies the unformatted stored number into AccountNumber and returns the
        /// formatCreditCardNumber version for display. The setter clears IsCardDetected before
        /// storing, then calls validateCreditCardNumber on the new value, which can set
        /// IsCreditCardNumberValid.
        /// </summary>
        public string CreditCard
        {
            get
            {
                AccountNumber = _creditCard;
                return formatCreditCardNumber(_creditCard);
            }
            set
            {
                IsCardDetected = false;
                SetObservableProperty(ref _creditCard, value);
                validateCreditCardNumber();
            }
        }


        /// <summary>
        /// Each read copies the value into CvVandCid. The setter also raises Cvv explicitly after
        /// SetObservableProperty.
        /// </summary>
        public string Cvv
        {

            get
            {
                CvVandCid = _cvv;
                return _cvv;
            }
            set
            {
                SetObservableProperty(ref _cvv, value);
                OnPropertyChanged(nameof(Cvv));
            }
        }

        public PaymentPnrCreditViewModel PaymentPnrCreditViewModel { get; private set; }

        /// <summary>
        /// Null or whitespace is normalised to "" in both directions. Setting a blank value writes
        /// the field directly, so no change notification is raised for it.
        /// </summary>
        public string BankItemSelected
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_bankItemSelected))
                {
                    return "";
                }
                else
                {
                    return _bankItemSelected;
                }
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    _bankItemSelected = "";
                }
                else
                {
                    SetObservableProperty(ref _bankItemSelected, value);
                }
            }
        }

        /// <summary>
        /// A blank selection gives "". Otherwise the selected name is looked up in
        /// BankNamesAndCodes. A name with no match gets the default KeyValuePair, whose Value is
        /// null, so callers can receive either "" or null for no bank.
        /// </summary>
        public string Bankcode
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_bankItemSelected))
                {
                    return "";
                }
                else
                {
                    KeyValuePair<string, string> selectedBank =
                            BankNamesAndCodes.FirstOrDefault(q => q.Key == BankItemSelected);
                    return selectedBank.Value;
                }
            }
        }

        public IPaymentPages ActionPaymentPageToExecute { get; set; }

        public bool ShouldCollectAddressAndContact { get; set; }

        /// <summary>
        /// Complete means non-empty, at most 32 characters, and flagged valid; a 33-character name
        /// gives false. Reading LastName here also refreshes Name.
        /// </summary>
        public bool IsLastNameComplete
        {
            get => !string.IsNullOrEmpty(LastName) && LastName.Length <= 32 && IsLastNameValid;

        }

        public bool IsLastNameValid
        {
            get => _isLastNameValid;
            set => SetObservableProperty(ref _isLastNameValid, value);
        }

        /// <summary>
        /// Same rule as the last name: non-empty, at most 32 characters and IsFirstNameValid.
        /// Reading FirstName refreshes Name.
        /// </summary>
        public bool IsFirstNameComplete
        {
            get => !string.IsNullOrEmpty(FirstName) && FirstName.Length <= 32 && IsFirstNameValid;
        }

        public bool IsFirstNameValid
        {
            get => _isFirstNameValid;
            set => SetObservableProperty(ref _isFirstNameValid, value);
        }

        /// <summary>
        /// Dashes and plus signs are stripped before counting, and 4 to 17 digits are accepted.
        /// "+91-9876543210" becomes "919876543210", whose 12 characters pass, while "12-3" becomes
        /// "123", whose 3 characters fail. Reading Phone also updates ContactNumber.
        /// </summary>
        public bool IsPhoneComplete
        {
            get
            {
                if (string.IsNullOrWhiteSpace(Phone))
                {
                    return false;
                }

                string formattedPhone = Phone.Replace(@"-", "").Replace("+", "");

                return formattedPhone.Length >= 4 && formattedPhone.Length <= 17;
            }
        }

        /// <summary>
        /// TotalWholeNumber and Currency both choose their source by this flag, so both are raised
        /// whenever it is assigned.
        /// </summary>
        public bool IsDccSelected
        {
            get => _isDCCSelected;
            set
            {
                SetObservableProperty(ref _isDCCSelected, value);
                OnPropertyChanged(nameof(TotalWholeNumber));
                OnPropertyChanged(nameof(Currency));


            }
        }

        /// <summary>
        /// Each terms checkbox re-evaluates whether GoProcessPaymentAction can run.
        /// GoProcessPaymentAction must already be assigned a Command, or the cast and call throw.
        /// </summary>
        public bool IsPayTMTnCChecked
        {
            get => _isPayTMTnCChecked;
            set
            {
                SetObservableProperty(ref _isPayTMTnCChecked, value);
                ((Command)GoProcessPaymentAction).ChangeCanExecute();
            }
        }

        public bool IsCreditCardTnCChecked
        {
            get => _isCreditCardTnCChecked;
            set
            {
                SetObservableProperty(ref _isCreditCardTnCChecked, value);
                ((Command)GoProcessPaymentAction).ChangeCanExecute();
            }
        }

        public bool IsNetBankingTnCChecked
        {
            get => _isNetBankingTnCChecked;
            set
            {
                SetObservableProperty(ref _isNetBankingTnCChecked, value);
                ((Command)GoProcessPaymentAction).ChangeCanExecute();
            }
        }


        /// <summary>
        /// Raises IsLazyPayCompleted so the pay-later readiness, and through it the process
        /// command, is rechecked.
        /// </summary>
        public bool IsLazyOTPEntered
        {
            get => _isLazyOTPEntered;
            set
            {
                SetObservableProperty(ref _isLazyOTPEntered, value);
                OnPropertyChanged(nameof(IsLazyPayCompleted));
            }
        }

        public ICommand CameraTapGestureRecognizer { get; set; }

        public ICommand AddCardTabGestureRecognizers { get; set; }

        public string AddNewCardText
        {
            get => _addNewCardText;
            set => SetObservableProperty(ref _addNewCardText, value);
        }

        /// <summary>
        /// A null number is replaced through the CreditCard setter, which also resets card
        /// detection and re-runs validation. The formatted number then has its spaces removed, so
        /// "4111 1111 1111 1111" gives "4111111111111111".
        /// </summary>
        public string RawCreditCardNumber
        {
            get
            {
                if (CreditCard == null)
                {
                    CreditCard = string.Empty;
                }

                return CreditCard.Replace(@" ", string.Empty);
            }
        }

        public string TotalAmountWithCurrency
        {
            get => _totalAmountWithCurrency;
            set => SetObservableProperty(ref _totalAmountWithCurrency, value);
        }

        /// <summary>
        /// With DCC selected, shows the quote amount; otherwise it shows the TotalCost of the first
        /// IsMain entry. The "#,##0.##" pattern with the invariant culture turns 12345.5 into
        /// "12,345.5" and 1234 into "1,234". A null quote, missing costs or no main entry give an
        /// empty string, and TotalCostSummaryViewModel itself must be non-null.
        /// </summary>
        public override string TotalWholeNumber
        {
            get
            {
                if (IsDccSelected)
                {
                    return string.Format(
                        CultureInfo.InvariantCulture, "{0:#,##0.##}", _dccAvailability?.Amount);
                }

                return string.Format(
                           CultureInfo.InvariantCulture,
                           "{0:#,##0.##}",
                           TotalCostSummaryViewModel.TotalCosts?.FirstOrDefault(x => x.IsMain)?.TotalCost)
                       ?? string.Empty;
            }
        }

        public bool IsSaveCardChecked
        {
            get => _isSaveCardChecked;
            set => SetObservableProperty(ref _isSaveCardChecked, value);
        }

        /// <summary>
        /// With DCC selected, returns the quote's currency code, which is null when there is no
        /// quote. Otherwise it returns the base currency, or "" if that is null.
        /// </summary>
        public override string Currency
        {
            get
            {
                if (IsDccSelected)
                {
                    return this._dccAvailability?.CurrencyCode;
                }

                return base.Currency ?? string.Empty;
            }
        }

        public PaymentVoucherViewModel PaymentVoucherViewModel { get; set; }
        /// <summary>
        /// Source of the non-DCC total read by TotalWholeNumber.
        /// </summary>
        public ITotalCostSummaryViewModel TotalCostSummaryViewModel                                             
        {                                                                                                       
            get => _totalCostSummaryViewModel;                                                                  
            set => SetObservableProperty(ref _totalCostSummaryViewModel, value);                                
        }                                                                                                       
                                                                                                                
        /// <summary>
        /// Backing field is written through SetObservableProperty, so rebinding the command
        /// notifies views.
        /// </summary>
        public ICommand ValidateCreditCardNumberCommand                                                         
        {                                                                                                       
            get => this._validateCreditCardNumberCommand;                                                       
            set => this.SetObservableProperty(ref this._validateCreditCardNumberCommand, value);                
        }            
        
        /// <summary>
        /// Every assignment, including a repeat of the same value, calls EvaluatePaymentGateWay
        /// with the new value after it is stored.
        /// </summary>
        public string SelectedPaymentGateway
        {
            get
            {
                return _selectedPaymentGateway;
            }
            set
            {
                SetObservableProperty(ref _selectedPaymentGateway, value);
                EvaluatePaymentGateWay(value);
            }
        }

        public ObservableCollection<string> PaymentGatewayList
        {
            get => _paymentGatewayList;
            set => SetObservableProperty(ref _paymentGatewayList, value);
        }

        public PaymentSettings PaymentSettings { get; private set; }

        public bool IsPayTmCredit
        {
            get
            {
                return _isPayTmCredit;
            }
            set
            {
                SetObservableProperty(ref _isPayTmCredit, value);
            }
        }

        public List<GoAllowedPaymentGateways> AllowedGateways
        {
            get => _gatewayList;
            set => SetObservableProperty(ref _gatewayList, value);
        }

        public bool IsPayTmVisible
        {
            get
            {
                return _isPayTmVisible;
            }
            set
            {
                SetObservableProperty(ref _isPayTmVisible, value);
            }
        }

        public bool IsGatewayEnabled
        {
            get
            {
                return _isGatewayEnabled;
            }
            set
            {
                SetObservableProperty(ref _isGatewayEnabled, value);
            }
        }

        public bool IsNetBankingAvailable
        {
            get
            {
                return _isNetBankingVisible;
            }
            set
            {
                SetObservableProperty(ref _isNetBankingVisible, value);
            }
        }

        public bool IsAmexCardAvailable
        {
            get
            {
                return _isAmexAvailable;
            }
            set
            {
                SetObservableProperty(ref _isAmexAvailable, value);
            }
        }

        public bool IsCreditDebitAvaiable
        {
            get
            {
                return _isCreditDebitAvaiable;
            }
            set
            {
                SetObservableProperty(ref _isCreditDebitAvaiable, value);
            }
        }

        public bool IsPromoAllowed
        {
            get
            {
                return _isPromoAllowed;
            }
            set
            {
                SetObservableProperty(ref _isPromoAllowed, value);
            }
        }

        public bool IsStoredPayment
        {
            get
            {
                return _isStoredPayment;
            }
            set
            {
                SetObservableProperty(ref _isStoredPayment, value);
            }
        }

        public bool IsCardDetected
        {
            get
            {
                return _isCardDetected;
            }
            set
            {
                SetObservableProperty(ref _isCardDetected, value);
            }
        }

        public string CardTypeImage
        {
            get
            {
                return _cardTypeimage;
            }
            set
            {
                SetObservableProperty(ref _cardTypeimage, value);
            }
        }

        public bool IsStoredCardsVisible
        {
            get
            {
                return _isStoredCardsVisible;
            }
            set
            {
                SetObservableProperty(ref _isStoredCardsVisible, value);
            }
        }

        public bool IsStoredCardSelected
        {
            get
            {
                return _isStoredCardSelected;
            }
            set
            {
                SetObservableProperty(ref _isStoredCardSelected, value);
            }
        }

        public bool IsSaveCardCheckedVisible
        {
            get
            {
                return _isSaveCardCheckedVisible;
            }
            set
            {
                SetObservableProperty(ref _isSaveCardCheckedVisible, value);
            }
        }

        /// <summary>
        /// The login flag also drives HideRowHeight: true gives 40 and false gives 0.
        /// </summary>
        public bool IsUserLoggedIn
        {
            get
            {
                return _isUserLoggedIn;
            }
            set
            {
                SetObservableProperty(ref _isUserLoggedIn, value);
                HideRowHeight = value ? 40 : 0;
            }
        }

        public int HideRowHeight
        {
            get
            {
                return _hideRowHeight;
            }
            set
            {
                SetObservableProperty(ref _hideRowHeight, value);
            }
        }


        public ICommand UPIPaymentAction { get; private set; }
       
        public bool IsUPIAvailable
        {
            get
            {
                return _IsUPIAvailable;
            }
            set
            {
                SetObservableProperty(ref _IsUPIAvailable, value);
            }
        }

        /// <summary>
        /// Each edit re-validates the address with GoHelper.IsValidUpiAddress and clears
        /// verification before storing. Any change to the address therefore needs a new
        /// verification, and the button text returns to "Verify".
        /// </summary>
        public string UPIPayment
        {
            get => _UPIPayment;
            set
            {
                IsValidUPIAddress = GoHelper.IsValidUpiAddress(value);
                IsVerifiedUPIAddress = false;
                SetObservableProperty(ref _UPIPayment, value);
            }
        }

        public ICommand VerifyUPIAddress { get; private set; }

        /// <summary>
        /// Raises IsValidUPIPayment so overall UPI readiness is recomputed.
        /// </summary>
        public bool IsValidUPIAddress
        {
            get => _IsValidUPIAddress;
            set
            {
                SetObservableProperty(ref _IsValidUPIAddress, value);
                OnPropertyChanged(nameof(IsValidUPIPayment));
            }
        }

        public bool IsUPITnCChecked
        {
            get => _isUPITnCChecked;
            set
            {
                SetObservableProperty(ref _isUPITnCChecked, value);
                OnPropertyChanged(nameof(IsValidUPIPayment));
            }
        }

        /// <summary>
        /// The button text is derived here: "Verified" when true and "Verify" when false. The text
        /// is set before the flag is stored.
        /// </summary>
        public bool IsVerifiedUPIAddress
        {
            get => _IsVerifiedUPIAddress;
            set
            {
                UPIVerifyTxt =  value ?"Verified":"Verify";
                SetObservableProperty(ref _IsVerifiedUPIAddress, value);
                OnPropertyChanged(nameof(IsValidUPIPayment));
            }
        }

        /// <summary>
        /// Ready only when the address is well formed, verified and the terms box is ticked.
        /// Reading it when true refreshes GoProcessPaymentAction's CanExecute; the false branch
        /// does not call ChangeCanExecute.
        /// </summary>
        public bool IsValidUPIPayment
        {
            get
            {
                if (IsValidUPIAddress && IsVerifiedUPIAddress && IsUPITnCChecked)
                {
                    ((Command)GoProcessPaymentAction).ChangeCanExecute();
                    return true;
                }
                else
                {
                    return false;
                }
                
            }
        }

        public string UPIVerifyTxt
        {
            get => _UPIVerifyTxt;
            set => SetObservableProperty(ref _UPIVerifyTxt, value);
        }

        public ICommand ProcessUPIPaymentAction { get; private set; }


        public bool IsUPIInitiatedPayment
        {
            get
            {
                return _IsUPIInitiatedPayment;
            }
            set
            {
                SetObservableProperty(ref _IsUPIInitiatedPayment, value);
            }
        }

        public bool IsUPICompleted
        {
            get
            {
                return _IsUPICompleted;
            }
            set
            {
                SetObservableProperty(ref _IsUPICompleted, value);
            }
        }

        public string UPITimertxt
        {
            get => _UPITimertxt;
            set => SetObservableProperty(ref _UPITimertxt, value);
        }

        public string TransactionIDTxt
        {
            get => _TransactionTxt;
            set => SetObservableProperty(ref _TransactionTxt, value);
        }

        /// <summary>
        /// The timer text puts the value, padded to two digits, in the middle field: 5 gives
        /// "00:05:00" and 12 gives "00:12:00". Values of 100 or more print three digits.
        /// </summary>
        public int UPITimeOut
        {
            get => _UPITimeOut;
            set
            {
                UPITimertxt = string.Format("00:{0}:00", value.ToString("00"));
                SetObservableProperty(ref _UPITimeOut, value);
            }
        }

        public bool IsLazyPayAvaiable
        {
            get
            {
                return _isLazyPayAvaiable;
            }
            set
            {
                SetObservableProperty(ref _isLazyPayAvaiable, value);
            }
        }

        public ICommand ResendLPayOTPCommand { get; private set; }



        /// <summary>
        /// Accepting or clearing the pay-later terms re-raises IsLazyPayCompleted.
        /// </summary>
        public bool IsAcceptedLPayTC
        {
            get => _isAcceptedLPayTC;
            set
            {
                SetObservableProperty(ref _isAcceptedLPayTC, value);
                OnPropertyChanged(nameof(IsLazyPayCompleted));
            }
        }

        public bool IsLazyScreenOpened
        {
            get
            {
                return _IsLazyScreenOpened;
            }
            set
            {
                SetObservableProperty(ref _IsLazyScreenOpened, value);
            }
        }
        public string LpayDueMessage
        {
            get => _lpayDueMessage;
            set => SetObservableProperty(ref _lpayDueMessage, value);
        }
        /// <summary>
        /// Ready when an OTP of at least four characters is entered and the terms are accepted. As
        /// with UPI, only a true read calls ChangeCanExecute on GoProcessPaymentAction.
        /// </summary>
        public bool IsLazyPayCompleted
        {
            get
            {
                if (IsLazyOTPEntered && IsAcceptedLPayTC)
                {
                    ((Command)GoProcessPaymentAction).ChangeCanExecute();
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }


        /// <summary>
        /// The user-typed promo code, checked by IsPromoCodeEmpty before a promotion is applied.
        /// </summary>
        public virtual string PromotionCodeText
        {
            get
            {
                return _PromotionCodeText;
            }
            set => SetObservableProperty(ref _PromotionCodeText, value);
        }


    }
}
