/*
 * Lets a traveller pay with the credit left on an earlier booking: it looks up that booking's
 * balance, checks the caller with a one-time code and applies the credit to the current booking.
 * The user enters a record locator plus either an email or a last name. Lookup validates them,
 * reads the balance through the mobile API, checks the organization code and contact phone, then
 * shows the OTP block with masked contact details. Choosing email or phone enables sending a code,
 * which starts a 150-second countdown before resend is offered. Apply checks the code, posts the
 * smaller of credit and balance due, then runs PaymentCompleteCommand.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Behaviours;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    /// <summary>
    /// State outside this class comes from singletons. GoPaymentManager holds the credits used this
    /// session and the per-flow usage flags. BookingManager supplies the balance due and the
    /// current flow. BookingSaleInfo is read for source and contact details after the
    /// credit-details call. GoResourceManager holds the credit-file settings.
    /// </summary>
    public class PaymentPnrCreditViewModel : BaseViewModel
    {
        #region Private Variables
        private ICommand _pnrCreditButtonApplyCommand;
        private ICommand _pnrCreditButtonLookupCommand;
        private decimal? _remainingBalance;
        private string _remainingBalanceCurrency;
        string _emailAddress = string.Empty;
        private string _pnrCreidtFileNumber = "";
        private string _voucherButtonText = "";
        string _PNRLastName = string.Empty;
        /// <summary>
        /// Placeholder texts stored in the contact fields when the booking has no email or phone.
        /// The contact setters, contact selection and lookup compare against these exact strings,
        /// so they also act as the marker for a missing contact.
        /// </summary>
        string NoEmailID = "No Email ID";
        string NoPhoneNo = "No Phone Number";
        /// <summary>
        /// Read once per instance from the application resources. The entry is expected to exist
        /// and hold a bool, or construction fails on the cast.
        /// </summary>
        bool _isPNRcreditEnabled = (bool)Xamarin.Forms.Application.Current.Resources["PaymentPnrCreditEnabled"];
        public string _PNRContactPhone = string.Empty;
        public string _PNRContactEmail = string.Empty;
        public string _PNRMaskContactPhone = string.Empty;
        public string _PNRMaskContactEmail = string.Empty;
        /// <summary>
        /// Both contact markers start unselected. ContactSelectionTappedMethod swaps the chosen one
        /// to the check-mark image, and ClearPNRCreditData sets both back to this value.
        /// </summary>
        public string _PNRIMGContactPhone = "circle_gray.png";
        public string _PNRIMGContactEmail = "circle_gray.png";
        public PNRCreditContactDetails PNRCreditContactDetails { get; set; } = new PNRCreditContactDetails();
        public string _PNROTP = string.Empty;
        /// <summary>
        /// Matches the 150 seconds that Timer counts down, so the label shows the full period
        /// before the first tick.
        /// </summary>
        string _Timertxt = "02:30";



        #endregion

        #region Public Variables
        public string OutstandingBalance { get; set; }
        /// <summary>
        /// Any edit makes an earlier lookup stale. Zeroing RemainingBalance hides the apply path
        /// and, through that setter, clears all OTP state.
        /// </summary>
        public string PnrCreditFileNumber
        {
            get => _pnrCreidtFileNumber;
            set
            {
                OnPropertyChanged(nameof(IsPnrValid));
                SetObservableProperty(ref _pnrCreidtFileNumber, value);
                RemainingBalance = (decimal)0.0;
            }
        }

        /// <summary>
        /// Email and last name are alternatives: a non-blank last name empties EmailAddress. The
        /// email setter only clears the name for non-blank values, so the two setters do not call
        /// each other in a loop. Both setters end by zeroing the balance.
        /// </summary>
        public string PNRLastName
        {
            get => _PNRLastName;
            set
            {
                if (!string.IsNullOrEmpty(value) && !string.IsNullOrWhiteSpace(value))
                {
                    EmailAddress = string.Empty;
                    OnPropertyChanged(nameof(IsEmailAddressValid));
                }
                OnPropertyChanged(nameof(IsPNRLastNameValid));
                SetObservableProperty(ref _PNRLastName, value);
                RemainingBalance = (decimal)0.0;
            }
        }
        public ICommand PnrCreditButtonLookupCommand
        {
            get => _pnrCreditButtonLookupCommand;
            set => SetObservableProperty(ref _pnrCreditButtonLookupCommand, value);
        }

        public ICommand PnrCreditButtonApplyCommand
        {
            get => _pnrCreditButtonApplyCommand;
            set => SetObservableProperty(ref _pnrCreditButtonApplyCommand, value);
        }

        /// <summary>
        /// ClearPNRCreditData runs on every assignment, positive values included. Callers must
        /// therefore set the balance before filling contact data or showing the OTP block, as
        /// lookup does.
        /// </summary>
        public decimal? RemainingBalance
        {
            get => _remainingBalance;
            set
            {
                SetObservableProperty(ref _remainingBalance, value);
                OnPropertyChanged(nameof(HasRemainingBalance));
                ClearPNRCreditData();
            }
        }

        /// <summary>
        /// Whitespace-only input counts as empty, so "  " is not a valid locator.
        /// </summary>
        public bool IsPnrValid => !string.IsNullOrWhiteSpace(PnrCreditFileNumber);

        public bool IsEmailAddressValid => EmailValidatorBehavior.IsThisValid(EmailAddress);

        public bool IsPNRLastNameValid => NameValidatorBehaviour.IsThisValid(PNRLastName);

        /// <summary>
        /// A null balance compares as false, so a balance that was never looked up counts as none.
        /// </summary>
        public bool HasRemainingBalance => RemainingBalance > 0;

        /// <summary>
        /// Mirror of PNRLastName: a non-blank email clears the last name, and any assignment zeroes
        /// the balance and wipes OTP state.
        /// </summary>
        public string EmailAddress
        {
            get => _emailAddress;
            set
            {
                if (!string.IsNullOrEmpty(value) && !string.IsNullOrWhiteSpace(value))
                {
                    PNRLastName = string.Empty;
                    OnPropertyChanged(nameof(IsPNRLastNameValid));
                }
                OnPropertyChanged(nameof(IsEmailAddressValid));
                SetObservableProperty(ref _emailAddress, value);

                RemainingBalance = (decimal)0.0;
            }
        }


        public string RemainingBalanceCurrency
        {
            get => _remainingBalanceCurrency;
            set => SetObservableProperty(ref _remainingBalanceCurrency, value);
        }

        public ICommand PaymentCompleteCommand { get; set; }

        public bool PaymentPnrCreditEnabled
        {
            get => _isPNRcreditEnabled;
            set { SetObservableProperty(ref _isPNRcreditEnabled, value); }
        }
        /// <summary>
        /// Shows the send-code button. It is set once a usable contact is picked, and hidden again
        /// after a code is sent or when the data is cleared.
        /// </summary>
        public bool _IsShowSendOTP = false;
        public bool IsShowSendOTP
        {
            get => _IsShowSendOTP;
            set { SetObservableProperty(ref _IsShowSendOTP, value); }
        }

        /// <summary>
        /// Keeps the masked copy in step. A real number is masked by GoHelper.MaskText for display,
        /// while an empty value or the placeholder puts the placeholder text in the mask.
        /// </summary>
        public string PNRContactPhone
        {
            get => _PNRContactPhone;
            set
            {
                SetObservableProperty(ref _PNRContactPhone, value);
                if (!string.IsNullOrEmpty(value) && value != NoPhoneNo)
                {
                    PNRMaskContactPhone = GoHelper.MaskText(value, false);
                }
                else
                {
                    PNRMaskContactPhone = NoPhoneNo;
                }

            }
        }

        /// <summary>
        /// Same as the phone setter, but it passes true to GoHelper.MaskText and uses the email
        /// placeholder.
        /// </summary>
        public string PNRContactEmail
        {
            get => _PNRContactEmail;
            set
            {
                SetObservableProperty(ref _PNRContactEmail, value);
                if (!string.IsNullOrEmpty(value) && value != NoEmailID)
                {
                    PNRMaskContactEmail = GoHelper.MaskText(value, true);
                }
                else
                {
                    PNRMaskContactEmail = NoEmailID;
                }
            }
        }

        public string PNRMaskContactPhone
        {
            get => _PNRMaskContactPhone;
            set => SetObservableProperty(ref _PNRMaskContactPhone, value);
        }

        public string PNRMaskContactEmail
        {
            get => _PNRMaskContactEmail;
            set => SetObservableProperty(ref _PNRMaskContactEmail, value);
        }
        public ICommand ContactSelectionTapped { get; set; }
        public ICommand SendOTP { get; set; }


        public string PNRIMGContactPhone
        {
            get => _PNRIMGContactPhone;
            set => SetObservableProperty(ref _PNRIMGContactPhone, value);
        }

        public string PNRIMGContactEmail
        {
            get => _PNRIMGContactEmail;
            set => SetObservableProperty(ref _PNRIMGContactEmail, value);
        }
        /// <summary>
        /// True means email was chosen, false means phone, and null means nothing has been chosen
        /// yet. SendOTPTapped branches on this value.
        /// </summary>
        public bool? ContactSelectionType { get; set; }




        public bool _IsOtpSent = false;
        public bool IsOtpSent
        {
            get => _IsOtpSent;
            set { SetObservableProperty(ref _IsOtpSent, value); }
        }





        /// <summary>
        /// Raises IsOTPValid so bindings re-evaluate. Apply still checks the code itself before
        /// calling the service.
        /// </summary>
        public string PNROTP
        {
            get => _PNROTP;
            set
            {
                SetObservableProperty(ref _PNROTP, value);
                OnPropertyChanged(nameof(IsOTPValid));
            }
        }
        public bool IsOTPValid => NumberValidatorBehavior.IsThisValid(PNROTP);

        private IGoResourceService _goResourceService;



        /// <summary>
        /// Shown only after a lookup passes the balance, organization and phone checks. Any balance
        /// change hides it again.
        /// </summary>
        public bool _ShowOTPBlock = false;

        public bool ShowOTPBlock
        {
            get => _ShowOTPBlock;
            set { SetObservableProperty(ref _ShowOTPBlock, value); }
        }



        /// <summary>
        /// Timer and resend visibility alternate: sending a code shows the timer, and its expiry
        /// swaps to resend. Timer also polls IsTimerShow to decide whether to keep ticking.
        /// </summary>
        public bool _IsTimerShow = false;
        public bool _IsResendShow = false;


        public bool IsTimerShow
        {
            get => _IsTimerShow;
            set { SetObservableProperty(ref _IsTimerShow, value); }
        }

        public bool IsResendShow
        {
            get => _IsResendShow;
            set { SetObservableProperty(ref _IsResendShow, value); }
        }

        public string Timertxt
        {
            get => _Timertxt;
            set { SetObservableProperty(ref _Timertxt, value); }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Both buttons stay disabled while IsBusy is true, through the IsBusy override below.
        /// </summary>
        public PaymentPnrCreditViewModel() : base(false, false)
        {
            Title = AppResources.PaymentTxt;
            PnrCreditButtonApplyCommand = new Command(
                () => { pnrCreditButtonApply(); },
                () => { return !IsBusy; });
            PnrCreditButtonLookupCommand = new Command(
                async () => { await pnrCreditButtonLookup(); },
                () => { return !IsBusy; });
            ContactSelectionTapped = new Command<string>(ContactSelectionTappedMethod);
            SendOTP = new Command(SendOTPTapped);
            // A fresh settings object replaces the shared one, so values left from earlier use are
            // gone. Lookup fetches the settings again before it reads the organization codes.
            GoResourceManager.GoInstance.GoPNRCreditSetting = new MelnoRiaCreditFileSettingsModel();
            _goResourceService = Xamarin.Forms.DependencyService.Get<IGoResourceService>();
            ClearPNRCreditData();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Refreshes both commands' CanExecute on every change. The casts need both properties to
        /// still hold Xamarin.Forms Command instances.
        /// </summary>
        public override bool IsBusy
        {
            get => base.IsBusy;
            set
            {
                base.IsBusy = value;
                ((Command)PnrCreditButtonApplyCommand).ChangeCanExecute();
                ((Command)PnrCreditButtonLookupCommand).ChangeCanExecute();
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Checks run in order and the first failure wins: a blank locator, then a locator already
        /// used this session, then neither email nor last name passing its validator. Only one of
        /// email or last name needs to be valid.
        /// </summary>
        private async Task<Result> Validate()
        {
            IResources goResources = DependencyService.Get<IResources>();

            if (!IsPnrValid)
            {
                return new Result
                {
                    DidSucceed = false,
                    ErrorMessage = goResources.GetString("PnrCreditComplete")
                };
            }

            // The comparison ignores case, so "abc123" matches a stored "ABC123". A null session
            // list lifts the count test to false and skips this check.
            if (GoPaymentManager.Instance.ListPNRCreditUsedInSession?.Count > 0 && GoPaymentManager.Instance.ListPNRCreditUsedInSession.Any(x => x.ToUpper() == this.PnrCreditFileNumber.ToUpper()))
            {
                return new Result
                {
                    DidSucceed = false,
                    ErrorMessage = "This PNR Credit already added. Please use different PNR Credit"
                };
            }

            if (!IsEmailAddressValid && !IsPNRLastNameValid)
            {
                return new Result
                {
                    DidSucceed = false,
                    ErrorMessage = !IsEmailAddressValid ?
                        goResources.GetString("EmailWarning") :
                        goResources.GetString("LastNameWarning")
                };
            }

            return new Result
            {
                DidSucceed = true
            };
        }

        /// <summary>
        /// Saves IsBusy and restores it on every exit. The nested getPnrBalance does the same, so
        /// it leaves IsBusy true until this method restores the original value.
        /// </summary>
        private async Task pnrCreditButtonLookup()
        {
            bool wasBusy = IsBusy;
            IsBusy = true;
            IResources goResources = DependencyService.Get<IResources>();

            Result validResult = await Validate();
            if (!validResult.DidSucceed)
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = AppResources.PnrCredit,
                    Description = validResult.ErrorMessage,
                    Type = Plugin.Toasts.ToastNotificationType.Info
                });
                IsBusy = wasBusy;
                return;
            }

            Result response = await getPnrBalance();
            if (response?.DidSucceed == true)
            {
                // A success result carries the raw HttpOperationResponse, whose Body is cast to
                // CreditAccount. A body of another type would throw on this cast.
                Microsoft.Rest.HttpOperationResponse<object> data = (Microsoft.Rest.HttpOperationResponse<object>)response?.ResponseObject;
                var CreditNote = (CreditAccount)data?.Body;


                decimal? remainingBalance = (decimal?)CreditNote?.Amount;
                if (remainingBalance > 0)
                {
                    // Set before the branch below, because the setter wipes OTP data that the
                    // branch then refills.
                    RemainingBalance = remainingBalance;
                }

                // A zero or negative balance only shows a toast. The balance stays at the zero
                // that earlier edits set.
                if (remainingBalance <= 0)
                {
                    Toast toast = new Toast
                    {
                        Description = "PNR has no remaining balance. Please try with a valid PNR having enough balance.",
                        Duration = 3,
                        Title = "Info"
                    };
                    ToastManager.Instance.ShowToast(toast);
                }
                else
                {
                    // Settings are refreshed before the details call, so the organization check
                    // below reads current values.
                    await _goResourceService.GetMelnoRiaCreditFileSettings();

                    Result pnrCreditDetailsResponse = await _goResourceService.PNRCreditDetails(PnrCreditFileNumber, EmailAddress, PNRLastName);

                    if (pnrCreditDetailsResponse?.DidSucceed == true)
                    {
                        bool isOrganizationValid = true;
                        // Runs only when the settings are enabled and list codes. The booking's
                        // organization code is lowercased and treated as empty when missing, then
                        // must equal one listed code. For example, codes ["WEB"] accept "web". A
                        // mismatch zeroes the balance and no OTP block appears.
                        if (GoResourceManager.GoInstance?.GoPNRCreditSetting?.Enabled == true)
                        {
                            if (GoResourceManager.GoInstance?.GoPNRCreditSetting?.OrganizationCodes?.Count > 0)
                            {
                                if (!GoResourceManager.GoInstance.GoPNRCreditSetting.OrganizationCodes.Any(x => x?.ToLower() == (BookingSaleInfo.Instance.SaleDetails?.source?.organizationCode?.ToLower() ?? string.Empty)))
                                {
                                    ToastManager.Instance.ShowToast(new Toast
                                    {
                                        Description = "Please try with a valid PNR and Email Id",
                                        Duration = 3,
                                        Title = "Error",
                                        Type = Plugin.Toasts.ToastNotificationType.Error
                                    });
                                    remainingBalance = (decimal)0.0;
                                    RemainingBalance = (decimal)0.0;
                                    isOrganizationValid = false;
                                }
                            }
                        }

                        if (isOrganizationValid)
                        {
                            // Missing contact data falls back to the placeholders, which the
                            // setters and contact selection treat as absent. Only the first listed
                            // phone number is used.
                            string emailAddress = BookingSaleInfo.Instance.ContactDetails?.emailAddress ?? NoEmailID;
                            string phoneNumber = BookingSaleInfo.Instance?.ContactDetails?.phoneNumbers?.FirstOrDefault()?.number ?? NoPhoneNo;
                            // A booking with no phone, or a phone containing "+91", gets the OTP
                            // block. Any other number is refused with a toast and the balance is
                            // zeroed, which also clears the contact data.
                            if (phoneNumber == NoPhoneNo || phoneNumber.Contains("+91"))
                            {
                                PNRContactEmail = emailAddress;
                                PNRContactPhone = phoneNumber;
                                this.ShowOTPBlock = true;
                            }
                            else
                            {
                                ToastManager.Instance.ShowToast(new Toast
                                {
                                    Description = "PNR Credit facility is not available on International nos. for online bookings. Kindly contact the call centre to process your booking.",
                                    Duration = 10,
                                    Title = "Error"
                                });
                                remainingBalance = (decimal)0.0;
                                RemainingBalance = (decimal)0.0;
                            }
                        }
                    }
                    else if (pnrCreditDetailsResponse?.IsNetworkProblem == true)
                    {

                    }
                    else
                    {
                        Toast toast = new Toast
                        {
                            Description = "Unable to retrieve the contact information for PNR. Please try again or contact Skyway Air Customer Care",
                            Duration = 3,
                            Title = "Error",
                            Type = Plugin.Toasts.ToastNotificationType.Error
                        };
                        ToastManager.Instance.ShowToast(toast);
                    }
                }


                // The currency is stored whatever the balance branch did. applyCreditFile sends it
                // with the amount.
                RemainingBalanceCurrency = CreditNote?.CurrencyCode;

                CreditNote = null;
            }
            else
            {

                // Only a response object whose text equals this exact message gets the
                // PnrCreditInvalid toast. Anything else gets the standard error toast built from
                // the result.
                if (response?.ResponseObject?.ToString() == "An error occurred while sending the request")
                {
                    Toast toast = new Toast
                    {
                        Description = goResources.GetString("PnrCreditInvalid"),
                        Duration = 3,
                        Title = "Info"
                    };
                    ToastManager.Instance.ShowToast(toast);
                }
                else
                {
                    ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(response));
                }
            }

            IsBusy = wasBusy;
        }

        /// <summary>
        /// An empty email or last name becomes null, so only the supplied identifier is sent.
        /// Success means an HTTP success status, and the whole response is handed back in
        /// ResponseObject for the caller to unpack. Other statuses and exceptions map to the same
        /// CreditFileInvalid failure, and exceptions are also reported to GoAppCenter.
        /// </summary>
        private async Task<Result> getPnrBalance()
        {
            bool wasBusy = IsBusy;
            try
            {
                IsBusy = true;

                Microsoft.Rest.HttpOperationResponse<object> response =
                    await GoMobileApiService.Instance.ApiNskV1BookingPaymentsBookingCreditGetWithHttpMessagesAsync(
                        recordLocator: PnrCreditFileNumber,
                        emailAddress: !string.IsNullOrEmpty(EmailAddress) ? EmailAddress : null,
                        lastName: !string.IsNullOrEmpty(PNRLastName) ? PNRLastName : null);


                IsBusy = wasBusy;

                return response?.Response?.IsSuccessStatusCode == true ?
                    new Result
                    {
                        DidSucceed = true,
                        ResponseObject = response
                    } :
                    new Result
                    {
                        DidSucceed = false,
                        ErrorCode = AppResources.Error,
                        ErrorMessage = AppResources.CreditFileInvalid,
                        Severity = AppResources.Error
                    };
            }
            catch (Exception error)
            {
                GoAppCenter.Instance.SendException(error);

                IsBusy = wasBusy;

                return new Result
                {
                    DidSucceed = false,
                    ErrorCode = AppResources.Error,
                    ErrorMessage = AppResources.CreditFileInvalid,
                    Severity = AppResources.Error
                };
            }
        }

        /// <summary>
        /// Two stages: the code must be confirmed by the resource service before any credit is
        /// posted. Success then completes the payment and resets the form for another credit.
        /// </summary>
        private async void pnrCreditButtonApply()
        {
            // A blank code, or one failing NumberValidatorBehavior, stops here without a service
            // call.
            if (string.IsNullOrEmpty(PNROTP) || string.IsNullOrWhiteSpace(PNROTP) || this.IsOTPValid == false)
            {
                Toast otpToast = new Toast
                {
                    Description = "Please enter the valid OTP",
                    Duration = 3,
                    Title = "Error",
                    Type = Plugin.Toasts.ToastNotificationType.Error
                };
                ToastManager.Instance.ShowToast(otpToast);
                return;
            }

            bool isOTPValid = false;

            IsBusy = true;

            Result responseOTP = await _goResourceService.PNRCreditValidateOTP(PnrCreditFileNumber, this.PNROTP);

            if (responseOTP?.DidSucceed == true)
            {
                // A successful call carries a bool: true for a matching code, false for a wrong
                // one.
                if ((bool)responseOTP.ResponseObject)
                {
                    isOTPValid = true;
                }
                else
                {
                    isOTPValid = false;
                    IsBusy = false;
                    Toast toast = new Toast
                    {
                        Description = "Please enter the valid OTP",
                        Duration = 3,
                        Title = "Invalid OTP",
                        Type = Plugin.Toasts.ToastNotificationType.Error
                    };
                    ToastManager.Instance.ShowToast(toast);
                }
            }
            else
            if (responseOTP?.IsNetworkProblem == true)
            {
                isOTPValid = false;
            }
            else
            {
                IsBusy = false;
                Toast toast = new Toast
                {
                    Description = "Unable to Validate the OTP. Please try again or contact Skyway Air Customer Care",
                    Duration = 3,
                    Title = "Error"
                };
                ToastManager.Instance.ShowToast(toast);
                isOTPValid = false;
            }
            // Busy is cleared whatever the outcome, before the posting step sets it again.
            IsBusy = false;

            if (!isOTPValid)
                return;

            IResources goResources = DependencyService.Get<IResources>();
            bool wasBusy = IsBusy;
            IsBusy = wasBusy;

            Result apply = await applyCreditFile();

            if (!apply.DidSucceed)
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(apply));
                IsBusy = wasBusy;
                return;
            }

            // PaymentCompleteCommand is not assigned in this class, so its creator must set it
            // before apply reaches this line. The per-flow usage flag is set only when the command
            // can run.
            if (PaymentCompleteCommand.CanExecute(null))
            {
                GoPaymentManager.Instance.IsCreditFileOrVoucherUsedInFlow[BookingManager.Instance.Flow] = true;
                PaymentCompleteCommand.Execute(null);
            }

            Toast toast_ = new Toast
            {
                Description = goResources.GetString("PnrCreditApplied"),
                Duration = 3,
                Title = goResources.GetString("PnrCreditAppliedTitle"),
                Type = Plugin.Toasts.ToastNotificationType.Info
            };
            ToastManager.Instance.ShowToast(toast_);

            // Each assignment clears OTP state again. The last name stays as entered, because a
            // blank email does not clear it.
            RemainingBalance = (decimal)0.0;
            PnrCreditFileNumber = "";
            EmailAddress = "";
        }

        /// <summary>
        /// Posts only up to what is owed: the amount is the smaller of the credit and the balance
        /// due. Credit 5000 against 3200 due posts 3200, and credit 1500 against 3200 due posts
        /// 1500.
        /// </summary>
        private async Task<Result> applyCreditFile()
        {
            bool wasBusy = IsBusy;

            try
            {
                IsBusy = true;

                double amount = 0.0;
                decimal? balanceDue = BookingManager.Instance.PriceBreakdown?.BalanceDue;

                // A null balance throws here and lands in the catch below, which reports it and
                // returns a failure carrying the exception message.
                if (RemainingBalance is null)
                {
                    throw new NullReferenceException("Remaining value is null. A null value PNR can not be applied.");
                }


                // A missing balance due returns a failure with no message.
                if (!balanceDue.HasValue || !RemainingBalance.HasValue)
                {
                    IsBusy = wasBusy;
                    return new Result { DidSucceed = false };
                }
                else if (balanceDue.Value == decimal.Zero)
                {
                    IsBusy = wasBusy;
                    return new Result { DidSucceed = false, Severity = "Error", ErrorMessage = AppResources.NoMoreBalanceDue };
                }
                amount = (double)(RemainingBalance.Value >= balanceDue.Value ? balanceDue.Value : RemainingBalance.Value);

                // Validation repeats the booking identifiers. Here the unused one is sent as an
                // empty string, where the balance lookup sends null.
                ApplyBookingCreditRequest valueApplied = new ApplyBookingCreditRequest
                {
                    Request = new ApplyCreditRequest
                    {
                        Amount = amount,
                        CurrencyCode = RemainingBalanceCurrency
                    },
                    Validation = new RetrieveBooking
                    {
                        RecordLocator = PnrCreditFileNumber,
                        EmailAddress = !string.IsNullOrEmpty(EmailAddress) ? EmailAddress : string.Empty,
                        LastName = !string.IsNullOrEmpty(PNRLastName) ? PNRLastName : string.Empty
                    }
                };

                Microsoft.Rest.HttpOperationResponse<object> response =
                    await GoMobileApiService.Instance.ApiNskV1BookingPaymentsBookingCreditPostWithHttpMessagesAsync(valueApplied);

                if (response?.Response?.IsSuccessStatusCode == true)
                {
                    IsBusy = wasBusy;
                    return new Result
                    {
                        DidSucceed = true,
                        ResponseObject = response
                    };
                }
                else
                {
                    // On a non-success status, the raw HttpResponseMessage is returned for the
                    // caller's error toast.
                    IsBusy = wasBusy;
                    return new Result
                    {
                        DidSucceed = response.Response.IsSuccessStatusCode,
                        ResponseObject = response.Response
                    };
                }
            }
            catch (Exception error)
            {
                GoAppCenter.Instance.SendException(error);
                IsBusy = wasBusy;

                return new Result
                {
                    DidSucceed = false,
                    ResponseObject = error.Message
                };
            }
        }

        /// <summary>
        /// Any value other than "EMAIL" selects the phone. A usable choice marks its image with a
        /// check mark, greys the other, shows the send button and resets the timer, resend and sent
        /// flags so a new code can be requested. A placeholder or empty contact only shows a toast
        /// and leaves the state unchanged.
        /// </summary>
        public void ContactSelectionTappedMethod(string Selection)
        {
            if (Selection == "EMAIL")
            {
                if (PNRContactEmail != NoEmailID && !string.IsNullOrEmpty(PNRContactEmail))
                {
                    IsShowSendOTP = true;
                    this.ContactSelectionType = true;
                    PNRIMGContactEmail = "circle_check_mark.png";
                    PNRIMGContactPhone = "circle_gray.png";
                    IsTimerShow = false;
                    IsResendShow = false;
                    IsOtpSent = false;
                }
                else
                {
                    var OTPToast = new Toast
                    {
                        Description = "Email ID is not exist. Please try again or contact Skyway Air Customer Care",
                        Duration = 3,
                        Title = "Error"
                    };
                    ToastManager.Instance.ShowToast(OTPToast);
                }
            }
            else
            {
                if (PNRContactPhone != NoPhoneNo && !string.IsNullOrEmpty(PNRContactPhone))
                {
                    IsShowSendOTP = true;
                    PNRIMGContactEmail = "circle_gray.png";
                    PNRIMGContactPhone = "circle_check_mark.png";
                    this.ContactSelectionType = false;
                    IsTimerShow = false;
                    IsResendShow = false;
                    IsOtpSent = false;
                }
                else
                {
                    var OTPToast = new Toast
                    {
                        Description = "Phone Number is not exist. Please try again or contact Skyway Air Customer Care",
                        Duration = 3,
                        Title = "Error"
                    };
                    ToastManager.Instance.ShowToast(OTPToast);
                }
            }
        }

        /// <summary>
        /// Email is used only when ContactSelectionType is true; false and null take the phone
        /// path. Phone codes go only to numbers containing "+91", the same rule lookup applies.
        /// </summary>
        public async void SendOTPTapped()
        {
            IsBusy = true;

            try
            {
                Result result = new Result();
                if (this.ContactSelectionType == true)
                {
                    result = await _goResourceService.PNRCreditSendEmailOTP(PnrCreditFileNumber, PNRContactEmail);
                }
                else
                {
                    if (PNRContactPhone.Contains("+91"))
                    {
                        result = await _goResourceService.PNRCreditSendPhoneOTP(PnrCreditFileNumber, PNRContactPhone);
                    }
                    else
                    {
                        IsBusy = false;
                        Toast toast_ = new Toast
                        {
                            Description = "PNR Credit facility is not available on International nos. for online bookings. Kindly contact the call centre to process your booking.",
                            Duration = 10,
                            Title = "Error"
                        };
                        ToastManager.Instance.ShowToast(toast_);
                    }
                }

                if (result?.DidSucceed == true)
                {
                    // A success with no response object changes nothing and shows no toast.
                    if (result.ResponseObject != null)
                    {
                        PNRCreditOtpResponse pNRCreditOtpResponse = (PNRCreditOtpResponse)result.ResponseObject;

                        // The two OTP services report success in different fields: isSuccess for
                        // email and status for phone. Success hides the send button and starts the
                        // countdown.
                        if ((this.ContactSelectionType.Value && pNRCreditOtpResponse?.isSuccess == true) ||
                            (!this.ContactSelectionType.Value && pNRCreditOtpResponse?.status == true))
                        {
                            this.IsOtpSent = true;
                            IsShowSendOTP = false;
                            IsTimerShow = true;
                            IsResendShow = false;
                            Timer();
                        }
                        else
                        {
                            Toast toast_ = new Toast
                            {
                                Description = "Unable to send the OTP. Please try again or contact Skyway Air Customer Care",
                                Duration = 3,
                                Title = "Error"
                            };
                            ToastManager.Instance.ShowToast(toast_);
                            this.IsOtpSent = false;
                        }

                    }
                }

                else if (result?.IsNetworkProblem == true)
                {
                    this.IsOtpSent = false;
                }

                else
                {
                    Toast toast_ = new Toast
                    {
                        Description = "Unable to send the OTP. Please try again or contact Skyway Air Customer Care",
                        Duration = 3,
                        Title = "Error"
                    };
                    ToastManager.Instance.ShowToast(toast_);
                    this.IsOtpSent = false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are reported to GoAppCenter. IsBusy is still cleared after the catch.
                GoAppCenter.Instance.SendException(ex);
            }

            IsBusy = false;
        }

        /// <summary>
        /// Opens the PNR credit page over the payment page, bound to the payment view model that
        /// holds this one.
        /// </summary>
        public async void onPNRCreditClicked(GoPaymentViewModel paymentViewModel)
        {
            try
            {
                var page = new Quabevik.MelnoRia.Views.Pages.PaymentPnrCreditPage { BindingContext = paymentViewModel };
                // Expects the main page to be a MasterDetailPage. Otherwise the cast throws and
                // the catch reports the error.
                await ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PushAsync(page);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Returns the OTP part of the screen to its starting state. It is called from the
        /// constructor and by every RemainingBalance assignment.
        /// </summary>
        public void ClearPNRCreditData()
        {
            IsOtpSent = false;
            ContactSelectionType = null;
            PNRIMGContactPhone = "circle_gray.png";
            PNRIMGContactEmail = "circle_gray.png";
            IsShowSendOTP = false;
            PNRContactEmail = string.Empty;
            PNRContactPhone = string.Empty;
            // Runs after the contact setters, which put the placeholder text into the masks for
            // empty values, so the masks end up empty instead.
            PNRMaskContactEmail = string.Empty;
            PNRMaskContactPhone = string.Empty;
            PNROTP = string.Empty;
            ShowOTPBlock = false;
            IsResendShow = false;
            IsTimerShow = false;
            // Restores the full countdown label to match Timer's 150-second period.
            Timertxt = "02:30";
        }

        /// <summary>
        /// Counts down to a deadline 150 seconds ahead, updating Timertxt every second as mm:ss.
        /// For example, 95 seconds left shows "01:35". Exceptions while starting the timer are
        /// reported to GoAppCenter.
        /// </summary>
        public void Timer()
        {
            DateTime Datetime;
            try
            {
                Datetime = DateTime.Now.AddSeconds(150);
                Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                {
                    var difference = Datetime - DateTime.Now;
                    Timertxt = string.Format("{0}:{1}",
                        difference.Minutes.ToString("00"),
                        difference.Seconds.ToString("00"));
                    // With less than one second left, the countdown ends, the timer hides and
                    // resend is offered.
                    if (difference.Minutes <= 0 && difference.Seconds < 1)
                    {
                        IsTimerShow = false;
                        IsResendShow = true;
                        return false;
                    }
                    // Keeps ticking only while the timer is shown. Clearing data or picking a
                    // contact sets IsTimerShow to false, which stops this timer on its next tick.
                    return IsTimerShow;
                });
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }
        #endregion

    }
}
