/*
 * Builds the collapsible "GoXtras" section of the shopping-cart price breakdown, with child rows
 * for each kind of extra found on the booking. The method reads shared state from several
 * singletons: the booking price breakdown, the passengers' fees, the check-in journeys, the
 * purchased ancillary meals and the insurance add-ons. It also reads the view model's own flags
 * and outbound seat amount. Charge lists become "count x label" rows whose amount is the sum of
 * the matched charges, and rows appear in the order the code adds them. Unaccompanied-minor
 * charges do not go into GoXtras; a summed row for them is appended to the collection the caller
 * passes in.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Quabevik.MelnoRia.ViewModels.Managers;
using Prism.Mvvm;
using Prism.Navigation;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using BookingManager = MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager;
using ToastManager = MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.ToastManager;
using Quabevik.MelnoRia.Services.Helpers;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services;
using Toast = MelnoRia.Services.DllCode.MobileServices.Models.Toast;
using ServiceCharge = MelnoRia.Services.DllCode.MobileServices.Models.ServiceCharge;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Plugin.Toasts;
using Rg.Plugins.Popup.Contracts;

namespace Quabevik.MelnoRia.ViewModels.ViewModels.ShoppingCart
{
    public partial class GoShoppingCartViewModel : BindableBase
    {
        /// <summary>
        /// Returns the GoXtras parent item. When pricingDetailItemViewModels is null,
        /// unaccompanied-minor charges are left out entirely; otherwise a row for them is added to
        /// that collection as a side effect.
        /// </summary>
        private async Task<PricingDetailItemViewModel> PrepareGoStarterDetail(ObservableCollection<PricingDetailItemViewModel> pricingDetailItemViewModels = null)
        {
            // Only Children is filled on this parent, its own amount is never set, and it is
            // returned even when no child row was added.
            PricingDetailItemViewModel goXtrasVm = new PricingDetailItemViewModel { Description = "GoXtras", IsCollapsable = true };

            try
            {
                var seatCharges = decimal.Zero;

                // Only the outbound seat amount is used, and a null amount counts as zero.
                seatCharges += _seatAmountOutbound ?? decimal.Zero;

                // With PriceShow set, the seat row appears even at zero (0 still gives a seats row
                // of 0). Without it, only a positive amount such as 450 produces a row, and a
                // negative amount never does.
                if (PriceShow)
                {
                    if (seatCharges >= decimal.Zero)
                    {
                        goXtrasVm.Children.Add(new PricingDetailItemViewModel
                        {
                            AmountDecimal = seatCharges,
                            Description = _goResources.GetString("SeatsTxt"),

                        });
                    }
                }
                else
                {
                    if (seatCharges > decimal.Zero)
                    {
                        goXtrasVm.Children.Add(new PricingDetailItemViewModel
                        {
                            AmountDecimal = seatCharges,
                            Description = _goResources.GetString("SeatsTxt"),

                        });
                    }
                }

                // Each of these flags adds a fixed, zero-priced row, independent of any charge
                // data.
                if (PriceShow == true)
                {
                    goXtrasVm.Children.Add(new PricingDetailItemViewModel
                    {
                        AmountDecimal = decimal.Zero,
                        Description = "Corporate Special Fare"
                    });
                }
                if (PriceShowJain == true)
                {
                    goXtrasVm.Children.Add(new PricingDetailItemViewModel
                    {
                        AmountDecimal = decimal.Zero,
                        Description = "Corp Jain Sandwich"
                    });
                }
                if (PriceShowNonveg == true)
                {
                    goXtrasVm.Children.Add(new PricingDetailItemViewModel
                    {
                        AmountDecimal = decimal.Zero,
                        Description = "Corp Sandwich Non-veg"
                    });
                }
                if (PriceShowVeg == true)
                {
                    goXtrasVm.Children.Add(new PricingDetailItemViewModel
                    {
                        AmountDecimal = decimal.Zero,
                        Description = "Corp Veg Sandwich"
                    });
                }

                // Charges of type Service are dropped. The result is null when any link in the
                // chain is null, and that null decides which branch below runs.
                var specialservicesCharges = BookingManager.Instance.PriceBreakdown?.PassengerTotals?.SpecialServices?.Charges?.Where(sc => sc.Type != ChargeType.Service)?.ToList();
                // Fees of every passenger are flattened into one lazy sequence, which is
                // enumerated once by Any and again by Where.
                var fees = BookingManager.Instance.Passengers.SelectMany(x => x.Value.Fees);

                int? cabinUpgradeMeals = 0, paidMeals = 0;
                // The cabin upgrade row's count is the number of matching fee entries, and its
                // amount is the sum of every service charge on them. For example, two fees
                // carrying 800 each give "2 x" the upgrade label at 1600.
                if (fees.Any(x => x.Code == GoAncillaryManager.CabinUpgradeCode))
                {
                    var cabinUpgradeFees = fees.Where(x => x.Code == GoAncillaryManager.CabinUpgradeCode).ToList();
                    goXtrasVm.Children.Add(new PricingDetailItemViewModel
                    {
                        AmountDecimal = cabinUpgradeFees.Sum(x => x.ServiceCharges.Sum(y => y.Amount)),
                        Description =
                            $"{cabinUpgradeFees.Count} x {_goResources.GetString("CabinUpgradeText")}"
                    });

                    // Counts meals bought through the cabin upgrade. This is null if the ancillary
                    // manager or its segments are null, and such a null is treated as zero below.
                    cabinUpgradeMeals = GoAncillaryManager.Instance?.PurchasedMealsSegments?.SelectMany(pms=>pms.PassengerMeals)?.SelectMany(pm=>pm.PurchasedMeals)?.Where(m=>m.SsrBoughtFrom==SsrBoughtFrom.CabinUpgrade)?.Count();

                    // Counts every passenger SSR on all check-in journeys. It is computed only
                    // when a cabin upgrade fee exists and only feeds the branch condition below.
                    paidMeals = BookingManager.Instance?.BookingDetail?.CheckInJourneys?.SelectMany(cin => cin.PassengerSsrs)?
                        .Count();
                }

                // Read whatever the branch, because both the meals row and the else branch use it.
                var passengerSsrs = BookingManager.Instance.BookingDetail?.CheckInJourneys?.SelectMany(cin => cin.PassengerSsrs)?
                    .ToList();
                // The detailed rows need either special-service charges or a positive meal count.
                // With neither, only check-in SSRs can still produce a zero-priced meals row.
                if (specialservicesCharges != null || (cabinUpgradeMeals ?? 0) > 0 || (paidMeals ?? 0) > 0)
                {
                    var priorityBaggageList = specialservicesCharges?.Where(ssc => ssc.Code == GoAncillaryManager.PriorityBaggageCode)
                        ?.ToList();
                    // A null list is replaced by an empty one so that Any, Count and the Except
                    // chain below do not fail.
                    if (priorityBaggageList == null)
                        priorityBaggageList = new List<ServiceCharge>();
                    // The count and the amount both come only from the priority baggage charges.
                    // Check-in meal SSRs are counted in the meals row below.
                    if (priorityBaggageList.Any())
                        goXtrasVm.Children.Add(new PricingDetailItemViewModel
                        {
                            AmountDecimal = priorityBaggageList.Sum(bc => bc.Amount),
                            Description = $"{priorityBaggageList.Count} x {_goResources.GetString("GoPriorityBoarding")}"
                        });
                    var mealCodeList = specialservicesCharges?.Where(ssc => MealsFeeList.Contains(ssc.Code))?.ToList();
                    if (mealCodeList == null)
                        mealCodeList = new List<ServiceCharge>();
                    // The meals count combines three sources, but the amount sums only the
                    // fee-coded meal charges. Two meal charges of 300, plus one check-in SSR and
                    // one cabin-upgrade meal, give "4 x" meals at 600.
                    if (mealCodeList.Any() || (passengerSsrs != null && passengerSsrs.Any()) || (cabinUpgradeMeals ?? 0) > 0)
                        goXtrasVm.Children.Add(new PricingDetailItemViewModel
                        {
                            AmountDecimal = mealCodeList.Sum(bc => bc.Amount),
                            Description =
                                $"{mealCodeList.Count + (passengerSsrs?.Count ?? 0) + (cabinUpgradeMeals ?? 0)} x {_goResources.GetString("PricingDetailMeals")}"
                        });
                    // All rows below require the charge list itself. When only meal counts opened
                    // the branch, just the priority baggage and meals rows can appear. Inside this
                    // block the bag, weapon and protection lists are non-null, because the source
                    // list is.
                    if (specialservicesCharges != null)
                    {
                        var bagList =specialservicesCharges?.Where(ssc => GoAncillaryManager.BagSsrList.Contains(ssc.Code))?.ToList();
                        if (bagList.Any())
                        {
                            goXtrasVm.Children.Add(new PricingDetailItemViewModel
                            {
                                AmountDecimal = bagList.Sum(bc => bc.Amount),
                                Description = $"{bagList.Count} x {_goResources.GetString("PricingDetailBags")}"
                            });
                        }

                        var weaponList = specialservicesCharges
                            ?.Where(ssc => GoAncillaryManager.WeaponsSsrList.Contains(ssc.Code))?.ToList();
                        if (weaponList.Any())
                        {
                            goXtrasVm.Children.Add(new PricingDetailItemViewModel
                            {
                                AmountDecimal = weaponList.Sum(bc => bc.Amount),
                                Description = $"{weaponList.Count} x {_goResources.GetString("PricingDetailWeapons")}"
                            });
                        }

                        var protectionList = specialservicesCharges
                            ?.Where(ssc => GoAncillaryManager.CancelProtectionCode == ssc.Code)?.ToList();
                        if (protectionList.Any())
                        {
                            goXtrasVm.Children.Add(new PricingDetailItemViewModel
                            {
                                AmountDecimal = protectionList.Sum(bc => bc.Amount),
                                Description = $"{protectionList.Count} x Cancellation Protect"
                            });
                        }
                        // Starts as an empty list so that, if the filter throws, the Except chain
                        // still receives a non-null list and excludes nothing for lounges.
                        var specialCharges = new List<ServiceCharge>();

                        try
                        {
                            // If PaidLoungeSettings is missing, the test is false for every
                            // charge. A failure inside the query is logged, the lounge row is
                            // skipped, and the remaining rows are still built.
                            specialCharges = specialservicesCharges
                                 ?.Where(ssc => GoResourceManager.GoInstance?.PaidLoungeSettings?.FeeCodeList.Contains(ssc.Code) ?? false)
                                 ?.ToList();

                            if (specialCharges.Any())
                            {
                                goXtrasVm.Children.Add(new PricingDetailItemViewModel
                                {
                                    AmountDecimal = specialCharges.Sum(bc => bc.Amount),
                                    Description = $"{specialCharges.Count} x {GoResourceManager.GoInstance?.PaidLoungeSettings?.Name ?? "Lounge"}"
                                });
                            }
                        } catch (Exception ex)
                        {
                            GoAppCenter.Instance.SendException(ex);
                        }


                        var specialPriorityCharges = new List<ServiceCharge>();


                        try
                        {
                            // Follows the same guarded pattern as the lounge row, matching the
                            // single priority-boarding SSR code.
                            specialPriorityCharges = specialservicesCharges
                                 ?.Where(ssc => GoAncillaryManager.PBSSRCode == ssc.Code)
                                 ?.ToList();

                            if (specialPriorityCharges.Any())
                            {
                                goXtrasVm.Children.Add(new PricingDetailItemViewModel
                                {
                                    AmountDecimal = specialPriorityCharges.Sum(bc => bc.Amount),
                                    Description = $"{specialPriorityCharges.Count} x Priority Boarding"
                                });
                            }
                        }
                        catch (Exception ex)
                        {
                            GoAppCenter.Instance.SendException(ex);
                        }

                        // Collects the leftover charges that no row above claimed. Except returns
                        // distinct elements by the charge type's equality, so leftovers that
                        // compare equal appear only once.
                        var unMinorCharges = specialservicesCharges.Except(bagList).Except(priorityBaggageList).Except(weaponList).Except(mealCodeList)
                    .Except(protectionList).Except(specialCharges).Except(specialPriorityCharges);

                        var unMinorPricingDetails = new List<PricingDetailItemViewModel>();
                        foreach (var sc in unMinorCharges)
                        {
                            if (sc.Type != ChargeType.Service)
                            {
                                // UMNR charges are held back for the caller's collection and
                                // dropped when none was supplied. Every other leftover becomes its
                                // own GoXtras row, labelled with its raw code.
                                if (sc.Code.Equals("UMNR"))
                                {
                                    if (pricingDetailItemViewModels != null)
                                    {
                                        var pricingItem =
                                           new PricingDetailItemViewModel
                                           {
                                                AmountDecimal = sc.Amount,
                                                Description = sc.Code
                                            };
                                        unMinorPricingDetails.Add(pricingItem);
                                    }
                                }
                                else
                                {
                                    goXtrasVm.Children.Add(new PricingDetailItemViewModel
                                    {
                                        AmountDecimal = sc.Amount,
                                        Description = sc.Code
                                    });
                                }
                            }
                        }

                        if (unMinorPricingDetails.Count > 0)
                        {
                            // Groups the held-back items by description and sums each group. Since
                            // every one carries "UMNR", this yields a single "Unaccompanied Minor"
                            // row; charges of 1000 and 1500 give one row of 2500.
                            foreach (var pricing in unMinorPricingDetails.Select(x => x.Description).Distinct()
                                .Select(g => new
                                { Description = g, AmountDecimal = unMinorPricingDetails.Where(x => x.Description == g).Sum(l => l.AmountDecimal) }).ToList())
                            {
                                // The collection is non-null here, because items are only
                                // collected when it was supplied.
                                pricingDetailItemViewModels.Add(
                                    new PricingDetailItemViewModel
                                    {
                                        Description =
                                            "Unaccompanied Minor",
                                        AmountDecimal = pricing.AmountDecimal
                                    });
                            }
                        }
                    }
                }
                else if (passengerSsrs != null && passengerSsrs.Any())
                {
                    // Fallback when there are no charges and no upgrade meals: the check-in SSR
                    // count is shown with no price.
                    goXtrasVm.Children.Add(new PricingDetailItemViewModel
                    {
                        AmountDecimal = decimal.Zero,
                        Description =
                            $"{passengerSsrs.Count} x {_goResources.GetString("PricingDetailMeals")}"
                    });
                }

                // Insurance is listed after either branch. The remove icon appears only while
                // insurance is not already marked as purchased.
                var insuranceAddOns = GoInsuranceManager.Instance.BookingAddOnsInsurance;

                if (insuranceAddOns != null && insuranceAddOns.Any())
                {
                    goXtrasVm.Children.Add(new PricingDetailItemViewModel
                    {
                        AmountDecimal = (decimal)insuranceAddOns.Sum(iC => iC.Charges.Sum(c => c.Amount)),
                        Description = $"{insuranceAddOns.Count()} x Travel Protection",
                        IsRemoveIconShow = !GoResourceManager.GoInstance.InsuranceAlreadyPurchased
                    });
                }
            }
            catch (AggregateException aggregateException)
            {
                // Only AggregateException is caught here, so any other exception propagates to the
                // caller. After the error is logged and a toast is shown, the rows added before
                // the failure are still returned.
                GoAppCenter.Instance.SendException(aggregateException);
                ToastManager.Instance.ShowToast(new Toast
                {
                    Description = $"Sorry couldn't process your request Please try again",
                    Type= ToastNotificationType.Info
                });
            }

            // Always returns the same parent instance, which may have no children.
            return goXtrasVm;
        }


    }
}
