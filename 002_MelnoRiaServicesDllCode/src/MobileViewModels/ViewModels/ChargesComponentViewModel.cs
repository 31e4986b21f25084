/*
 * Fills the charges section of a booking view from a Journey. It binds a new JourneyViewModel to
 * the view's summary component, then totals each fee and tax charge code across passenger groups,
 * weighted by passenger count. It adds one labelled row per code under a "Service Charges" header.
 * Next it adds an infant charge row when an INFANT group exists, and writes the summed fare of all
 * other groups to the airfare labels, using the first group's currency throughout.
 * DisplayFareRules opens the fare rules page modally, first fetching the rules through the view's
 * ReviewAndConfirmViewModel when they are not loaded yet. View must be set before either method is
 * called.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class ChargesComponentViewModel : IChargesComponentViewModel
    {
        #region Properties

        public virtual IChargesComponent View { get; set; }

        #endregion

        #region Methods

        public virtual void BuildView(object journeyObject, object journeyWithSeatAssignmentKeysObject)
        {
            var journey = (Journey)journeyObject;
            _ = (Journey)journeyWithSeatAssignmentKeysObject;

            // NewInstance gives each call its own JourneyViewModel. It takes its journeys from
            // View, not from the method arguments.
            var vm = (JourneyViewModel)DependencyService.Get<IJourneyViewModel>(DependencyFetchTarget.NewInstance);
            vm.Journey = (Journey)View.Journey;
            vm.JourneyWithSeatAssignmentKeys = (Journey)View.JourneyWithSeatAssignmentKeys;
            View.JourneySummaryComponent.BindingContext = vm;

            var feeTags = ResourcesManager.Instance.FeeTags;
            var paxGroups = journey.PaxGroups;

            // With no passenger groups, nothing is added and the airfare labels keep their
            // previous text.
            if (paxGroups.Count > 0)
            {
                // Every amount below is labelled with this first group's currency.
                var currency = paxGroups[0].Currency;
                var feesAndTaxes = new Dictionary<string, decimal>();

                //Calculate pax ancillary fees
                foreach (var paxGroup in paxGroups)
                {
                    // The null-conditional chain yields null for a missing group or list, and null
                    // > 0 is false, so such groups add nothing.
                    if (paxGroup?.FeesTaxesItemized?.Fees?.Count > 0)
                    {
                        UpdateFees(paxGroup.FeesTaxesItemized.Fees, feesAndTaxes, paxGroup.PaxTypeCount);
                    }

                    if (paxGroup?.FeesTaxesItemized?.Taxes?.Count > 0)
                    {
                        UpdateFees(paxGroup.FeesTaxesItemized.Taxes, feesAndTaxes, paxGroup.PaxTypeCount);
                    }
                }

                // Populate ancillary fees and taxes
                if (feesAndTaxes.Count > 0)
                {
                    var serviceChargeHeader = new StackLayout { Padding = new Thickness(0, 10, 0, 0) };
                    serviceChargeHeader.Children.Add(new Label
                    {
                        Text = "Service Charges", Style = (Style)Application.Current.Resources["GroupHeader"]
                    });

                    View.ServiceChargesLayout.Children.Add(serviceChargeHeader);
                }

                foreach (var item in feesAndTaxes)
                {
                    // FirstOrDefault gives null for a charge code with no fee tag; the charge code
                    // is then shown as the name.
                    var feeTag = feeTags.FirstOrDefault(f => f.FeeCode == item.Key);

                    var charge = new StackLayout { Orientation = StackOrientation.Horizontal, Padding = new Thickness(5, 5, 5, 5), BackgroundColor = Color.White};

                    charge.Children.Add(new Label { Text = feeTag?.Name ?? item.Key, HorizontalOptions = LayoutOptions.StartAndExpand, VerticalTextAlignment = TextAlignment.Center });

                    // Formatted with two decimals in the current culture, so 12.5 with currency
                    // EUR becomes "12.50 EUR".
                    string fare = item.Value.ToString("0.00") + " " + currency;

                    charge.Children.Add(new Label {
                        Text = feeTag?.FeeType == FeeType.PromotionDiscount ? "(" + fare + ")" : fare
                        , HorizontalOptions = LayoutOptions.End,
                        VerticalTextAlignment = TextAlignment.Center
                    });

                    View.ServiceChargesLayout.Children.Add(charge);
                }

                //Display infant fares
                if (paxGroups.Exists(p => p.PaxGroupTypeCode == "INFANT"))
                {
                    // Only the first INFANT group is shown, its fare multiplied by its passenger
                    // count; for example, 25 x 2 gives 50.
                    var group = paxGroups.FirstOrDefault(f => f.PaxGroupTypeCode == "INFANT"); 
                    var charge = new StackLayout { Orientation = StackOrientation.Horizontal, Padding=new Thickness(5,5,5,5), BackgroundColor = Color.White };
                    charge.Children.Add(new Label {
                        Text = "Infant Charges", HorizontalOptions = LayoutOptions.StartAndExpand, VerticalTextAlignment = TextAlignment.Center
                    });

                    charge.Children.Add(new Label
                    {
                        Text = (group.FareTotal * group.PaxTypeCount).ToString() + " " + currency, HorizontalOptions = LayoutOptions.End, VerticalTextAlignment = TextAlignment.Center
    });

                    View.ServiceChargesLayout.Children.Add(charge);
                }

                //Display fare for base pax)
                decimal totalAirfare = 0;
                // Infant groups have their own row above and are kept out of this total. For
                // example, adults at 100 x 2 plus children at 80 x 1 gives "280.00".
                foreach (var group in paxGroups)
                {
                    if (group.PaxGroupTypeCode != "INFANT")
                        totalAirfare = totalAirfare + (group.FareTotal * group.PaxTypeCount);
                }
                View.AirfareChargeLabel.Text = totalAirfare.ToString("0.00");
                View.AirfareCurrencyLabel.Text = currency;
            }
        }

        public virtual async Task DisplayFareRules()
        {
            // Goes to the else branch when the binding context is not a ReviewAndConfirmViewModel
            // or the rules are already loaded, opening the page at once.
            var reviewAndConfirmVm = View.BindingContext as ReviewAndConfirmViewModel;

            if (reviewAndConfirmVm != null && !reviewAndConfirmVm.IsFareRulesPopulated)
            {
               // The continuation can run off the UI thread, so the page push is marshalled with
               // BeginInvokeOnMainThread. If the fetch reports failure, no page is opened.
               await  reviewAndConfirmVm.FetchFareRules().ContinueWith((action) =>
                {
                   if (action.Result.DidSucceed)
                   {
                       Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                           {
                               var page = DependencyService.Get<IFareRulesPage>(DependencyFetchTarget.NewInstance);
                               page.Init((Journey)View.Journey);
                               View.Navigation.PushModalAsync(new BaseNavigationPage((Page)page, true, true));
                           });
                   }
                });
            }
            else
            {
                var page = DependencyService.Get<IFareRulesPage>(DependencyFetchTarget.NewInstance);
                page.Init((Journey)View.Journey);
                await View.Navigation.PushModalAsync(new BaseNavigationPage((Page)page, true, true));
            }
        }

        /// <summary>
        /// Adds amount times passenger count under each charge code, so one code from several
        /// groups accumulates. For example, a 10.00 fee for 2 adults and again for 1 child totals
        /// 30.00.
        /// </summary>
        public virtual void UpdateFees<T>(List<T> fees, Dictionary<string, decimal> feesAndTaxes, int paxTypeCount) where T : Fee
        {
            foreach (var fee in fees)
            {
                if (feesAndTaxes.ContainsKey(fee.ChargeCode))
                {
                    // Reads the running total already stored for this code, the same value as
                    // feesAndTaxes[fee.ChargeCode].
                    var discountCount = feesAndTaxes.FirstOrDefault(k => k.Key == fee.ChargeCode).Value;
                    feesAndTaxes[fee.ChargeCode] = discountCount + fee.Amount * (decimal)paxTypeCount;
                }
                else
                {
                    feesAndTaxes.Add(fee.ChargeCode, fee.Amount * (decimal)paxTypeCount);
                }
            }

        }

        #endregion
    }
}
