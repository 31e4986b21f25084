/*
 * Applies the promotion code the user typed to the booking in progress, or removes the promo when
 * one is already applied. For a new code it first decides which code to send: a stored employee
 * promo code, a BIN promo sub-code or main code chosen from the booking's base fare, or the typed
 * text as is. It writes that code to the price summary, calls PromotionService.Apply and then
 * retrieves the in-state booking. The balance due and the discount then decide the next step:
 * remove the promo again, send the user to the manage-booking web page, or refresh the card
 * fields, totals, payment gateways and promo tracking. IsBusy is raised while this runs and
 * cleared on the normal exit and on the BIN validation exit.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using static MelnoRia.Services.DllCode.MobileViewModels.Utilities.Commands;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public partial class GoPaymentViewModel : PaymentViewModel
    {
        /// <summary>
        /// Apply promo code.
        /// </summary>
        /// <returns></returns>
        public new async Task ApplyPromoCode()
        {
            // Despite its name, this holds a currency code: the selected origin station's
            // currency, or the booking currency when that is null. It is passed on to RemovePromo
            // and BinPromoGateways.
            var country = BookingManager.Instance?.Booking?.SelectedOriginStation?.CurrencyCode ?? BookingManager.Instance?.PriceSummary?.BookingCurrency;
            var binPromoManager = DependencyService.Get<IBinPromoService>();
            // With an empty promo field the method does nothing, and IsBusy is never set.
            if (!IsPromoCodeEmpty)
            {
                IsBusy = true;

                if (!IsPromoCodeApplied)
                {
                    // Holds the code actually sent, which can differ from the typed text when a
                    // sub-code or employee code is used. It is used later for the card-restriction
                    // check and for promo tracking.
                    string promoCodeApiResult = String.Empty;
                    // The result of this validation is not read in this method; the outcome that
                    // counts is the Apply result checked further down.
                    await PromotionService.Instance.ValidatePromoCode(PromotionCodeText);

                    // On an initial booking with a non-empty code, when GoResourceManager reports
                    // an employee promo as applied, its stored booking promo code is used in place
                    // of the typed text.
                    if ((BookingManager.Instance.Flow == BookingManager.Flows.INITIAL_BOOKING && GoHelper.CheckNullString(PromotionCodeText, false)) && (PromotionCodeText.Trim().ToLower() != GoHelper.EmployeeCode || PromotionCodeText.Trim().ToLower() != GoHelper.EmployeeCode1 || PromotionCodeText.Trim().ToLower() != GoHelper.EmployeeCode2) && GoResourceManager.GoInstance?.EmployeePromo?.IsPromoApplied == true)
                    {
                        BookingManager.Instance.PriceSummary.PromotionCode = GoResourceManager.GoInstance?.EmployeePromo?.BookingPromoCode;
                        promoCodeApiResult = BookingManager.Instance.PriceSummary.PromotionCode;
                    }
                    else
                    {
                        // The BIN promo checks run only on initial bookings with non-empty text;
                        // in every other case the typed text is stored unchanged.
                        if (BookingManager.Instance.Flow == BookingManager.Flows.INITIAL_BOOKING && GoHelper.CheckNullString(PromotionCodeText, false))
                        {
                            // business check prior to applying BIN based promo
                            // Only allow passengers to book with bin-based promo when fare has not been paid
                            if (GoResourceManager.GoInstance?.BinPromoCodes?.PromoCodesList?.Count > 0 && GoResourceManager.GoInstance?.BinPromoCodes?.PromoCodesList?.Any(x => x.MainCode?.ToLower() == PromotionCodeText?.ToLower()) == true)
                            {
                                // Flattens check-in journeys into segments, then fares, then
                                // passenger fares. If BookingDetail or CheckInJourneys is null,
                                // the null-conditional chain yields null and the typed code is
                                // used as is.
                                List<PassengerFare> response = BookingManager.Instance.BookingDetail?.CheckInJourneys?.SelectMany(jou => jou.Journey?.Segments?.Items).ToList()
                                                            .SelectMany(seg => seg?.Fares?.Items)?.ToList()?.SelectMany(fare => fare?.PassengerFares)?.ToList();
                                if (response?.Count > 0)
                                {
                                    // Keeps only the base-fare charges of passengers typed "ADT";
                                    // the next line does the same for "CHD".
                                    List<ServiceCharge> PromoBaseFareADT = response.Where(ad => ad.PassengerType == "ADT").SelectMany(pax => pax.ServiceCharges).ToList().Where(cha => cha.Type == ChargeType.BaseFare).ToList(); // actual base fare
                                    List<ServiceCharge> PromoBaseFareCHD = response.Where(ad => ad.PassengerType == "CHD").SelectMany(pax => pax.ServiceCharges).ToList().Where(cha => cha.Type == ChargeType.BaseFare).ToList(); // actual base fare
                                    decimal BaseFare = 0;
                                    if (PromoBaseFareADT?.Count > 0)
                                    {
                                        // The per-type sum is multiplied by the passenger count.
                                        // For example, ADT base fares summing to 100 with 2 adults
                                        // give 200, and CHD fares of 80 with 1 child add 80, so
                                        // BaseFare is 280.
                                        BaseFare += PromoBaseFareADT.Sum(x => x.Amount) * BookingManager.Instance.Booking.AdultCount;
                                    }
                                    if (PromoBaseFareCHD?.Count > 0)
                                    {
                                        BaseFare += PromoBaseFareCHD.Sum(x => x.Amount) * BookingManager.Instance.Booking.ChildCount;
                                    }

                                    var LoggedPromoOM = GoResourceManager.GoInstance?.BinPromoCodes?.PromoCodesList?.FirstOrDefault(x => x.MainCode.ToLower() == PromotionCodeText.ToLower());
                                    // When the matching BIN promo's minimum base fare is met, one
                                    // of its codes is chosen. Otherwise its failure message is
                                    // shown and the method returns before Apply is called.
                                    if (LoggedPromoOM != null && LoggedPromoOM?.MinBaseFare <= BaseFare)
                                    {
                                        // This compares 10% of the base fare with the promo's flat
                                        // amount. With a BaseFare of 280, 10% is 28: a flat amount
                                        // of 25 selects the SubCode, while a flat amount of 30
                                        // keeps the typed main code.
                                        if (BaseFare * (decimal)0.10 > LoggedPromoOM.FlatAmount)
                                        {
                                            promoCodeApiResult = LoggedPromoOM.SubCode;
                                            BookingManager.Instance.PriceSummary.PromotionCode = LoggedPromoOM.SubCode;
                                        }
                                        else
                                        {
                                            BookingManager.Instance.PriceSummary.PromotionCode = PromotionCodeText;
                                            promoCodeApiResult = PromotionCodeText;
                                        }
                                        // IsBinBasedApplied is set only when the chosen code is
                                        // non-empty.
                                        if (GoHelper.CheckNullString(BookingManager.Instance.PriceSummary.PromotionCode, false))
                                        {
                                            GoResourceManager.GoInstance.IsBinBasedApplied = true;
                                        }
                                    }
                                    else
                                    {
                                        ToastManager.Instance.ShowToast(new Toast
                                        {
                                            Type = Plugin.Toasts.ToastNotificationType.Error,
                                            Description = LoggedPromoOM.FailedMessage,
                                            Title = "Validation Error",
                                            Duration = 6
                                        });
                                        // This early return skips Apply, the booking retrieval and
                                        // the CheckPromoCode call at the end, so IsBusy has to be
                                        // cleared here.
                                        IsBusy = false;
                                        return;
                                    }
                                }
                                else
                                {
                                    BookingManager.Instance.PriceSummary.PromotionCode = PromotionCodeText;
                                    promoCodeApiResult = PromotionCodeText;
                                }
                            }
                            else
                            {
                                BookingManager.Instance.PriceSummary.PromotionCode = PromotionCodeText;
                                promoCodeApiResult = PromotionCodeText;
                            }
                        }
                        else
                        {
                            BookingManager.Instance.PriceSummary.PromotionCode = PromotionCodeText;
                            promoCodeApiResult = PromotionCodeText;
                        }
                    }

                    // Apply is awaited here, but its result is only checked after the booking has
                    // been retrieved, together with the promotion code stored in the price
                    // summary.
                    Result apiResult = await PromotionService.Instance.Apply();

                    var goDotRezService = DependencyService.Get<IBookingService>();
                    if (GoBinPromoManager.Instance?.TrackPromo == null)
                    {
                        GoBinPromoManager.Instance.Clear();
                    }
                    // The tracking record gets the stored code before the booking is retrieved.
                    GoBinPromoManager.Instance.TrackPromo.promoCode = BookingManager.Instance.PriceSummary.PromotionCode;
                    // The price summary values read below are treated as the state after Apply. If
                    // retrieval fails, only the shared CheckPromoCode and IsPromoAllowed steps at
                    // the end run.
                    Result retrieveBookingResult = await goDotRezService.RetrieveInStateBooking();
                    if (retrieveBookingResult.DidSucceed)
                    {
                        var ApplicaitonResult = BookingManager.Instance?.PriceSummary?.PromotionCode;
                        // A promo stays allowed only while something is still owed; a balance due
                        // of 0 or below gives false.
                        IsPromoAllowed = BookingManager.Instance?.PriceSummary.BalanceDue <= 0 ? false : true;

                        // Success needs both a successful Apply and a non-empty stored promotion
                        // code. Anything else is reported as an incorrect promo code.
                        if (apiResult.DidSucceed && !String.IsNullOrEmpty(ApplicaitonResult))
                        {

                            // Clears the entered card details and any currency conversion quote,
                            // so they do not carry over to the new total.
                            CreditCard = "";
                            Cvv = "";
                            ExpirationMonthIndex = -1;
                            ExpirationYearIndex = -1;

                            resetDCCState();
                            HasDCCQuote = false;
                            DCCAmountWithCurrency = String.Empty;
                            _dccAvailability = null;
                            var bookingData = BookingManager.Instance?.PriceBreakdown?.PassengerTotals.Services;

                            // There are three outcomes. With no positive discount and no negative
                            // balance, the promo is removed as a discount case. A negative balance
                            // redirects to the web site. Otherwise the payment screen is
                            // refreshed.
                            if ((!(CheckPromoDiscount() > 0)) && !(BookingManager.Instance?.PriceSummary?.BalanceDue < 0))
                            {
                                await RemovePromo(country, isdiscount: true);
                            }
                            else if (BookingManager.Instance?.PriceSummary?.BalanceDue < 0)
                            {
                                string redirectUrl = string.Empty;
                                // The web root comes from application resources. Only the last
                                // name is URL-escaped; the reservation number is inserted as is.
                                string absoluteUrlRoot = (string)Application.Current.Resources["ResponsiveWebScheme"] + (string)Application.Current.Resources["ResponsiveWebHost"];
                                string pnr = BookingRetrievalManager.Instance.ReservationNumber ?? string.Empty;
                                string email = BookingRetrievalManager.Instance.Email ?? string.Empty; ;
                                string lastname = BookingRetrievalManager.Instance.LastName ?? string.Empty;
                                redirectUrl = absoluteUrlRoot + "/Booking/Manage?ln=" + Uri.EscapeDataString(lastname) + "&rl=" + pnr + "&fromApp=true";
                                // Opens the manage-booking page and then returns the app to its
                                // home screen.
                                OpenURLCommand.Execute(redirectUrl);
                                NavigateHomeCommand.Execute(null);
                            }
                            else
                            {
                                TotalCostSummaryViewModel.TotalCosts.FirstOrDefault(x => x.IsMain);
                                // A new summary view model instance replaces the old one so the
                                // totals are rebuilt. Its click action has to be attached again,
                                // because the new instance does not have it.
                                TotalCostSummaryViewModel = DependencyService.Get<ITotalCostSummaryViewModel>(DependencyFetchTarget.NewInstance);
                                TotalCostSummaryViewModel.TotalCostSummaryAction = new Command(onTotalCostSummaryClicked);
                                SetMainTotalCostState(TotalCostSummaryViewModel.TotalCosts?.FirstOrDefault(x => x.IsMain));
                                // Joins the whole-number total and the currency with a space, for
                                // example "1500 USD".
                                TotalAmountWithCurrency = string.Format("{0} {1}", TotalWholeNumber, this.Currency);

                                // Checks whether the code actually sent is restricted to certain
                                // cards. Payment gateways are refreshed only when this check and
                                // the allowed-payment-types call both succeed; a failure of the
                                // second call shows no message.
                                var response1 = await binPromoManager.IsCardRestrictedPromoCode(promoCodeApiResult);
                                if (response1.DidSucceed)
                                {
                                    var response2 = await binPromoManager.GetAllowedPaymentTypes();
                                    if (response2.DidSucceed)
                                    {
                                        BinPromoGateways(country);
                                    }
                                }
                                else
                                {
                                    ToastManager.Instance.ShowToast(new Toast
                                    {
                                        Description = "Error occured while trying to updating payments",
                                        Title = "Error",
                                        Type = Plugin.Toasts.ToastNotificationType.Error
                                    });
                                }

                                // Marks the tracked promo as applied and in process with the code
                                // sent, then persists it through updateTrackPromo.
                                updateUIStates(true);
                                GoBinPromoManager.Instance.TrackPromo.promoCode = promoCodeApiResult;
                                GoBinPromoManager.Instance.TrackPromo.applyPromo = true;
                                GoBinPromoManager.Instance.TrackPromo.status = "INPROCESS";
                                GoBinPromoManager.Instance.TrackPromo.exitPromo = false;
                                GoBinPromoManager.Instance.updateTrackPromo();

                                // Sent on the main thread so that subscribers can update the UI.
                                MessagingCenterWrapper.SendOnMainThread(this, "Promotion_Code_Applied");
                                // The card-restricted flag on GoBinPromoManager selects the longer
                                // informational toast instead of the plain success toast.
                                if (GoBinPromoManager.Instance.IsCardRestrictedPromo)
                                {
                                    ToastManager.Instance.ShowToast(new Toast
                                    {
                                        Type = Plugin.Toasts.ToastNotificationType.Info,
                                        Title = "Success",
                                        Description = "Promo code applied successfully. Applied promo is restricted to specific cards. You are requested to use promo specific bank credit/debit card as mentioned in promotional terms to avail discount.",
                                        Duration = 6
                                    });
                                }
                                else
                                {
                                    ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Success, Title = "Success", Description = $"Promocode {AppResources.AppliedText}" });
                                }
                                CheckPromoCode();
                            }
                        }
                        else
                        {
                            // Notifies subscribers and shows an error toast; the price summary
                            // keeps whatever code was written to it earlier.
                            MessagingCenterWrapper.SendOnMainThread(this, "Promotion_Code_Incorrect");
                            ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Error, Title = "Error", Description = $"Promocode {AppResources.IsInvalidText}" });
                        }
                    }
                }
                else
                {
                    // When a promo is already applied, running this command again removes it.
                    await RemovePromo(country, isdiscount: false);
                }

                // Runs after both the apply path and the remove path, so promo state,
                // IsPromoAllowed and IsBusy are refreshed from the final balance due.
                CheckPromoCode();
                IsPromoAllowed = BookingManager.Instance?.PriceSummary.BalanceDue <= 0 ? false : true;
                IsBusy = false;
            }
        }
    }
}
