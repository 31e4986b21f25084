/*
 * Runs the booking's payment step: it rebuilds voucher and credit-file summary lines from payments
 * already on the booking, checks and sends a payment when the user submits, and commits the
 * booking directly when nothing is left to pay. The chosen payment action is carried in
 * ActionType; "LZ" needs OTP confirmation first, and "VC", "MA", "A1" and "RC" may post a stored
 * currency-conversion quote in applyPayment instead of the normal submission. Service results are
 * shown as toasts, and exceptions are reported to GoAppCenter. Shared state lives in the
 * GoPaymentManager, BookingManager and GoResourceManager singletons, and IsBusy brackets the async
 * work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Models;
using static MelnoRia.Services.DllCode.MobileViewModels.Utilities.Commands;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using Plugin.Toasts;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
	public partial class GoPaymentViewModel : PaymentViewModel
    {
        /// <summary>
        /// Fetches the booking's payments and, when the current flow allows credit files or
        /// vouchers, adds or updates one bold, non-removable summary line for vouchers and one for
        /// credit files. IsBusy is restored to its earlier value rather than cleared, so a caller
        /// that was already busy stays busy. Because it is async void, callers cannot await it, so
        /// the summary changes appear only after the request finishes.
        /// </summary>
        private async void checkPaymentMethods()
        {
            var wasBusy = IsBusy;
            IsBusy = true;
            // The session list is emptied before the fetch, so it holds only account numbers found
            // by this run; it is emptied even if the request then fails.
            GoPaymentManager.Instance.ListPNRCreditUsedInSession.Clear();
            IEnumerable<global::MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.Payment> value = null;
            try
            {
                // On an exception value stays null, and the null-conditional calls below then
                // leave both lists null, so no line is added.
                value = (IEnumerable<global::MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.Payment>)(await GoMobileApiService.Instance.ApiNskV1BookingPaymentsGetWithHttpMessagesAsync().ConfigureAwait(true)).Body;
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
            }
            // Only payments whose Status is "2" are counted; payments with any other status are
            // left out of both summary lines. A failed request or an empty body adds neither.
            var voucherPayment = value?.Where(p => p.Code == voucherPaymentMethod && p.Status == "2").ToList();
            var pnrcreditPayment = value?.Where(p => p.Code == creditFilePaymentMethodCode && p.Status == "2").ToList();
            if ((voucherPayment?.Count > 0) || (pnrcreditPayment?.Count > 0))
            {
                // Lines are built only when the flag for the current booking flow is set;
                // otherwise any payments found are ignored and the session list stays empty.
                if (GoPaymentManager.Instance.IsCreditFileOrVoucherUsedInFlow[BookingManager.Instance.Flow])
                {
                    if (voucherPayment?.Count > 0)
                    {
                        ITotalCostSummaryItemViewModel totalCostVoucher = DependencyService.Get<ITotalCostSummaryItemViewModel>(DependencyFetchTarget.NewInstance);
                        // This flag is set only in the voucher branch; the credit-file branch has
                        // no matching flag.
                        PaymentVoucherViewModel.IsPaymentVoucherUsed = true;
                        totalCostVoucher.DescriptionFontAttributes = FontAttributes.Bold;
                        totalCostVoucher.IsRemovable = false;
                        totalCostVoucher.Description = AppResources.Voucher;
                        // Distinct currency codes are joined with commas: payments in INR and USD
                        // give "INR,USD", while payments all in INR give "INR".
                        totalCostVoucher.Currency = string.Join(",", voucherPayment.Select(x => x.Amounts.CurrencyCode).Distinct().ToList());
                        // Amounts are added as they are, whatever their currency; for example,
                        // vouchers of 500 and 250 give a TotalCost of 750.
                        totalCostVoucher.TotalCost = voucherPayment.Sum(x => Convert.ToDecimal(x.Amounts.Amount));
                        totalCostVoucher.IsMain = false;
                        // An existing line is matched by its localized description, so a later run
                        // updates that line's TotalCost instead of adding a duplicate; only
                        // TotalCost is copied, not Currency.
                        if (!TotalCostSummaryViewModel.TotalCosts.Any(x => x.Description == AppResources.Voucher))
                        {
                            TotalCostSummaryViewModel.AddTotalCostItem(totalCostVoucher);
                        }
                        else
                        {
                            TotalCostSummaryViewModel.TotalCosts.FirstOrDefault(x => x.Description == AppResources.Voucher).TotalCost = totalCostVoucher.TotalCost;
                        }

                        //to store credit and voucher to remove if flow is cancelled as well
                        try
                        {
                            // If any payment has null Details, the projection throws before
                            // AddRange runs, so nothing from this batch is added and the exception
                            // is reported.
                            GoPaymentManager.Instance.ListPNRCreditUsedInSession.AddRange(voucherPayment.Select(x => x.Details.AccountNumber).ToList());
                        }
                        catch (Exception e)
                        {
                            GoAppCenter.Instance.SendException(e);
                        }
                    }
                    if (pnrcreditPayment?.Count > 0)
                    {
                        // Same steps as the voucher branch, under the credit-file description; it
                        // runs on its own, so both lines can be present.
                        ITotalCostSummaryItemViewModel totalCostPNRCredit = DependencyService.Get<ITotalCostSummaryItemViewModel>(DependencyFetchTarget.NewInstance);
                        totalCostPNRCredit.DescriptionFontAttributes = FontAttributes.Bold;
                        totalCostPNRCredit.IsRemovable = false;
                        totalCostPNRCredit.Description = AppResources.PnrCredit;
                        totalCostPNRCredit.Currency = string.Join(",", pnrcreditPayment.Select(x => x.Amounts.CurrencyCode).Distinct().ToList());
                        totalCostPNRCredit.TotalCost = pnrcreditPayment.Sum(x => Convert.ToDecimal(x.Amounts.Amount));
                        totalCostPNRCredit.IsMain = false;
                        if (!TotalCostSummaryViewModel.TotalCosts.Any(x => x.Description == AppResources.PnrCredit))
                        {
                            TotalCostSummaryViewModel.AddTotalCostItem(totalCostPNRCredit);
                        }
                        else
                        {
                            TotalCostSummaryViewModel.TotalCosts.FirstOrDefault(x => x.Description == AppResources.PnrCredit).TotalCost = totalCostPNRCredit.TotalCost;
                        }

                        //to store credit and voucher to remove if flow is cancelled as well
                        try
                        {
                            GoPaymentManager.Instance.ListPNRCreditUsedInSession.AddRange(pnrcreditPayment.Select(x => x.Details.AccountNumber).ToList());
                        }
                        catch (Exception e)
                        {
                            GoAppCenter.Instance.SendException(e);
                        }
                    }
                }
            }
            IsBusy = wasBusy;
        }
        /// <summary>
        /// Entry point for the pay action. The "LZ" action must first pass OTP confirmation.
        /// preValidatePayment must then succeed, or an error toast with _errorDescription is shown
        /// and nothing is sent.
        /// </summary>
        public async void OnGoProcessPaymentClicked()
        {
            if (ActionType == "LZ" && !await LazyConfirmOtpAsync())
                return;
            if (!preValidatePayment())
            {
                ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Error, Title = AppResources.PaymentFieldsTxt, Description = _errorDescription });
                return;
            }
            // CompletingCost is rebuilt as the sum of every summary line; for example, a main line
            // of 5000 and a voucher line of 750 give 5750.
            CompletingCost = 0;
            foreach (var totalCost in TotalCostSummaryViewModel.TotalCosts)
            {
                CompletingCost += totalCost.TotalCost;
            }
            ProcessPayment();
        }

        /// <summary>
        /// With nothing left to pay (vouchers or credit files cover the balance due) no payment is
        /// submitted: the booking is committed, which collects them, and the payment has succeeded.
        /// </summary>
        protected override async void ProcessPayment()
        {
            // The negated comparison also sends a null PriceSummary to the normal payment path,
            // because a lifted comparison with null is false. A BalanceDue of 0 or -10 commits;
            // 120 goes to the base payment.
            if (!(BookingManager.Instance.PriceSummary?.BalanceDue <= 0))
            {
                base.ProcessPayment();
                return;
            }
            // IsBusy is cleared after either outcome: after the success handler or after the error
            // toast.
            IsBusy = true;
            var commitResult = await commitBookingHelper();
            if (commitResult.DidSucceed)
                await OnPaymentSuccess(false);
            else
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(_errorMessageService.GetMessageAsResult(commitResult)));
            IsBusy = false;
        }

        /// <summary>
        /// GoPaymentTypes is replaced with an empty list after base initialization and before
        /// populatePaymentTypes runs, so each Init starts from an empty list.
        /// </summary>
        public override void Init()
        {
            base.Init();
            GoPaymentTypes = new List<PaymentTag>();
            populatePaymentTypes();
        }

        /// <summary>
        /// Cash path: calls resetDCCState, selects the cash method, sets ActionType to "CA", then
        /// runs the payment command with no parameter.
        /// </summary>
        private void onClickedCash()
        {
            resetDCCState();
            selectPaymentMethodType(PaymentMethodType.Cash);
            ActionType = "CA";

            ProcessPaymentAction.Execute(null);
        }

        /// <summary>
        /// Starts an OTP payment with the details held on GoResourceManager. A reply with a
        /// non-empty txnRefNo is stored back there, given the eligibility id and mobile number from
        /// the request, and yields true. Any other reply, or an exception, yields false.
        /// </summary>
        private async Task<bool> SendOTPAsync()
        {
            IsBusy = true;
            try
            {
                LazyPayDetailForPaymentInitiate lazyPayDetailForPaymentInitiate = GoResourceManager.GoInstance.LazyPayDetailForPaymentInitiate;
                LazyPayOTP lazyPayOTP = await _goResourceService.LazyPayPaymentInitiate(lazyPayDetailForPaymentInitiate);
             
                if (lazyPayOTP != null     && 
                    !string.IsNullOrEmpty(lazyPayOTP.txnRefNo))
                {
                    GoResourceManager.GoInstance.LazyPayOTP = lazyPayOTP;
                    GoResourceManager.GoInstance.LazyPayOTP.eligibilityResponseId = GoResourceManager.GoInstance.LazyPayDetailForPaymentInitiate.eligibilityResponseId;
                    GoResourceManager.GoInstance.LazyPayOTP.mobile = GoResourceManager.GoInstance.LazyPayDetailForPaymentInitiate.mobile;

                    return true;
                }
                else
                {
                    // A failed reply shows a toast only when IsLazyScreenOpened is false;
                    // otherwise it returns false with no message.
                    if (!IsLazyScreenOpened)
                    {
                        var toast = new Toast
                        {
                            Type = ToastNotificationType.Error,
                            Title = "Error",
                            Description = "Please try again later!"
                        };
                        ToastManager.Instance.ShowToast(toast);

                    }

                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                var toast = new Toast
                {
                    Type = ToastNotificationType.Error,
                    Title = "Server Error",
                    Description = "Something went wrong. Please try after some time."
                };
                ToastManager.Instance.ShowToast(toast);
            }
            IsBusy = false;
            return false;
        }
        /// <summary>
        /// Confirms the OTP the user typed. The terms checkbox and a non-empty code are checked
        /// first, and each failure has its own toast. The stored OTP object then gets the code and
        /// MakePayment is called. A reply with a merchantOrderId is saved and yields true; anything
        /// else, including an exception, yields false, so OnGoProcessPaymentClicked stops.
        /// </summary>
        private async Task<bool> LazyConfirmOtpAsync()
        {
            try
            {
                if (!IsAcceptedLPayTC)
                {
                    var toast = new Toast
                    {
                        Type = ToastNotificationType.Error,
                        Title = "Error",
                        Description = "Please select the terms and conditions"
                    };
                    ToastManager.Instance.ShowToast(toast);
                    return false;
                }
                if (LazyOTPNumber == "" || LazyOTPNumber == null)
                {
                    var toast = new Toast
                    {
                        Type = ToastNotificationType.Error,
                        Title = "Error",
                        Description = "Please enter a OTP Code."
                    };
                    ToastManager.Instance.ShowToast(toast);
                    return false;
                }
                LazyPayOTP lazyPayOTP = GoResourceManager.GoInstance.LazyPayOTP;
                // This writes into the shared object on GoResourceManager stored by SendOTPAsync;
                // if none is stored, the exception path shows the server-error toast.
                lazyPayOTP.otp = LazyOTPNumber;
                LazyPayPayment lazyPayPayment = await _goResourceService.MakePayment(lazyPayOTP);
             
                if (lazyPayPayment != null && 
                    !string.IsNullOrEmpty(lazyPayPayment.merchantOrderId))
                {
                    GoResourceManager.GoInstance.LazyPayPayment = lazyPayPayment;
                    return true;
                }
                else
                {
                    
                    var toast = new Toast
                    {
                        Type = ToastNotificationType.Error,
                        Title = "Error",
                        Description = "Please enter a valid OTP Code."
                    };
                    ToastManager.Instance.ShowToast(toast);
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                var toast = new Toast
                {
                    Type = ToastNotificationType.Error,
                    Title = "Server Error",
                    Description = "Something went wrong. Please try after some time."
                };
                ToastManager.Instance.ShowToast(toast);
            }
            return false;
        }

        /// <summary>
        /// Picks the first method whose numeric type matches. If none matches,
        /// SelectedPaymentMethod becomes null while IsPaymentTypeSelected stays true.
        /// </summary>
        private void selectPaymentMethodType(PaymentMethodType paymentMethodType)
        {
            IsPaymentTypeSelected = true;
            SelectedPaymentMethod = PaymentMethods.FirstOrDefault(p => p.PaymentMethodType == (int)paymentMethodType);
        }

        protected override void checkForDefaultStoredPayment()
        {
            if (!CanUseStoredPayment)
            {
                // This profile phone is overwritten by SetPaymentDetails just below, with the
                // booking contact's phone or an empty string.
                ContactNumber = UserManager.Instance.Profile.Person?.HomePhoneNumber?.Number;
            }

            SetPaymentDetails();
            // The completeness and validity flags are set to true whatever values were filled in.
            IsEmailAddressComplete = true;
            IsFirstNameValid = true;
            IsLastNameValid = true;
        }

        /// <summary>
        /// Copies contact data from the booking and the name from the user profile. Phone gets
        /// ContactNumber with every plus sign removed, so "+911234" becomes "911234"; Phone is left
        /// as it was when ContactNumber is empty.
        /// </summary>
        protected virtual void SetPaymentDetails()
        {
            EmailAddress = BookingManager.Instance.BookingContact?.EmailAddress ?? string.Empty;
            ContactNumber = BookingManager.Instance.BookingContact?.HomePhone ?? string.Empty;
            FirstName = UserManager.Instance?.Profile?.Person?.Name?.Name?.FirstName;
            LastName = UserManager.Instance?.Profile?.Person?.Name?.Name?.LastName;

            Email = EmailAddress;
            if (!string.IsNullOrEmpty(ContactNumber))
            {
                Phone = ContactNumber.Replace("+", "");
            }
        }

        protected override void ClearStoredPaymentInfo()
        {
            // An index of -1 means nothing is selected; FirstName and LastName are not cleared
            // here.
            SelectedPaymentIndex = -1;
            ExpirationDate = null;
            SelectedCountryIndex = -1;
            EmailAddress = string.Empty;
            ContactNumber = string.Empty;
            StreetAddress = string.Empty;
            this.City = string.Empty;
            this.PostalCode = string.Empty;
            StoredPaymentKey = string.Empty;
            HasStoredAddress = false;
        }

		/// <summary>
		/// Only the "VC", "MA", "A1" and "RC" actions take the conversion branch. The quote is
		/// posted instead of the normal submission only when the EnableDcc resource is true, the
		/// user selected it and a quote with a currency code exists. Otherwise in that branch the
		/// payment gets the InlineAttempted field before the normal submission; other actions go
		/// straight to applyPaymentToBooking.
		/// </summary>
		async Task<bool> applyPayment(global::MelnoRia.Services.DllCode.MobileServices.Models.Payment bookingPayment)
		{
			if (ActionType == "VC" ||
				ActionType == "MA" ||
				ActionType == "A1" ||
				ActionType == "RC")
				{
				// apply DCC first if DCC was clicked and quoted
				var enableDCC = false;

				if (Xamarin.Forms.Application.Current.Resources.ContainsKey("EnableDcc"))
				{
					// A missing key leaves the feature off; when present, the resource is cast to
					// bool.
					enableDCC = (bool)Xamarin.Forms.Application.Current.Resources["EnableDcc"];
				}

				if (enableDCC && IsDccSelected)
				{
					if (_dccAvailability?.CurrencyCode != null)
					{
						return await applyDccPaymentToBooking(_dccAvailability, bookingPayment);
					}
					else
					{
						addDccPaymentField(bookingPayment);
                    }
                }
				else
                {
					addDccPaymentField(bookingPayment);
				}
            }

			return await applyPaymentToBooking(bookingPayment);
		}
        void addDccPaymentField(global::MelnoRia.Services.DllCode.MobileServices.Models.Payment bookingPayment)
        {
            if (bookingPayment?.PaymentFields != null)
            {
                // The field is added only when the list exists; a null payment or null list is
                // left alone.
                bookingPayment.PaymentFields.Add(new Field { FieldName = "DCC::InlineAttempted", FieldValue = "True" });
            }
        }
        /// <summary>
        /// Posts the chosen quote under its DccKey, with the payment's fields copied into the
        /// request. The result is only whether the HTTP status was a success; any exception is
        /// reported and gives false.
        /// </summary>
        async Task<bool> applyDccPaymentToBooking(global::MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.DirectCurrencyConversionAvailability dccquote, global::MelnoRia.Services.DllCode.MobileServices.Models.Payment bookingPayment)
		{
			try
			{
				var currencycode = dccquote.CurrencyCode;

                var paymentFields = new global::MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.DccRequestBasePaymentFields();

                foreach (var field in bookingPayment.PaymentFields)
                {
                    paymentFields.Add(field.FieldName, field.FieldValue);
                }

                var code = bookingPayment.PaymentMethodCode;
            
                return (await GoMobileApiService.Instance.ApiNskV1BookingPaymentsDccByDccKeyPostWithHttpMessagesAsync(dccquote.DccKey, new global::MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.DccRequestBase
                {
                    CurrencyCode = currencycode,
                    PaymentMethodCode = code,
                    PaymentFields = paymentFields
                }).ConfigureAwait(true)).Response.IsSuccessStatusCode;
            }
			catch (Exception ex)
			{
				GoAppCenter.Instance.SendException(ex);
				return false;
			}
		}
		/// <summary>
		/// Requests a conversion quote for the payment's method, amount, account and currency, with
		/// a new token source made on each call and kept in fields. A failed status clears the
		/// quote state. A success with a body stores the quote in _dccAvailability for
		/// applyPayment, shows its amount and currency, preselects it and clears IsBusy.
		/// </summary>
		protected async Task<global::MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.DirectCurrencyConversionAvailability> checkForDcc(global::MelnoRia.Services.DllCode.MobileServices.Models.Payment bookingPayment)
		{
			_tokenSource = new CancellationTokenSource();
			_cancellationToken = _tokenSource.Token;

			// QuotedAmount is converted to double for the request.
			var dccresponse = await GoMobileApiService.Instance.ApiNskV1BookingPaymentsByPaymentMethodDccGetWithHttpMessagesAsync(
				bookingPayment.PaymentMethodCode,
				Convert.ToDouble(bookingPayment.QuotedAmount),
				bookingPayment.AccountNumber,
				bookingPayment.QuotedCurrencyCode,
				cancellationToken: _cancellationToken).ConfigureAwait(true);

			if (dccresponse.Response.IsSuccessStatusCode == false)
			{
				DCCAmountWithCurrency = String.Empty;
				HasDCCQuote = false;
				_dccAvailability = null;
				return null;
			}

			_dccAvailability = (global::MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.DirectCurrencyConversionAvailability)dccresponse.Body;
			HasDCCQuote = _dccAvailability != null;
			if (HasDCCQuote)
			{
				// For example, an Amount of 84.5 and currency USD give "84.5 USD".
				DCCAmountWithCurrency = String.Format("{0} {1}", _dccAvailability.Amount, _dccAvailability.CurrencyCode);
				IsDccSelected = true;
				IsBusy = false;
			}


			return null;
		}
		/// <summary>
		/// The payment is placed on BookingManager, and SubmitPayment is passed only
		/// IsStoredPayment.
		/// </summary>
		async Task<bool> applyPaymentToBooking(global::MelnoRia.Services.DllCode.MobileServices.Models.Payment bookingPayment)
		{
			BookingManager.Instance.BookingPayment = bookingPayment;

			var result = await PaymentService.Instance.SubmitPayment(IsStoredPayment);

			if (result.DidSucceed == false)
			{
				var errorResult = _errorMessageService.GetMessageAsResult(result);
				ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(errorResult));
				// When the mapped message equals SsrNotAvailableMessage, the user is also sent
				// home after the toast.
				if (errorResult.ErrorMessage == global::MelnoRia.Views.AppErrorResource.SsrNotAvailableMessage)
				{
					NavigateHomeCommand.Execute(null);
				}
				// IsBusy is cleared only on failure; on success it is left for the caller.
				IsBusy = false;
				return false;
			}

			return true;
		}

		/// <summary>
		/// Maps ActionType to a localized title for the redirect page; codes not listed, such as
		/// "CA" or "LZ", give an empty string.
		/// </summary>
		string setRedirectPageTitle()
		{
			string pageTitle = string.Empty;
			switch (ActionType)
			{
				case "PW":
				case "PC":
					pageTitle = _goResources.GetString("PaytmPageTitle");
					break;
				case "UI":
					pageTitle = _goResources.GetString("UpiPageTitle");
					break;
				case "NB":
					pageTitle = _goResources.GetString("NetbankingPageTitle");
					break;
				case "VC":
				case "A1":
				case "MA":
				case "RC":
					pageTitle = _goResources.GetString("PayUPageTitle");
					break;
			}

			return pageTitle;
		}
		/// <summary>
		/// Commits with DistributeToContacts set and returns the service result unchanged, so
		/// ProcessPayment can check DidSucceed.
		/// </summary>
		async Task<Result> commitBookingHelper()
		{
			var commitRequest = new CommitRequest
			{
				DistributeToContacts = true
			};

			var commitResult = await BookingService.Instance.CommitBooking(commitRequest);

			return commitResult;
		}
	}
}
