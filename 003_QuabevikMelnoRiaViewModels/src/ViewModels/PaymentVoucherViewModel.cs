/*
 * Looks up a voucher by the number typed in, shows its remaining balance, and pays part of the
 * booking with it. The lookup command fills RemainingBalance and its currency. The apply command
 * reads those together with the booking's BalanceDue from BookingManager, posts a voucher payment,
 * and on success runs PaymentCompleteCommand, which the owner assigns. IsBusy gates both commands
 * so neither runs while a call is in flight. Clearing the number after a payment resets the
 * balance, so one lookup result cannot be applied twice.
 */
using System;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Newtonsoft.Json.Linq;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Views.Pages;
using Xamarin.Forms;
using AppResources = Quabevik.MelnoRia.Resources.Resx.AppResources;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    /// <summary>
    /// Voucher payment on the payment page: looks up a voucher by its number, then applies as much
    /// of its balance as the booking still owes.
    /// </summary>
    public class PaymentVoucherViewModel : BaseViewModel
    {
        /// <summary>
        /// Payment method code sent with every voucher payment request.
        /// </summary>
        private const string VoucherPaymentMethodCode = "VO";

        private string _paymentVoucherNumber = string.Empty;
        private decimal? _remainingBalance;
        private string _remainingBalanceCurrency;
        private bool _paymentVoucherEnabled = true;

        public PaymentVoucherViewModel() : base(false, false)
        {
            PaymentVoucherButtonLookupCommand = new Command(paymentVoucherButtonLookup, () => !IsBusy);
            PaymentVoucherButtonApplyCommand = new Command(paymentVoucherButtonApply, () => !IsBusy);
        }

        /// <summary>
        /// Both commands' CanExecute checks read !IsBusy, so every change of IsBusy tells bound
        /// buttons to query them again. The null-conditional casts cover the case where IsBusy is
        /// set before the constructor body has assigned the commands.
        /// </summary>
        public override bool IsBusy
        {
            get => base.IsBusy;
            set
            {
                base.IsBusy = value;
                ((Command)PaymentVoucherButtonLookupCommand)?.ChangeCanExecute();
                ((Command)PaymentVoucherButtonApplyCommand)?.ChangeCanExecute();
            }
        }

        public string PaymentVoucherNumber
        {
            get => _paymentVoucherNumber;
            set
            {
                SetObservableProperty(ref _paymentVoucherNumber, value);
                // A new number needs a new lookup.
                RemainingBalance = null;
            }
        }

        /// <summary>
        /// Null means there is no lookup result for the current number. The two derived flags have
        /// no setters, so their changes are raised here by hand.
        /// </summary>
        public decimal? RemainingBalance
        {
            get => _remainingBalance;
            set
            {
                SetObservableProperty(ref _remainingBalance, value);
                OnPropertyChanged(nameof(HasRemainingBalance));
                OnPropertyChanged(nameof(IsVoucherAvailable));
            }
        }

        public string RemainingBalanceCurrency
        {
            get => _remainingBalanceCurrency;
            set => SetObservableProperty(ref _remainingBalanceCurrency, value);
        }

        /// <summary>
        /// This is a lifted comparison where null gives false, so both a voucher not yet looked up
        /// and a zero balance count as no balance. IsVoucherAvailable, by contrast, is true for any
        /// looked-up voucher, even one at 0.
        /// </summary>
        public bool HasRemainingBalance => RemainingBalance > 0;

        public bool IsVoucherAvailable => RemainingBalance.HasValue;

        public bool PaymentVoucherEnabled
        {
            get => _paymentVoucherEnabled;
            set => SetObservableProperty(ref _paymentVoucherEnabled, value);
        }

        public bool IsPaymentVoucherUsed { get; set; }

        public ICommand PaymentVoucherButtonLookupCommand { get; set; }
        public ICommand PaymentVoucherButtonApplyCommand { get; set; }
        public ICommand PaymentCompleteCommand { get; set; }

        /// <summary>
        /// Opens the voucher page over the payment page, bound to the payment view model that holds
        /// this one.
        /// </summary>
        public async void onPaymentVoucherClicked(GoPaymentViewModel paymentViewModel)
        {
            try
            {
                // The pushed page's BindingContext is the given payment view model rather than
                // this instance. A failed push is only reported.
                var page = new PaymentVoucherPage { BindingContext = paymentViewModel };
                await ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PushAsync(page);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        private async void paymentVoucherButtonLookup()
        {
            // Blank numbers are ignored without a message. A non-blank number is trimmed before it
            // is sent.
            if (string.IsNullOrWhiteSpace(PaymentVoucherNumber))
                return;

            IsBusy = true;
            try
            {
                var response = await GoMobileApiService.Instance.ApiNskV1BookingPaymentsVoucherGetWithHttpMessagesAsync(referenceCode: PaymentVoucherNumber.Trim());
                // A non-success status or an empty body both end as null. Otherwise the body is
                // converted through JToken into VoucherInformation.
                var voucher = response?.Response?.IsSuccessStatusCode == true && response.Body != null
                    ? JToken.FromObject(response.Body).ToObject<VoucherInformation>()
                    : null;

                if (voucher == null)
                {
                    ToastManager.Instance.ShowToast(new Toast { Title = AppResources.Voucher, Description = AppResources.Error, Type = Plugin.Toasts.ToastNotificationType.Error });
                }
                else
                {
                    RemainingBalanceCurrency = voucher.CurrencyCode;
                    // The first amount present wins: with no Available but a RedeemableAmount of
                    // 150, the balance shows 150. With all three missing the balance is 0, which
                    // makes IsVoucherAvailable true but HasRemainingBalance false.
                    RemainingBalance = (decimal)(voucher.Available ?? voucher.RedeemableAmount ?? voucher.Amount ?? 0);
                }
            }
            catch (Exception ex)
            {
                // The client throws on a refused lookup (no such voucher), which says so as a null voucher does.
                GoAppCenter.Instance.SendException(ex);
                ToastManager.Instance.ShowToast(new Toast { Title = AppResources.Voucher, Description = AppResources.Error, Type = Plugin.Toasts.ToastNotificationType.Error });
            }
            // IsBusy is reset after the try/catch, so the commands are enabled again after both
            // success and a caught failure.
            IsBusy = false;
        }

        /// <summary>
        /// Pays the smaller of the voucher balance and the balance due, for example 500 of a 2000
        /// voucher against 500 due.
        /// </summary>
        private async void paymentVoucherButtonApply()
        {
            decimal? balanceDue = BookingManager.Instance.PriceBreakdown?.BalanceDue;
            // Nothing happens without a positive looked-up balance and a known balance due.
            if (!HasRemainingBalance || !balanceDue.HasValue)
                return;
            if (balanceDue.Value == decimal.Zero)
            {
                ToastManager.Instance.ShowToast(new Toast { Title = AppResources.Voucher, Description = AppResources.NoMoreBalanceDue, Type = Plugin.Toasts.ToastNotificationType.Info });
                return;
            }

            IsBusy = true;
            try
            {
                // Example: a voucher holding 300 against 500 due pays 300 and leaves 200 due. The
                // decimal amount is converted to double for the request.
                var amount = (double)Math.Min(RemainingBalance.Value, balanceDue.Value);
                var request = new VoucherPaymentRequest(PaymentVoucherNumber.Trim(), VoucherPaymentMethodCode, RemainingBalanceCurrency, amount);
                var response = await GoMobileApiService.Instance.ApiNskV1BookingPaymentsVoucherPostWithHttpMessagesAsync(request);

                if (response?.Response?.IsSuccessStatusCode == true)
                {
                    IsPaymentVoucherUsed = true;
                    // The flow flag is set and completion runs only when the owner supplied a
                    // command that can execute. IsPaymentVoucherUsed is set either way.
                    if (PaymentCompleteCommand?.CanExecute(null) == true)
                    {
                        GoPaymentManager.Instance.IsCreditFileOrVoucherUsedInFlow[BookingManager.Instance.Flow] = true;
                        PaymentCompleteCommand.Execute(null);
                    }
                    // Clearing the number also nulls RemainingBalance through its setter, so a
                    // repeated apply stops at the balance check until a new lookup.
                    PaymentVoucherNumber = string.Empty;
                }
                else
                {
                    ToastManager.Instance.ShowToast(new Toast { Title = AppResources.Voucher, Description = AppResources.Error, Type = Plugin.Toasts.ToastNotificationType.Error });
                }
            }
            catch (Exception ex)
            {
                // A thrown payment call is only reported and shows no toast, whereas a refused
                // response shows the error toast.
                GoAppCenter.Instance.SendException(ex);
            }
            IsBusy = false;
        }
    }
}
