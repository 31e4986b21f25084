/*
 * Builds the price breakdown for one journey of the booking and appends it, with the journey
 * itself, as one entry of MulticityjourneysList. The journey's passenger fees come from
 * getFeesForJourney and are split into categories by fee code or SSR code. The row list opens with
 * a passengers header and one row per outbound passenger group, unless that section is hidden. An
 * extras header follows, then one row per category in a fixed order: seats, bags, GPB, cancel,
 * lounge, PB, weapons, meals, cabin upgrade, insurance. Seat totals are also added to the shared
 * _seatAmountOutbound field, so that field grows with each call.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.ViewModels.Managers;
using Quabevik.MelnoRia.ViewModels.Models;
using Prism.Mvvm;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using System.Collections.Generic;
using MelnoRia.Services.DllCode;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileServices.Models.ShoppingCart;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using Newtonsoft.Json;

using ChargeType = MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations.ChargeType;
using PassengerSsr = MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.PassengerSsr;

namespace Quabevik.MelnoRia.ViewModels.ViewModels.ShoppingCart
{
    public partial class GoShoppingCartViewModel : BindableBase
    {
        #region OutBound Journey Pricing Details

		/// <summary>
		/// journeyIndex must be valid for BookingJourneys, and for CheckInJourneys when
		/// BookingDetail is set; otherwise the indexer throws. Each call appends a new entry, so
		/// calling twice for one journey lists it twice.
		/// </summary>
		private void setUpJourneyPricingDetails(int journeyIndex)
		{
			// The fees are read into a list once, so the many category filters below scan the same
			// fee list.
			var paxFees = getFeesForJourney(journeyIndex).ToList();

			var seatFees = paxFees.Where(fee => fee.Code == SeatFeeCode).ToList();
			var baggageFees = paxFees.Where(fee => GoAncillaryManager.BagSsrList.Contains(fee.SsrCode)).ToList();
			var priorityBoardingFees = paxFees.Where(fee => fee.SsrCode == GoAncillaryManager.PriorityBaggageCode).ToList();
			var weaponsFees = paxFees.Where(fee => GoAncillaryManager.WeaponsSsrList.Contains(fee.SsrCode)).ToList();
			var mealFees = paxFees.Where(fee => GoAncillaryManager.MealsSsrList.Contains(fee.SsrCode)).ToList();
			var cabinUpgradeFees = paxFees.Where(fee => fee.Code == GoAncillaryManager.CabinUpgradeCode).ToList();
			// Insurance is read for the whole booking, not per journey, so every journey's entry
			// shows the same insurance total.
			var insuranceFee = GoInsuranceManager.Instance.BookingAddOnsInsurance;

		    // When BookingDetail is null, journey is null, and the lounge lookup below receives
		    // empty origin and destination strings.
		    var journey = BookingManager.Instance.BookingDetail?.CheckInJourneys[journeyIndex];
		
		    var cancelProtectFees = paxFees.Where(fee => fee.SsrCode == GoAncillaryManager.CancelProtectionCode).ToList();
			// The paid lounge SSR code depends on the route, so it is looked up from this
			// journey's origin and destination.
			var paidLoungeFees = paxFees.Where(fee => fee.SsrCode == GoAncillaryManager.Instance.FetchPaidLoungeCode(journey?.Origin ?? string.Empty, journey?.Destination ?? string.Empty)).ToList();
			var PBFees = paxFees.Where(fee => fee.SsrCode == GoAncillaryManager.PBSSRCode).ToList();

            // Null when any link in the chain is null. Any meal SSR on the journey makes the
            // meals line appear below.
            List<PassengerSsr> passengerSsrsList = journey?.Journey?.Segments?.Items?.SelectMany(x => x.PassengerSegments.SelectMany(y => y.Ssrs)).ToList();

			var hasSeatFee = seatFees.Any();
			var hasBaggageFees = baggageFees.Any();
			var hasGPBFee = priorityBoardingFees.Any();
			var hasWeaponFees = weaponsFees.Any();
			// A journey with meal SSRs but no meal fee still gets a meals row, and its amount sums
			// to 0.
			var hasMealFees = mealFees.Any() || (passengerSsrsList != null && passengerSsrsList.Any(ssr => GoAncillaryManager.MealsSsrList.Contains(ssr.SsrCode)));
			var hasCabinUpgradeFees = cabinUpgradeFees.Any();
			var hasInsuranceFee = insuranceFee != null && insuranceFee.Any();
			var hasCancelFee = cancelProtectFees != null ? cancelProtectFees.Any() : false;
      var hasPaidLoungeFee = paidLoungeFees != null ? paidLoungeFees.Any() : false;
      var hasPBFee = PBFees != null ? PBFees.Any() : false;

      //========== Grouped List code start =============

      var localPricingDetailsCollection = new ObservableCollection<PricingDetailItemViewModel>();

      // Passenger rows show descriptions only, because ShowAmount is false here as on every row
      // this method builds.
      if (!ShouldHidePassengersOnPricingDetails)
      {
        var paxHeader = new PricingDetailItemViewModel
        {
            Description = _goResources.GetString("PassengersTxt"),
            DescriptionStyle = (Style)Application.Current.Resources["GroupHeader"],
            ShowAmount = false
        };

        localPricingDetailsCollection.Add(paxHeader);

        var shoppingCart = BookingManager.Instance.ShoppingCart;

        if (shoppingCart != null)
        {
            // Only outbound passenger groups are read whatever journeyIndex is, so each journey
            // repeats the same rows, e.g. "2 x Adult".
            foreach (PaxGroup outboundPassengerGrop in shoppingCart.OutboundPassengerGroups)
            {
                var pricingDetail = new PricingDetailItemViewModel
                {
                    AmountDecimal = outboundPassengerGrop.Total,
                    Description = $"{outboundPassengerGrop.PaxTypeCount} x {outboundPassengerGrop.PaxGroupTypeName}",
                    ShowAmount = false
                };

                localPricingDetailsCollection.Add(pricingDetail);
            }
        }
      }

      // isGPB and containsCabinUpgradeMeals can only be true when hasCabinUpgradeFees is, so this
      // header comes before every extras row added below.
      if (hasSeatFee || hasBaggageFees || hasGPBFee || hasWeaponFees ||
          hasMealFees || hasCabinUpgradeFees || hasInsuranceFee || hasCancelFee || hasPaidLoungeFee ||
          hasPBFee)
      {
        var extraHeader = new PricingDetailItemViewModel
        {
            Description = _goResources.GetString("ExtrasText"),
            DescriptionStyle = (Style)Application.Current.Resources["GroupHeader"],
            ShowAmount = false
        };

        localPricingDetailsCollection.Add(extraHeader);
      }

      if (hasSeatFee)
      {
        // Only SeatAncillary charges count here, e.g. a seat fee with a 10 SeatAncillary charge
        // and a 2 tax charge adds 10.
        var seatDecimal = seatFees.Sum(fee => fee.ServiceCharges.Where(sc => sc.Type.Equals(ChargeType.SeatAncillary)).Sum(sc => sc.Amount));
        // A null running total starts at 0. The value adds up across calls, so after journeys with
        // seats of 10 and 15 it holds 25.
        _seatAmountOutbound = (_seatAmountOutbound ?? 0) + seatDecimal;

        var dataItem = new PricingDetailItemViewModel
        {
            Description = _goResources.GetString("SeatsTxt"),
            AmountDecimal = seatDecimal,
            ShowAmount = false
        };

        localPricingDetailsCollection.Add(dataItem);
      }

      if (hasBaggageFees)
      {
        var dataItem = new PricingDetailItemViewModel
        {
            Description = _goResources.GetString("BagsTxt"),
            AmountDecimal = baggageFees.Sum(fee => fee.ServiceCharges.Where(sc => sc.Type != ChargeType.TravelInsurance).Sum(sc => sc.Amount)),
            ShowAmount = false
        };

        localPricingDetailsCollection.Add(dataItem);
      }

      bool isGPB = false;

      if (hasCabinUpgradeFees)
      {
        // With a cabin upgrade, any passenger segment holding the priority baggage SSR makes the
        // GPB row appear even without a GPB fee. That row then shows 0.
        isGPB = journey.Journey.Segments.Items.Any(x => x.PassengerSegments.Any(y => y.Ssrs.Any(z => GoAncillaryManager.PriorityBaggageCode == z.SsrCode)));
      }

      if (hasGPBFee || isGPB)
      {
        var dataItem = new PricingDetailItemViewModel
        {
            Description = _goResources.GetString("GoPriorityBoarding"),
            AmountDecimal = priorityBoardingFees.Sum(fee => fee.ServiceCharges.Where(sc => sc.Type != ChargeType.TravelInsurance).Sum(sc => sc.Amount)),
            ShowAmount = false
        };

        localPricingDetailsCollection.Add(dataItem);
      }

      if (hasCancelFee)
      {
        // The label is fixed text, not read from _goResources like most rows.
        var dataItem = new PricingDetailItemViewModel
        {
            Description = "Cancellation Protect",
            AmountDecimal = cancelProtectFees.Sum(fee => fee.ServiceCharges.Where(sc => sc.Type != ChargeType.TravelInsurance).Sum(sc => sc.Amount)),
            ShowAmount = false
        };

        localPricingDetailsCollection.Add(dataItem);
      }

      if (hasPaidLoungeFee)
      {
        var dataItem = new PricingDetailItemViewModel
        {
          Description = GoResourceManager.GoInstance?.PaidLoungeSettings?.Name ?? "Lounge",
          AmountDecimal = paidLoungeFees.Sum(fee => fee.ServiceCharges.Where(sc => sc.Type != ChargeType.TravelInsurance).Sum(sc => sc.Amount)),
          ShowAmount = false
        };

        localPricingDetailsCollection.Add(dataItem);
      }

      if (hasPBFee)
      {
        var dataItem = new PricingDetailItemViewModel
        {
          Description = "Priority Boarding",
          AmountDecimal = PBFees.Sum(fee => fee.ServiceCharges.Where(sc => sc.Type != ChargeType.TravelInsurance).Sum(sc => sc.Amount)),
          ShowAmount = false
        };

        localPricingDetailsCollection.Add(dataItem);
      }

      if (hasWeaponFees)
      {
        var dataItem = new PricingDetailItemViewModel
        {
            Description = _goResources.GetString("PricingDetailWeapons"),
            AmountDecimal = weaponsFees.Sum(fee => fee.ServiceCharges.Where(sc => sc.Type != ChargeType.TravelInsurance).Sum(sc => sc.Amount)),
            ShowAmount = false
        };

        localPricingDetailsCollection.Add(dataItem);
      }

      bool containsCabinUpgradeMeals = false;
      if (hasCabinUpgradeFees)
      {
        // Cabin upgrade meal SSRs on any passenger segment force the meals row. With no meal fee,
        // the row's amount is 0.
        containsCabinUpgradeMeals = journey.Journey.Segments.Items.Any(x => x.PassengerSegments.Any(y => y.Ssrs.Any(z => GoAncillaryManager.Instance.CabinUpgradeMealCodes.Contains(z.SsrCode))));
      }

      if (hasMealFees || containsCabinUpgradeMeals)
      {
        var dataItem = new PricingDetailItemViewModel
        {
            Description = _goResources.GetString("PricingDetailMeals"),
            AmountDecimal = mealFees.Sum(fee => fee.ServiceCharges.Where(sc => sc.Type != ChargeType.TravelInsurance).Sum(sc => sc.Amount)),
            ShowAmount = false
        };

        localPricingDetailsCollection.Add(dataItem);
      }

      if (hasCabinUpgradeFees)
      {
        var dataItem = new PricingDetailItemViewModel
        {
            Description = _goResources.GetString("CabinUpgradeText"),
            AmountDecimal = cabinUpgradeFees.Sum(fee => fee.ServiceCharges.Where(sc => sc.Type != ChargeType.SeatAncillary).Sum(sc => sc.Amount)),
            ShowAmount = false
        };

        localPricingDetailsCollection.Add(dataItem);
      }

      if (hasInsuranceFee)
      {
        var dataItem = new PricingDetailItemViewModel
        {
            Description = _goResources.GetString("PricingDetailInsurance"),
            AmountDecimal = (decimal)insuranceFee.Sum(iC => iC.Charges.Sum(c => c.Amount)),
            ShowAmount = false
        };

        localPricingDetailsCollection.Add(dataItem);
      }

      // TripInfo is 1-based, so journeyIndex 0 is shown as "Flight 1".
      var multiCityJourneyFareItem = new ShoppingCartJourneysModels
      {
        MulticityJourney = new GoJourneyViewModel() { Journey = BookingJourneys[journeyIndex] },
				MulticityJourneyPricingDetails = localPricingDetailsCollection,
				TripInfo = $"Flight {journeyIndex + 1}"
			};

			// The entry is appended, so the list order follows the order of the calls.
			MulticityjourneysList.Add(multiCityJourneyFareItem);
			//========== Grouped List code end =============
		}
        #endregion
    }
}
