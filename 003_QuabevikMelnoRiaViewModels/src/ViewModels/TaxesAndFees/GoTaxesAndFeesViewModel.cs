/*
 * Builds the bindable list of taxes, fees and discounts for the booking's check-in journeys, as
 * one bold header row followed by one row per service charge. The constructor looks up the
 * resource text that marks the convenience fee and then builds the list straight away, so the rows
 * are fixed at construction. Convenience-fee rows are kept only when ShouldIncludeConvenienceFee
 * is true. Because that property is evaluated during base construction, any override must not rely
 * on fields a subclass sets in its own constructor.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Views.Pages;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Prism.Mvvm;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels.TaxesAndFees
{
    public class GoTaxesAndFeesViewModel : BindableBase
    {
        private readonly IResources _goResources;
        private ObservableCollection<TaxFeeItemViewModel> _taxesAndFees;
        private string _convenienceFeeCode;

        public ObservableCollection<TaxFeeItemViewModel> TaxesAndFees
        {
            get { return _taxesAndFees; }
            set { SetProperty(ref _taxesAndFees, value); }
        }

        /// <summary>
        /// By default the convenience fee is shown only while the current page is the payment page.
        /// </summary>
        public virtual bool ShouldIncludeConvenienceFee => isOnPaymentPage();

        public GoTaxesAndFeesViewModel()
        {
            _goResources = DependencyService.Get<IResources>();
            _convenienceFeeCode = _goResources.GetString("PaymentProcessingFee");
            buildTaxesAndFeesList();
        }

        void buildTaxesAndFeesList()
        {
            // The fee tags are read once, before the loops, and are used later to look up row
            // descriptions.
            var feeTags = ResourcesManager.Instance.FeeTags;
            var checkInJourneys = BookingManager.Instance?.BookingDetail?.CheckInJourneys;

            // With no check-in journeys, TaxesAndFees is never assigned and stays null rather than
            // becoming an empty list.
            if (checkInJourneys == null)
                return;

            // The first row holds the localized column titles, styled bold and small, so that it
            // acts as the table header.
            var fees = new ObservableCollection<TaxFeeItemViewModel>()
            {
                new TaxFeeItemViewModel()
                {
                    Date = _goResources.GetString("Date"),
                    Airport = _goResources.GetString("Airport"),
                    Flight = _goResources.GetString("Flight"),
                    Code = _goResources.GetString("CodeText"),
                    PaxType = _goResources.GetString("TaxesAndFeesPaxType"),
                    Description = _goResources.GetString("Description"),
                    Amount = _goResources.GetString("Amount"),
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 9.5
                }
            };

            foreach (var checkInJourney in checkInJourneys)
            {
                // Each nested filter drops entries whose child collection is null, and the
                // innermost one drops charges that have no code.
                foreach (var segment in checkInJourney.Journey.Segments.Items.Where(s => s.Fares?.Items != null))
                {
                    foreach (var fare in segment.Fares.Items.Where(f => f.PassengerFares != null))
                    {
                        foreach (var item in fare.PassengerFares.Where(pf => pf.ServiceCharges != null))
                        {
                            foreach (var serviceCharge in item.ServiceCharges.Where(sc => !string.IsNullOrEmpty(sc.Code)))
                            {
                                // Discounts and discount offers are shown with a leading minus sign
                                // before the amount.
                                var isTax = serviceCharge.Type == ChargeType.Discount
                                            || serviceCharge.Type == ChargeType.DiscountOffer
                                            || serviceCharge.Type == ChargeType.DiscountOffer;

                                var itemAmount = string.Empty;
                                // The count falls back to 1 only when Passengers is null; an empty
                                // list gives 0.
                                var paxCount = BookingManager.Instance.Passengers?.Count ?? 1;
                                // The convenience fee amount is multiplied by the passenger count,
                                // so an amount of 5 with 3 passengers shows 15. All other charges
                                // show their amount as stored.
                                if (serviceCharge.Code == _convenienceFeeCode)
                                {
                                    // When the fee is excluded, no row is added for this charge.
                                    if (!ShouldIncludeConvenienceFee) continue;

                                    itemAmount = $"{serviceCharge.CurrencyCode} {(isTax ? "-" : string.Empty)}{serviceCharge.Amount * paxCount}";
                                }
                                else
                                    itemAmount = $"{serviceCharge.CurrencyCode} {(isTax ? "-" : string.Empty)}{serviceCharge.Amount}";


                                // Flight is the carrier and number joined by a dash, such as
                                // XY-123. Date is null when the departure time is missing.
                                // Description is the Discount text for discounts, the Surcharge
                                // text for Dcip charges, and otherwise the matching fee tag's
                                // description, or null when no tag matches.
                                fees.Add(new TaxFeeItemViewModel()
                                {
                                    Date = segment.Designator.Departure?.ToString("yyyy-MM-dd"),
                                    Airport = segment.DepartureStation,
                                    Flight = segment.FlightDesignator.CarrierCode + "-" + segment.FlightDesignator.FlightNumber,
                                    Code = serviceCharge.Code,
                                    PaxType = item.PassengerType,
                                    Description = !isTax ? serviceCharge?.Type == ChargeType.Dcip ? _goResources.GetString("Surcharge") : feeTags?.FirstOrDefault(f => f.FeeCode.Equals(serviceCharge.Code))?.Description : _goResources.GetString("Discount"),
                                    Amount = itemAmount
                                });
                            }
                        }
                    }
                }
            }

            // Assigning the list once, after it is complete, raises a single change notification
            // instead of one per row.
            TaxesAndFees = fees;
        }

        bool isOnPaymentPage()
        {
            try
            {
                // Any failed cast or null in the page chain throws an exception, which is handled
                // below.
                return ((BaseNavigationPage)((MasterDetailPage)Application.Current.MainPage).Detail).CurrentPage is PaymentPage;
            }
            catch (System.Exception exception)
            {
                // This runs once for each convenience-fee charge that is checked, so a failing
                // lookup can report and show a toast several times. Returning false hides the fee.
                GoAppCenter.Instance.SendException(exception);
                ToastManager.Instance.ShowToast(new Toast()
                {
                    Description = "Sorry couldn't process your request Please try again",
                    Type = Plugin.Toasts.ToastNotificationType.Info
                });
                return false;
            }
        }
    }
}
