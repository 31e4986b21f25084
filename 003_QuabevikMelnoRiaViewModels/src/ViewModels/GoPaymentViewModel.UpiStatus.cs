/*
 * Handles several parts of the payment screen. It turns the entered card details into a
 * stored-payment update, checks that the card fields are filled in, and passes payment events to
 * analytics. It runs the UPI flow: it checks the VPA, starts a countdown that marks the payment
 * failed when time runs out, and polls the payment status every five seconds until success, when
 * it moves to the success page. ClearUPIOption resets the UPI flags and sets IsUPICompleted to
 * true, and the status poll needs that flag before it navigates. The file also builds a pay-later
 * due-date message and picks which promo code text to show.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;
using static Quabevik.MelnoRia.Services.Helpers.GoHelper;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.Payments;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public partial class GoPaymentViewModel : global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels.PaymentViewModel
    {
        /// <summary>
        /// Finds the payment tag whose code equals ActionType and puts the update item on
        /// UserManager.Instance. The account name joins FirstName and LastName with no separator,
        /// and the spaces are taken out of the account number, so "1234 5678" becomes "12345678".
        /// The expiry is written with seven fractional-second digits and a literal Z suffix.
        /// </summary>
        protected async void UpdateMemberStoredPayment()
        {
            var paymentType = GoPaymentTypes.Where(u => u.PaymentMethodCode == ActionType).FirstOrDefault();

            var updateCardItem = new global::MelnoRia.Services.DllCode.MobileServices.Models.Member.StoredPaymentUpdateItem()
            {
                AccountName = FirstName + LastName,
                AccountNumber = AccountNumber.Replace(" ", ""),
                PaymentMethodType = paymentType.PaymentMethodType,
                PaymentMethodCode = paymentType.PaymentMethodCode,
                Expiration = ExpirationDate.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fffffff'Z'")
            };
            UserManager.Instance.StoredPaymentUpdateItem = updateCardItem;
        }

        /// <summary>
        /// Adds four credit-card tags that UpdateMemberStoredPayment searches by code. Each call
        /// appends them again, so a second call makes duplicates, and FirstOrDefault then picks the
        /// earliest copy.
        /// </summary>
        private void populatePaymentTypes()
        {
            GoPaymentTypes.Add(new PaymentTag()
            {
                PaymentMethodCode = "MA",
                Name = "Master Card",
                PaymentMethodType = PaymentMethodType.CreditCard
            });
            GoPaymentTypes.Add(new PaymentTag()
            {
                PaymentMethodCode = "VC",
                Name = "Visa",
                PaymentMethodType = PaymentMethodType.CreditCard
            });
            GoPaymentTypes.Add(new PaymentTag()
            {
                PaymentMethodCode = "A1",
                Name = "American Express",
                PaymentMethodType = PaymentMethodType.CreditCard
            });
            GoPaymentTypes.Add(new PaymentTag()
            {
                PaymentMethodCode = "RC",
                Name = "Rupay",
                PaymentMethodType = PaymentMethodType.CreditCard
            });

        }

        /// <summary>
        /// The model is invalid when the card number is empty or either expiry index is negative.
        /// ValidateRequiredField then sets the message that goes with the failure.
        /// </summary>
        public override bool ValidateViewModel()
        {
            var isValid = true;
            if (String.IsNullOrEmpty(AccountNumber) || ExpirationYearIndex < 0 || ExpirationMonthIndex < 0)
            {
                ValidateRequiredField();
                isValid = false;
            }
            return isValid;
        }
        /// <summary>
        /// Reports only one problem. An empty card number wins, so the expiry message appears only
        /// once a number has been entered.
        /// </summary>
        public void ValidateRequiredField()
        {
            if (String.IsNullOrEmpty(AccountNumber))
            {
                displayError("Card Number");
                return;
            }
            else if (ExpirationYearIndex < 0 || ExpirationMonthIndex < 0)
            {
                displayError("Expiry Date");
                return;
            }
        }

        /// <summary>
        /// For example, "Card Number" becomes "Card Number cannot be empty."
        /// </summary>
        public void displayError(string field)
        {
            ErrorMessage = $"{field} cannot be empty.";
        }

        static string voucherPaymentMethod = "VO";

        static string creditFilePaymentMethodCode = "CF";

        /// <summary>
        /// Passes the gateway details to the platform analytics service. Any exception, including
        /// one from resolving the service, is sent to GoAppCenter and not rethrown.
        /// </summary>
        public void SendNetCoreAnalyticsPaymentGatway(string totalamount, string gatewayname, string src, string sourcecity, string destinationcity, DateTime? departdate, DateTime? returndate, string ticket_value, string currency)
        {
            try
            {
                Xamarin.Forms.DependencyService.Get<INetCoreAnalytics>().PaymentGateway(totalamount, gatewayname, src, sourcecity, destinationcity, departdate, returndate, ticket_value, currency);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Works the same way as the gateway event, but for a failed payment.
        /// </summary>
        public void SendNetCoreAnalyticsPaymentFailure(string trip_type, string sourcecity, string destinationcity, DateTime? departureDate, DateTime? returndate, string PNR, string currency, string ticket_value, string Paymentstatus)
        {
            try
            {
                Xamarin.Forms.DependencyService.Get<INetCoreAnalytics>().PaymentFailure(trip_type, sourcecity, destinationcity, departureDate, returndate, PNR, currency, ticket_value, Paymentstatus);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// IsBusy is cleared on every path, including the catch.
        /// </summary>
        private async void OnVerifyUPIAdressClicked()
        {
            try
            {
                IsBusy = true;
                var result = await _goResourceService.CheckUPIAddress(UPIPayment);

                if (result?.DidSucceed == true)
                {
                    // A missing response object counts as "false". A string that is not a boolean
                    // makes Convert.ToBoolean throw, and the catch then reports it without showing
                    // a toast.
                    var uPIAddressResult = result.ResponseObject?.ToString() ?? "false";

                    var verifiedUPI = Convert.ToBoolean(uPIAddressResult);
                    if (verifiedUPI)
                    {
                        IsBusy = false;
                        IsVerifiedUPIAddress = true;
                    }
                    else
                    {
                        IsBusy = false;
                        ToastManager.Instance.ShowToast(new Toast()
                        {
                            Type = Plugin.Toasts.ToastNotificationType.Error,
                            Title = "Invalid VPA",
                            Description = "Please enter the valid VPA"
                        });
                    }
                }
                else
                {
                    // A failed or null service result shows the same invalid-VPA toast as a VPA
                    // that did not verify.
                    IsBusy = false;
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Type = Plugin.Toasts.ToastNotificationType.Error,
                        Title = "Invalid VPA",
                        Description = "Please enter the valid VPA"
                    });
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                IsBusy = false;
            }
        }

        /// <summary>
        /// Puts the UPI section back to its starting state. IsUPICompleted is set to true here
        /// because GetUPIPaymentStatus navigates to the success page only while that flag is true.
        /// For example, a UPITimeOut of 5 gives the text "00:5:00".
        /// </summary>
        private void ClearUPIOption()
        {
            UPIVerifyTxt = "Verify";
            IsUPITnCChecked = false;
            IsValidUPIAddress = false;
            IsVerifiedUPIAddress = false;
            IsUPIInitiatedPayment = false;
            IsUPICompleted = true;
            UPITimertxt = $"00:{UPITimeOut}:00";
            TransactionIDTxt = string.Empty;
            GoResourceManager.GoInstance.UPIPaymentData = new UPIPaymentData();
        }

        /// <summary>
        /// Exceptions thrown from the payment call are reported and not rethrown.
        /// </summary>
        public void OnUPIPaymentInitiated()
        {
            try
            {
                OnGoProcessPaymentClicked();
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Counts down from UPITimeOut minutes. Each second it works out the time left from a fixed
        /// deadline instead of subtracting one per tick, so missed ticks do not make the count
        /// drift.
        /// </summary>
        private void UpiPaymentTimer()
        {
            try
            {
                var timerTime = DateTime.Now.AddMinutes(UPITimeOut);

                Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                {
                    var timeLeft = timerTime - DateTime.Now;
                    // Ticks can be missed while the app is in the background; once the deadline
                    // has passed the time left is held at zero rather than going negative.
                    if (timeLeft < TimeSpan.Zero) timeLeft = TimeSpan.Zero;
                    // The parts are not zero-padded: 4 minutes 5 seconds shows as "4:5".
                    UPITimertxt = $"{timeLeft.Minutes}:{timeLeft.Seconds}";

                    // Minutes and Seconds ignore fractions, so anything under one second left
                    // counts as zero. The payment is then marked timed out, and returning false
                    // stops the timer.
                    if (timeLeft.Minutes == 0 && timeLeft.Seconds == 0)
                    {
                        TimerOutUpdatePayment();
                        return false;
                    }
                    return true;
                });  
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// bookingPaymentData points to the same object as bookingPayment, so both fields go onto
        /// the one payment. AMT comes from the first total-cost entry flagged IsMain, and VPA comes
        /// from the entered UPI address.
        /// </summary>
        protected virtual void AddUPIFieldsToBookingPayment(Payment bookingPayment)
        {
            var  bookingPaymentData=bookingPayment;
            var totalcost = new Field() { FieldName = "AMT" };
           
            totalcost.FieldValue = TotalCostSummaryViewModel.TotalCosts?.FirstOrDefault(x => x.IsMain).TotalCost.ToString();
            addFieldToBookingPayment(bookingPaymentData, totalcost);
            addFieldToBookingPayment(bookingPayment, new Field() { FieldName = "VPA", FieldValue = UPIPayment });
        }

        /// <summary>
        /// Checks the status every five seconds. The callback returns true on every path, so the
        /// timer keeps firing. IsApiCalled skips a tick while an earlier status call is still
        /// running, so calls never overlap.
        /// </summary>
        private void GetUPIPaymentStatus(string TransactionID)
        {
            var IsApiCalled = false;

            Device.StartTimer(TimeSpan.FromSeconds(5), () =>
            {
                if (IsApiCalled)
                {
                    return true;
                }
                IsApiCalled = true;
                // Task.Run moves the status call and its follow-up work off the timer callback.
                Task.Run(async () =>
                {
                    var paymentStatus = await UPIPaymentCall();
                    switch (paymentStatus)
                    {
                        // The transaction ID is saved and the final status is recorded without
                        // waiting for it.
                        case UPIPaymentApiStatus.Success:
                            GoResourceManager.GoInstance.UPIPaymentData.TransactionID = TransactionID;
                            FinalUPIStatusDB(TransactionID);
                            // Setting IsUPICompleted to false here means later ticks that also see
                            // success do not navigate again.
                            if (IsUPICompleted == true)
                            {
                                IsUPITnCChecked = false;
                                IsValidUPIAddress = false;
                                IsVerifiedUPIAddress = false;
                                IsUPIInitiatedPayment = false;
                                IsUPICompleted = false;
                                TransactionIDTxt = TransactionID;

                                // First leaves the current page, then opens the UPI success page.
                                await NavigableViewModel.NavigationService.GoBackAsync();
                                await NavigableViewModel.NavigationService.NavigateAsync("IndianUPIPaymentSuccessPage");
                            }
                            break;
                        // Failed and processing results do nothing, and the next tick asks again.
                        case UPIPaymentApiStatus.Failed:
                            break;
                        case UPIPaymentApiStatus.Processing:
                            break;
                        default:
                            break;
                    }
                    IsApiCalled = false;
                });

                return true;
            });

        }

        /// <summary>
        /// Errors from recording the final status are reported and not rethrown.
        /// </summary>
        public async void FinalUPIStatusDB(string TransactionID)
        {
            try
            {
                await _goResourceService.FinalUPIStatusDB(TransactionID);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        public void CalcuateDateAndModifyText()
        {
            try
            {
                // From the 3rd to the 17th, the message asks for payment by the 18th of the
                // current month. On every other day, the 1st and 2nd included, it names the 3rd of
                // next month: on the 20th it gives the 3rd of the month after, and on the 2nd it
                // does too.
                if (DateTime.Now.Day >= 3 && DateTime.Now.Day <= 17)
                    LpayDueMessage = $"You may pay us back by 18th {DateTime.Now.ToString("MMM yyyy")}";
                else
                    LpayDueMessage = $"You may pay us back by 3rd {DateTime.Now.AddMonths(1).ToString("MMM yyyy")}";


            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Called by UpiPaymentTimer when the countdown reaches zero. It marks the payment as
        /// unsuccessful.
        /// </summary>
        public async void TimerOutUpdatePayment()
        {
            try
            {
                await UpdatePaymentStatus(false);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Picks the promo text to show. During booking, a trimmed, lower-cased code that matches
        /// one of the three employee codes shows EmployeePromoCode, but only when the employee
        /// promo is applied. Failing that, a code that matches a bin promo SubCode, ignoring case,
        /// shows that entry's MainCode.
        /// </summary>
        public void CheckPromoCode()
        {
            try
            {
                var isPromotionCodeTextSet = false;

                if (BookingManager.Instance.Flow == BookingManager.Flows.Book && GoHelper.CheckNullString(PromotionCode))
                {
                    if (this.PromotionCode.Trim().ToLower() == GoHelper.EmployeeCode
                        || this.PromotionCode.Trim().ToLower() == GoHelper.EmployeeCode1
                        || this.PromotionCode.Trim().ToLower() == GoHelper.EmployeeCode2)
                    {
                        if (GoResourceManager.GoInstance?.EmployeePromo?.IsPromoApplied == true)
                        {
                            PromotionCodeText = GoResourceManager.GoInstance?.EmployeePromo?.EmployeePromoCode ?? string.Empty;
                            isPromotionCodeTextSet = true;
                        }
                    }
                }

                if (!isPromotionCodeTextSet && BookingManager.Instance.Flow == BookingManager.Flows.Book && GoHelper.CheckNullString(PromotionCode))
                {
                    if (GoResourceManager.GoInstance?.BinPromoCodes?.PromoCodesList?.Count > 0 && GoResourceManager.GoInstance?.BinPromoCodes?.PromoCodesList.Any(x => x.SubCode?.ToLower() == this.PromotionCode?.ToLower()) == true)
                    {
                        PromotionCodeText = GoResourceManager.GoInstance?.BinPromoCodes?.PromoCodesList.FirstOrDefault(x => x.SubCode?.ToLower() == this.PromotionCode?.ToLower())?.MainCode;
                        isPromotionCodeTextSet = true;
                    }
                }

                // When no earlier rule set the text, it falls back to the upper-cased
                // price-summary code, or empty.
                if (!isPromotionCodeTextSet)
                    PromotionCodeText = BookingManager.Instance?.PriceSummary?.PromotionCode?.ToUpper() ?? string.Empty;
                // PromotionCode is replaced by the price-summary code on every successful run,
                // whichever text was chosen. The UI state follows whether a code is present there.
                PromotionCode = BookingManager.Instance?.PriceSummary?.PromotionCode?.ToUpper() ?? string.Empty;
                updateUIStates(!string.IsNullOrEmpty(BookingManager.Instance?.PriceSummary?.PromotionCode));
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Finds the first bin promo whose SubCode matches, ignoring case, and returns its
        /// FailedMessage. That can be null when the entry has no message. With no list, no match,
        /// or an exception, it returns an empty string.
        /// </summary>
        public string CheckBinPromoCode(string Promocode)
        {
            try
            {
                if (GoResourceManager.GoInstance?.BinPromoCodes?.PromoCodesList?.Count > 0 && GoResourceManager.GoInstance?.BinPromoCodes?.PromoCodesList.Any(x => x.SubCode?.ToLower() == Promocode?.ToLower()) == true)
                {
                    return GoResourceManager.GoInstance?.BinPromoCodes?.PromoCodesList.FirstOrDefault(x => x.SubCode?.ToLower() == Promocode?.ToLower())?.FailedMessage;
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return string.Empty;
        }
    }
}
