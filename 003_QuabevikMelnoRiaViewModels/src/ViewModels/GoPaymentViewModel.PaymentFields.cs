/*
 * Builds the name/value fields that a booking Payment carries for each payment route: card, PayTm
 * credit, lazy pay, net banking, plus common billing fields. Every field is appended through one
 * private helper that creates the field list when it is missing. EvaluatePaymentGateWay sets the
 * shared ActionType, PayTm and DCC flags when the gateway changes, and the field builders read
 * those flags. RemovePromo removes an applied promotion, reloads the in-state booking, resets
 * card, DCC and total state, refreshes the allowed gateways and promo tracking, then reports the
 * outcome by toast and message. Promo tracking on the shared GoBinPromoManager is also updated on
 * payment decline and by CheckPromoDiscount.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using Plugin.Toasts;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Passenger = MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.Passenger;
using ServiceCharge = MelnoRia.Services.DllCode.MobileServices.Models.ServiceCharge;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    /// <summary>
    /// Class contains payment functionality
    /// </summary>
    public partial class GoPaymentViewModel : PaymentViewModel
    {
        #region Methods

        /// <summary>
        /// Evaluate Payment GateWay
        /// </summary>
        /// <param name="paymentGateway"></param>
        protected virtual void EvaluatePaymentGateWay(string paymentGateway)
        {
            try
            {
                // A null gateway only selects the first listed gateway here. The code below still
                // runs with the null value, so it takes the non-PayTm branch.
                if (paymentGateway == null)
                {
                    SelectedPaymentGateway = PaymentGatewayList.First();
                }
                // Choosing PayTm sets ActionType to "PC", which AddPayUFieldsToBookingPayment and
                // AddNetBankingFieldsToBookingPayment send as PaymentMethodCode. It also clears
                // any DCC quote, so no currency-conversion offer stays visible for this gateway.
                if (paymentGateway == PayTmKey)
                {
                    resetDCCState();
                    ActionType = "PC";
                    IsPayTmCredit = true;
                    HasDCCQuote = false;
                }
                else
                {
                    // The DCC quote is restored and preselected only if an availability was
                    // fetched earlier. RemovePromo sets _dccAvailability to null, so after a promo
                    // removal switching gateways does not bring an old quote back.
                    if (_dccAvailability != null)
                    {
                        HasDCCQuote = true;
                        IsDccSelected = true;
                    }
                    IsPayTmCredit = false;
                }
            }
            catch (Exception ex)
            {
                // Failures are reported and swallowed, so a gateway change never throws to the
                // caller.
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Adds pay u fields to booking payment
        /// </summary>
        /// <param name="bookingPayment"></param>
        protected virtual void AddPayUFieldsToBookingPayment(global::MelnoRia.Services.DllCode.MobileServices.Models.Payment bookingPayment)
        {
            // Set Action Type and Account Number
            addFieldToBookingPayment(bookingPayment, new Field
            {
                FieldName = "PaymentMethodCode",
                FieldValue = ActionType
            });
            // Blank or null numbers are passed through unchanged; otherwise spaces are stripped,
            // so "4111 1111 1111 1111" is sent as "4111111111111111".
            addFieldToBookingPayment(bookingPayment, new Field
            {
                FieldName = "ACCTNO",
                FieldValue = (string.IsNullOrWhiteSpace(AccountNumber)) ? AccountNumber : AccountNumber.Replace(" ", "")
            });

            // Set Expiry Date, Name, Amount, and Verification Code
            addFieldToBookingPayment(bookingPayment, new Field
            {
                FieldName = "EXPDAT",
                FieldValue = bookingPayment.Expiration.Value.ToString("yyyy-MM-ddTHH:mm:ssZ")
            });
            addFieldToBookingPayment(bookingPayment, new Field
            {
                FieldName = "CC::AccountHolderName",
                FieldValue = Name
            });
            // Because of the ?. the whole expression yields null when TotalCosts is null, and the
            // field is then added with a null value rather than skipped.
            addFieldToBookingPayment(bookingPayment, new Field
            {
                FieldName = "AMT",
                FieldValue = TotalCostSummaryViewModel.TotalCosts?.FirstOrDefault(x => x.IsMain).TotalCost.ToString()
            });
            addFieldToBookingPayment(bookingPayment, new Field
            {
                FieldName = "CC::VerificationCode",
                FieldValue = Cvv
            });
        }

        /// <summary>
        /// The PayTm credit route sends only the holder name and amount, with no card number,
        /// expiry or CVV fields.
        /// </summary>
        protected virtual void AddPayTmCreditFieldsToBookingPayment(global::MelnoRia.Services.DllCode.MobileServices.Models.Payment bookingPayment)
        {
            addFieldToBookingPayment(bookingPayment, new Field
            {
                FieldName = "CC::AccountHolderName",
                FieldValue = Name
            });

            addFieldToBookingPayment(bookingPayment, new Field
            {
                FieldName = "AMT",
                FieldValue = TotalCostSummaryViewModel.TotalCosts?.FirstOrDefault(x => x.IsMain).TotalCost.ToString()
            });
        }

        /// <summary>
        /// Adds lazy pay fields to booking payment
        /// </summary>
        /// <param name="bookingPayment"></param>
        protected virtual void AddLazyPayFieldsToBookingPayment(global::MelnoRia.Services.DllCode.MobileServices.Models.Payment bookingPayment)
        {
            // The eligibility response and transaction ids come from the GoResourceManager
            // singleton, so its lazy-pay data and payment objects must be filled before this runs.
            addFieldToBookingPayment(bookingPayment, new Field
            {
                FieldName = "Eligibility::ResponseID",
                FieldValue = GoResourceManager.GoInstance.LazyPaydata.eligibilityResponseId
            });
            addFieldToBookingPayment(bookingPayment, new Field
            {
                FieldName = "AMT",
                FieldValue = TotalCostSummaryViewModel.TotalCosts?.FirstOrDefault(x => x.IsMain).TotalCost.ToString()
            });
            addFieldToBookingPayment(bookingPayment, new Field
            {
                FieldName = "TransactionId",
                FieldValue = GoResourceManager.GoInstance.LazyPayPayment.transactionId
            });
            addFieldToBookingPayment(bookingPayment, new Field
            {
                FieldName = "MerchantTransactionId",
                FieldValue = GoResourceManager.GoInstance.LazyPayPayment.merchantOrderId
            });
        }

        /// <summary>
        /// Adds net banking fields to booking payment
        /// </summary>
        /// <param name="bookingPayment"></param>
        protected virtual void AddNetBankingFieldsToBookingPayment(global::MelnoRia.Services.DllCode.MobileServices.Models.Payment bookingPayment)
        {
            // Net banking sends the selected bank code together with the same holder name and
            // amount fields as the card route.
            addFieldToBookingPayment(bookingPayment, new Field
            {
                FieldName = "NetBanking::BankId",
                FieldValue = Bankcode
            });
            addFieldToBookingPayment(bookingPayment, new Field
            {
                FieldName = "CC::AccountHolderName",
                FieldValue = Name
            });
            addFieldToBookingPayment(bookingPayment, new Field
            {
                FieldName = "AMT",
                FieldValue = this.TotalCostSummaryViewModel.TotalCosts?.FirstOrDefault(x => x.IsMain).TotalCost.ToString()
            });
            addFieldToBookingPayment(bookingPayment, new Field
            {
                FieldName = "PaymentMethodCode",
                FieldValue = ActionType
            });
        }

        /// <summary>
        /// Add standard payment fields
        /// </summary>
        /// <param name="bookingPayment"></param>
        protected virtual void AddStandardPaymentFieldsToBookingPayment(global::MelnoRia.Services.DllCode.MobileServices.Models.Payment bookingPayment)
        {
            // Resources are resolved up front, but they are only needed for the return URL added
            // at the end.
            IResources resources = DependencyService.Get<IResources>();
            addFieldToBookingPayment(bookingPayment, new Field
            {
                FieldName = "BillTo::FirstName",
                FieldValue = FirstName
            });
            addFieldToBookingPayment(bookingPayment, new Field
            {
                FieldName = "BillTo::LastName",
                FieldValue = LastName
            });
            addFieldToBookingPayment(bookingPayment, new Field
            {
                FieldName = "BillTo::Phone",
                FieldValue = Phone
            });
            addFieldToBookingPayment(bookingPayment, new Field
            {
                FieldName = "MobileNumber",
                FieldValue = MobileNumber
            });
            addFieldToBookingPayment(bookingPayment, new Field
            {
                FieldName = "MobileCountryCode",
                FieldValue = MobileCountryCode
            });
            addFieldToBookingPayment(bookingPayment, new Field
            {
                FieldName = "BillTo::Email",
                FieldValue = Email
            });

            // When ActionType is "LZ", no return URL field is added; every other action type gets
            // the one configured under the "PaymentReturnUrl" resource key.
            if (ActionType != "LZ")
            {
                // Set merchant callback url
                addFieldToBookingPayment(bookingPayment, new Field
                {
                    FieldName = "WEB::RETURNURL",
                    FieldValue = resources.GetString("PaymentReturnUrl")
                });
            }
        }

        /// <summary>
        /// Adds the specified payment field to the specified booking payment, to be used for PayU.
        /// </summary>
        /// <param name="bookingPayment">Booking payment.</param>
        /// <param name="paymentField">Payment field.</param>
        private void addFieldToBookingPayment(global::MelnoRia.Services.DllCode.MobileServices.Models.Payment bookingPayment, Field paymentField)
        {
            // A null payment makes the call a no-op. Fields are appended with no check on
            // FieldName, so two builders that both add "AMT" leave two entries.
            if (bookingPayment == null)
            {
                return;
            }
            if (bookingPayment.PaymentFields == null)
            {
                // The list is created on first use, so callers need not prepare PaymentFields.
                bookingPayment.PaymentFields = new List<Field>();
            }
            if (paymentField != null)
            {
                // A null field is ignored rather than stored.
                bookingPayment.PaymentFields.Add(paymentField);
            }
        }

        /// <summary>
        /// Every exception is caught and reported below, so an awaiting caller never sees a
        /// failure; the only signals are the toasts and the "Promotion_Code_Removed" message.
        /// </summary>
        async Task RemovePromo(string bookingCurrency, bool isdiscount)
        {
            try
            {
                // Resolved before the removal call and used after the booking reload to fetch the
                // allowed payment types again.
                IBinPromoService _promoService = DependencyService.Get<IBinPromoService>();
                var isPromotionApplied1 = await PromotionService.Instance.Remove();
                // Payment state is reset only when both the promo removal and the booking reload
                // succeed. If the reload fails, the promo is already gone, so the promo controls are
                // switched back and an error toast is shown, but the card fields, DCC quote and
                // totals keep their old values.
                if (isPromotionApplied1.DidSucceed)
                {

                    // These flags are cleared as soon as the removal succeeds, before the reload,
                    // so they stay cleared even when the reload fails.
                    GoResourceManager.GoInstance.EmployeePromo.IsPromoApplied = false;
                    IsSaveCardCheckedVisible = false;
                    IsStoredCardsVisible = false;
                    // ConfigureAwait(true) resumes on the captured context, which the bound
                    // properties set after this await rely on.
                    var bookingResponse = await DependencyService.Get<IBookingService>().RetrieveInStateBooking().ConfigureAwait(true);
                    if (bookingResponse.DidSucceed)
                    {
                        CreditCard = "";
                        Cvv = "";
                        ExpirationMonthIndex = -1;
                        ExpirationYearIndex = -1;
                        resetDCCState();
                        HasDCCQuote = false;
                        DCCAmountWithCurrency = string.Empty;
                        _dccAvailability = null;
                        // A new summary instance is built from the reloaded booking. Its click
                        // command must then be attached again, because the new object has none.
                        TotalCostSummaryViewModel = DependencyService.Get<ITotalCostSummaryViewModel>(DependencyFetchTarget.NewInstance);
                        TotalCostSummaryViewModel.TotalCostSummaryAction = new Command(onTotalCostSummaryClicked);
                        SetMainTotalCostState(TotalCostSummaryViewModel.TotalCosts?.FirstOrDefault(x => x.IsMain));
                        var totalAmount = TotalWholeNumber;
                        Quabevik.MelnoRia.Services.Services.GoBinPromoManager.Instance.IsCardRestrictedPromo = false;
                        // Shows the whole-number total and the currency separated by a space, for
                        // example 1234 and "INR" give "1234 INR".
                        TotalAmountWithCurrency = String.Format("{0} {1}", TotalWholeNumber, Currency);
                        // Gateways are rebuilt for the booking currency only when the allowed
                        // types load. On failure an error toast is shown, but the rest of the
                        // reset still runs.
                        if ((await _promoService.GetAllowedPaymentTypes()).DidSucceed)
                        {
                            BinPromoGateways(bookingCurrency);
                        }
                        else
                        {
                            ToastManager.Instance.ShowToast(new Toast
                            {
                                Description = "Error occured while trying to updating payments",
                                Title = "Error",
                                Type = ToastNotificationType.Error
                            });
                        }

                        // Tracking is closed out only for a tracked promo whose code no longer
                        // appears in the price summary.
                        if (Quabevik.MelnoRia.Services.Services.GoBinPromoManager.Instance?.TrackPromoId != null)
                        {
                            if (string.IsNullOrEmpty(BookingManager.Instance?.PriceSummary?.PromotionCode))
                            {
                                // The code is written to tracking here, before PromotionCode is
                                // cleared below; reversing that order would record an empty code.
                                Quabevik.MelnoRia.Services.Services.GoBinPromoManager.Instance.TrackPromo.promoCode = this.PromotionCode;
                                Quabevik.MelnoRia.Services.Services.GoBinPromoManager.Instance.TrackPromo.applyPromo = false;
                                Quabevik.MelnoRia.Services.Services.GoBinPromoManager.Instance.TrackPromo.status = "INPROCESS";
                                Quabevik.MelnoRia.Services.Services.GoBinPromoManager.Instance.TrackPromo.exitPromo = true;
                                Quabevik.MelnoRia.Services.Services.GoBinPromoManager.Instance.TrackPromo.discount = 0;
                                Quabevik.MelnoRia.Services.Services.GoBinPromoManager.Instance.updateTrackPromo();
                            }
                        }

                        this.PromotionCode = "";
                        updateUIStates(false);
                        MessagingCenterWrapper.SendOnMainThread(this, "Promotion_Code_Removed");
                        // When isdiscount is true the removal is reported as an error that the
                        // promo does not apply, not as a successful removal.
                        if (isdiscount == true)
                        {
                            ToastManager.Instance.ShowToast(new Toast
                            {
                                Type = ToastNotificationType.Error,
                                Title = "Error",
                                Description = "Promocode is not applicable"
                            });
                        }
                        else
                        {
                            ToastManager.Instance.ShowToast(new Toast
                            {
                                Type = ToastNotificationType.Success,
                                Title = "Success",
                                Description = "Promocode " + AppResources.RemovedText
                            });
                        }
                        // Returns so the success path ends here.
                        return;
                    }
                    else
                    {
                        // The reload failed after the promo was already removed, so the promo
                        // controls still switch back to the apply state.
                        this.PromotionCode = "";
                        updateUIStates(false);
                        MessagingCenterWrapper.SendOnMainThread(this, "Promotion_Code_Removed");
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = ToastNotificationType.Error,
                            Title = "Error",
                            Description = "Error occured while trying to update booking"
                        });
                    }
                }
                else
                {
                    // Removal failed, so no promo, card or total state has been changed.
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Type = ToastNotificationType.Error,
                        Title = "Error",
                        Description = AppResources.PromoRemovalFailed
                    });
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

        }

        /// <summary>
        /// update outlets
        /// </summary>
        /// <param name="isPromoApplied"></param>
        private void updateUIStates(bool isPromoApplied)
        {
            // The three bound properties switch together. Passing true shows the Remove button and
            // locks the code entry, and passing false shows Apply and unlocks it.
            IsPromoCodeApplied = isPromoApplied;
            PromotionButtonText = isPromoApplied ? AppResources.BtnRemove : AppResources.BtnApply;
            PromotionEntryEnabledState = !isPromoApplied;
        }

        protected async override Task NotifyPaymentDecline()
        {
            // The tracked promo is marked "CANCELLED" and pushed before the base decline handling
            // runs.
            Quabevik.MelnoRia.Services.Services.GoBinPromoManager.Instance.TrackPromo.status = "CANCELLED";
            Quabevik.MelnoRia.Services.Services.GoBinPromoManager.Instance.updateTrackPromo();
            await base.NotifyPaymentDecline();
        }
        private decimal CheckPromoDiscount()
        {
            // Passengers are grouped by type code so each fare's charges can be multiplied by the
            // number of passengers of that type.
            List<IGrouping<string, KeyValuePair<string, Passenger>>> passengers = BookingManager.Instance?.Passengers?.GroupBy(p => p.Value.TypeCode).ToList();
            List<ServiceCharge> _ServiceCharges = new List<ServiceCharge>();
            // The walk only enters journeys, segments, fares and passenger fares whose child
            // collections are non-null.
            foreach (var journey in BookingManager.Instance?.BookingDetail?.CheckInJourneys?.Where(
                cij => cij?.Journey?.Segments?.Items != null))
            {
                foreach (var segment in journey.Journey.Segments.Items.Where(s => s.Fares?.Items != null))
                {
                    foreach (var fare in segment.Fares.Items.Where(f => f.PassengerFares != null))
                    {
                        foreach (var passengerFare in fare.PassengerFares.Where(pf => pf.ServiceCharges != null))
                        {
                            // Term-deposit charges get the journey total from the price breakdown.
                            // The entry is matched on the journey sell key, and the amount is left
                            // unchanged when no entry or total exists.
                            var passengerTypeServiceCharge = passengerFare.ServiceCharges.Where(o => o.Type == ChargeType.TermDeposit);
                            if (passengerTypeServiceCharge != null)
                            {
                                foreach (var serviceCharge in passengerTypeServiceCharge)
                                {
                                    // This writes to the charge objects held by the booking, so
                                    // the new amounts are visible wherever those objects are read.
                                    var journeyTotalAmount = BookingManager.Instance.PriceBreakdown?.Journeys?.FirstOrDefault(o => o.Key == journey.Journey?.SellKey).Value?.TotalAmount;
                                    if (journeyTotalAmount.HasValue)
                                    {
                                        serviceCharge.Amount = journeyTotalAmount.Value;
                                    }
                                }
                                // All of the passenger fare's charges are added once per passenger
                                // of that type, with 1 used when the type has no group. For
                                // example, 2 adults on a fare carrying a 100 promotion discount
                                // add it twice, so the sum is 200.
                                int passengers_count = passengers?.FirstOrDefault(p => p.Key == passengerFare.PassengerType)?.Count() ?? 1;
                                for (int i = 0; i < passengers_count; i++)
                                {
                                    _ServiceCharges.AddRange(passengerFare.ServiceCharges);
                                }
                            }
                        }
                    }
                }
            }

            try
            {
                // The tracked discount is replaced and pushed only when some promotion-discount
                // charge exists. Otherwise the earlier tracked value stays unchanged.
                if (_ServiceCharges.Any(x => x.Type == ChargeType.PromotionDiscount))
                {
                    Quabevik.MelnoRia.Services.Services.GoBinPromoManager.Instance.TrackPromo.discount = _ServiceCharges.Where(x => x.Type == ChargeType.PromotionDiscount).Sum(x => x.Amount);
                    Quabevik.MelnoRia.Services.Services.GoBinPromoManager.Instance.updateTrackPromo();
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            // Returns the tracked discount, which may be a value set by an earlier call or by
            // RemovePromo's reset to 0.
            return Quabevik.MelnoRia.Services.Services.GoBinPromoManager.Instance.TrackPromo.discount;
        }
        #endregion
    }
}
