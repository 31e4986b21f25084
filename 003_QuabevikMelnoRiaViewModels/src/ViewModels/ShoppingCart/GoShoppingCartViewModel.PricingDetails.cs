/*
 * Builds the price breakdown lines shown for a booking's check-in journeys. getPricingDetails runs
 * per-journey setup, then, if check-in journeys exist, collects each passenger fare's service
 * charges once per passenger of that fare's type and groups them by code. The null-coded group
 * becomes the base fare line, and coded groups go under a collapsible taxes-and-fees parent.
 * Change fees, extras from buildExtrasItem, infant cost and a negative discount line are added,
 * then the list is assigned to PricingDetails. A loading dialog is opened at the start if none is
 * showing, and any showing dialog is closed before each return.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.ViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;
using ChargeType = MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations.ChargeType;
using ServiceCharge = MelnoRia.Services.DllCode.MobileServices.Models.ServiceCharge;

namespace Quabevik.MelnoRia.ViewModels.ViewModels.ShoppingCart
{
    public partial class GoShoppingCartViewModel : BindableBase
    {
        #region Async Methods
        /// <summary>
        /// Returns false only when the booking has no check-in journeys, and in that case builds
        /// nothing; otherwise returns true after PricingDetails is replaced.
        /// </summary>
        public async Task<bool> getPricingDetails()
        {
            if (!UserDialogsManager.Instance.IsShowing)
            {
                UserDialogsManager.Instance.ShowLoadingDialog("Loading");
            }

            // Per-journey setup runs for each index of BookingJourneys before check-in journeys
            // are read, even when the method later returns false.
            for (int i = 0; i < BookingJourneys.Count; i++)
            {
                setUpJourneyPricingDetails(i);
            }

            // Replaces the list with a new list holding the same items; a null list stays null.
            MulticityjourneysList = MulticityjourneysList?.ToList();

            // With no check-in journeys the method returns before anything is built, and a loading
            // dialog still showing is closed first.
            var checkInJourneys = BookingManager.Instance?.BookingDetail?.CheckInJourneys;
            if (checkInJourneys == null)
            {
                if (UserDialogsManager.Instance.IsShowing)
                {
                    UserDialogsManager.Instance.HideLoadingDialog();
                }
                return false;
            }

            ObservableCollection<PricingDetailItemViewModel> pricingDetails = new ObservableCollection<PricingDetailItemViewModel>();
            // Passengers grouped by TypeCode; each group's size later sets how often a passenger
            // fare's charges are counted.
            var passgenersList = BookingManager.Instance?.Passengers?.GroupBy(p => p.Value.TypeCode).ToList();
            // Make sure service charges are searched once
            List<ServiceCharge> serviceCharges = new List<ServiceCharge>();
            string paymentFeeToReplace = _goResources.GetString("PaymentProcessingFee");
            // Change fee standalone fee item
            bool feeAddedInGrouped = false;
            // True when any service charge anywhere in the check-in journeys has code "CFEE";
            // every level of the nesting is null-checked.
            bool hasCfeeCharge = checkInJourneys.Any(u => u?.Journey?.Segments?.Items != null && u.Journey.Segments.Items.Any(v => v?.Fares?.Items != null && v.Fares.Items.Any(w => w?.PassengerFares != null && w.PassengerFares.Any(x => x?.ServiceCharges != null && x.ServiceCharges.Any(y => y?.Code == "CFEE")))));
            foreach (var journey in checkInJourneys.Where(cij => cij?.Journey?.Segments?.Items != null))
            {
                foreach (var segment in journey.Journey.Segments.Items.Where(s => s.Fares?.Items != null))
                {
                    foreach (var fare in segment.Fares.Items.Where(f => f.PassengerFares != null))
                    {
                        foreach (var passengerFare in fare.PassengerFares.Where(pf => pf.ServiceCharges != null))
                        {
                            var taxes = passengerFare.ServiceCharges.Where(o => o.Type == ChargeType.Tax);
                            if (taxes != null)
                            {
                                foreach (var tax in taxes)
                                {
                                    tax.Amount = tax.Amount;
                                    // With a CFEE present, a null-coded tax is rewritten in place
                                    // as ForeignAmount minus AccumulatedConvenienceFee, for
                                    // example 120 - 20 = 100. This only happens while no
                                    // null-coded charge has been collected yet, so in practice it
                                    // applies to the earliest passenger fares.
                                    if (hasCfeeCharge && tax.Code == null)
                                    {
                                        if (!serviceCharges.Any(u => u.Code == null))
                                        {
                                            tax.Amount = tax.ForeignAmount - AccumulatedConvenienceFee;
                                        }
                                    }
                                }
                            }

                            // add charges multiple times depending on number of passengers of the given type
                            int quantity = passgenersList?.FirstOrDefault(p => p.Key == passengerFare.PassengerType)?.Count() ?? 1;
                            // Quantity is the number of passengers whose TypeCode matches the
                            // fare's PassengerType, or 1 when there is no match or no passenger
                            // list. For 3 adults, the same charge objects are added three times,
                            // so the sums triple.
                            for (int i = 0; i < quantity; i++)
                            {
                                serviceCharges.AddRange(passengerFare.ServiceCharges);
                            }
                        }
                    }
                }
            }
            // Group, order and add service charges by code or type
            var chargeGroups = serviceCharges.Where(sc => sc.Type != ChargeType.HSTaxpercent && sc.Type != ChargeType.Ancillaryprice && sc.Type != ChargeType.Discountprice && sc.Type != ChargeType.Donation).OrderBy(sc => sc.Type).GroupBy(sc => sc.Code);
            // Populate Taxes and Fees item for view
            var feeTags = ResourcesManager.Instance.FeeTags;
            // Parent line for all coded charges; it is appended last, and only when PriceShow is
            // false.
            PricingDetailItemViewModel taxesAndFeesItem = new PricingDetailItemViewModel() { Description = _goResources.GetString("TaxesAndFees"), IsCollapsable = true };
            // adds change fees when grouped charges are iterated
            #region ForeachGroupedCharges
            foreach (var groupedCharges in chargeGroups)
            {
                // Grab description from grouped charges
                string description;
                // A null code marks the base fare. A group containing an Amendpricechange charge
                // is labelled as a surcharge. Otherwise the fee tag description for the code is
                // used, falling back to the raw code.
                if (groupedCharges.Key == null)
                {
                    description = _goResources.GetString("BaseFare");
                }
                else if (groupedCharges?.Any(x => x.Type == ChargeType.Amendpricechange) == true)
                {
                    description = _goResources.GetString("Surcharge");
                }
                else
                {
                    description = feeTags.FirstOrDefault(fee => fee.FeeCode.Equals(groupedCharges.Key))?.Description ?? groupedCharges.Key;
                }
                // The line shows the sum of amounts, as adjusted above, so for two adults each
                // paying 50.00 the base fare line reads 100.00.
                var pricingDetailItemViewModel = new PricingDetailItemViewModel() { AmountDecimal = groupedCharges.Sum(group => group.Amount), Description = description };
                if (groupedCharges.Key == null)
                {
                    getAccumulatedDiscount(serviceCharges);
                }
                HidePrice();
                // Coded groups never reach the top-level list directly; the null-coded base fare
                // group does, but only when PriceShow is false.
                if (!string.IsNullOrEmpty(groupedCharges.Key))
                {
                    // Update change fee and raise property changed
                    if (!feeAddedInGrouped)
                    {
                        try
                        {
                            // Change fees are the sum of every passenger's Charges and become one
                            // top-level line, placed before whichever coded group comes first. On
                            // an exception the error is reported and no line is added, and the
                            // flag is still set, so there is no retry.
                            var nsk_serviceCharges = BookingManager.Instance.Passengers.SelectMany(p => p.Value.Charges);
                            var charges = nsk_serviceCharges?.ToList();
                            if (charges != null && charges.Any())
                            {
                                pricingDetails.Add(new PricingDetailItemViewModel() { AmountDecimal = charges.Sum(x => x.Amount), Description = "Change Fees" });
                            }
                        }
                        catch (Exception e)
                        {
                            GoAppCenter.Instance.SendException(e);
                        }
                        // make sure it won't get added more than once and keep track
                        feeAddedInGrouped = true;
                    }

                    // The first payment-fee group seen is kept as ConvenienceFeeDetails. In the
                    // ManageBooking flow without ShouldIncludeConvenienceFee, the group is
                    // dropped. Otherwise displayPaymentFee receives the children collection
                    // instead of this group's own item being added.
                    if (groupedCharges.Key == paymentFeeToReplace)
                    {
                        if (ConvenienceFeeDetails == null)
                        {
                            ConvenienceFeeDetails = pricingDetailItemViewModel;
                        }
                        if (!ShouldIncludeConvenienceFee && BookingManager.Instance.Flow == BookingManager.Flows.ManageBooking)
                        {
                            continue;
                        }
                        // ConfigureAwait(false) lets the rest of the method, including the
                        // PricingDetails assignment, resume off the calling thread.
                        await displayPaymentFee(taxesAndFeesItem.Children).ConfigureAwait(false);
                    }
                    else
                    {
                        taxesAndFeesItem.Children.Add(pricingDetailItemViewModel);
                    }
                }
                else if (!PriceShow)
                {
                    pricingDetails.Add(pricingDetailItemViewModel);
                }
            }
            #endregion
            // Build a datastructured PricingDetailItemViewModel (from extras and their deeply nested taxes and fees)
            var extrasItem = await buildExtrasItem(pricingDetails);
            if (extrasItem?.Children != null && extrasItem.Children.Any())
            {
                pricingDetails.Add(extrasItem);
            }

            // Infant Cost
            if (BookingManager.Instance.Booking.InfantCount > 0)
            {
                // Sum of Infant.Total plus the sum of Infant.Taxes, over passengers carrying an
                // infant, for example 30 + 5 = 35. If either sum is null because the chain is
                // missing, the whole expression falls back to 0.
                decimal infantCharge = BookingManager.Instance?.PriceBreakdown?.Passengers?.Where(x => x.Value.Infant != null).Sum(y => y.Value.Infant.Total) + BookingManager.Instance?.PriceBreakdown?.Passengers?.Where(x => x.Value.Infant != null && x.Value.Infant.Taxes.HasValue).Sum(y => y.Value.Infant.Taxes) ?? default(decimal);
                pricingDetails.Add(new PricingDetailItemViewModel() { Description = _goResources.GetString("InfantFeeText"), AmountDecimal = infantCharge });
            }

            decimal accumulatedDiscount = getAccumulatedDiscount(serviceCharges);
            if (accumulatedDiscount > 0)
            {
                // The discount is shown as a negative amount, so an accumulated 15.00 becomes a
                // -15.00 line.
                pricingDetails.Add(new PricingDetailItemViewModel() { AmountDecimal = (-1) * accumulatedDiscount, Description = _goResources.GetString("Discounts") });
            }

            // Add Payment full display item to list
            if (!PriceShow)
            {
                pricingDetails.Add(taxesAndFeesItem);
            }
            // Update the pricing details prop to then update binding backing things
            this.PricingDetails = pricingDetails;
            // A new handler is attached to each new collection. The total is recomputed only on
            // later changes to the collection, not by this assignment itself.
            this.PricingDetails.CollectionChanged += (sender, args) => updatePricingDetailsTotalPrice();
            if (UserDialogsManager.Instance.IsShowing)
            {
                UserDialogsManager.Instance.HideLoadingDialog();
            }
            return true;
        }
        #endregion
    }
}
