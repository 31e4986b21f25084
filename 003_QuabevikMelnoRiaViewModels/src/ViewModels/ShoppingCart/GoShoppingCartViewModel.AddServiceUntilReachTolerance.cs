/*
 * Prices one add-on service for each matching passenger fare on every journey, then books the
 * priced result. Fee tags are built per passenger, fare and journey and kept unique by a text key.
 * They are priced one journey at a time, and the IFC entries of each result set the cart's
 * TotalAmount from the option at InFlightCateringListSelectedIndex. Each priced journey yields a
 * cloned ServiceCharge, and all of them go to AddPassengerAddOns in one call, whose result is
 * returned. req.ServiceCharge is changed in place along the way.
 */
#region  USING DIRECTIVES 

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Prism.Navigation;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using ServiceChargeStatus = Quabevik.MelnoRia.ViewModels.Helper.ShoppingCartViewModelHelper.ServiceChargeStatus;
using Xamarin.Forms;

#endregion

namespace Quabevik.MelnoRia.ViewModels.ViewModels.ShoppingCart
{
    public partial class GoShoppingCartViewModel : Prism.Mvvm.BindableBase
    {
        #region  PRIVATE METHODS 
		/// <summary>
		/// Adds the service until reach tolerance.
		/// </summary>
		/// <param name="req">The req.</param>
		/// <returns>Task&lt;bool&gt;.</returns>
		/// <exception cref="AggregateException">Aggregated Exceptions occured while trying to get add-on definitions
		/// or calculate addon pricing</exception>
		private async Task<bool> AddServiceUntilReachTolerance(
         AddServiceCommand req)
        {
            ObservableCollection<PricingDetailItemViewModel> tempAddOnPricingDetailsCollection =
                new ObservableCollection<PricingDetailItemViewModel>();
            PricingDetailItemViewModel addonPricingResult = null;
            // The list holds only req.ServiceCharge, so passengerAddonsList[0] below is that same
            // object and the later assignments to it also change the caller's request.
            List<ServiceCharge> passengerAddonsList = new List<ServiceCharge>();
                passengerAddonsList.Add(req.ServiceCharge);
            // Collects the unique fee tags of all passengers and journeys, which are later split
            // by JourneySequence into one pricing request per journey.
            List<FeeTag> passengerServiceList = new List<FeeTag>();
   
			#region Setup Passenger Add On Schedule

			// A fare is kept when any segment of any direction has a PassengerSegment keyed by the
			// passenger's PassengerTypeCode. The grouping by PassengerType then always matches
			// that fare, so it does not filter further.
			foreach (var passenger in req.Passengers)
                foreach (var passengerFare in passenger.Value.PassengerFares)
                    if ((from p in req.Directions
                            from e in p.Segments
                            from d in e.PassengerSegment
                            where d.Key == passenger.Value.PassengerTypeCode
                            select new { passengerFare.PassengerType })
                        .GroupBy(d => d.PassengerType)
                        .Any(p => p.Key == passengerFare.PassengerType))
                    {
                        var destinationTagsListNew = new List<FeeTag>();
                        foreach (var service in passengerAddonsList)
                        {
                            // The list is reused per service and cleared so each service starts
                            // with only its own tag; tags already added to passengerServiceList
                            // are unaffected because AddRange copied them.
                            destinationTagsListNew.Clear();
                            // The lookup of the first journey's sequence needs req.Availability to
                            // hold at least one journey.
                            destinationTagsListNew.Add(new FeeTag
                            {
                                FeeCode = service.Code,
                                FeeType = service.CommercialName,
                                PaxSequence = passenger.Value.PassengerNumber,
                                PaxType = passengerFare.PassengerType,
                                JourneySequence = req.Availability.FirstOrDefault().JourneySequence
                            });
                            
                            // With one journey the tag keeps the first journey's sequence. With
                            // several, a copy of the tag is stamped per journey before being
                            // added, so each entry in passengerServiceList carries its own
                            // journey's sequence.
                            foreach (var item in req.Availability)
                            {
                                if (req.Availability.Count > 1)
                                {
                                    destinationTagsListNew = destinationTagsListNew.Select(fee => new FeeTag
                                    {
                                        FeeCode = fee.FeeCode,
                                        FeeType = fee.FeeType,
                                        PaxSequence = fee.PaxSequence,
                                        PaxType = fee.PaxType,
                                        JourneySequence = item.JourneySequence
                                    }).ToList();
                                }
                                
                                // Builds keys of the form
                                // JourneySequence|PaxSequence-PaxType-FeeCode. For example,
                                // journey 1, passenger 2, type T and code C give "1|2-T-C".
                                var feeToCheck = destinationTagsListNew.Select(d =>
                                    d.JourneySequence + "|" + d.PaxSequence + "-" + d.PaxType + "-" + d.FeeCode).ToList();

                                // If the key already exists, for example when one passenger has
                                // two fares of the same type, the tag is skipped for this journey
                                // only and the loop moves on to the next journey.
                                if (passengerServiceList.Select(d =>
                                        d.JourneySequence + "|" + d.PaxSequence + "-" + d.PaxType + "-" + d.FeeCode)
                                    .ToList()
                                    .Intersect(feeToCheck)
                                    .Any()) continue;

                                passengerServiceList.AddRange(destinationTagsListNew);
                            }
                        }
                    }

			#endregion

            var getAddOnsPricingResult = new List<PaxAddOnsDetails>();
            // The journey count is read once, and each index i pairs the tags with
            // req.Availability[i].
            int destinationCount = req.Availability.Count;
            for (int i = 0; i < destinationCount; i++)
            {
                var requiredDestinations =
                    passengerServiceList.FindAll(
                        e => e.JourneySequence == req.Availability[i].JourneySequence);
                // A journey with no tags sends no pricing request and adds no result.
                if (requiredDestinations.Count == 0)
                    continue;
                var getAddOnsPricingRequest = new AddOnsPricingRequest();
                // Only this journey's tags and record locator are sent, while availability,
                // passengers and directions are passed whole.
                getAddOnsPricingRequest.FeeTags = requiredDestinations.ToList();
                getAddOnsPricingRequest.Currency = InitialLoadCacheManager.Instance.CurrencySymbol;
                getAddOnsPricingRequest.BookingServiceClient = InitialLoadCacheManager.Instance.BookingClient;
                getAddOnsPricingRequest.RecordLocator = req.Availability[i].RecordLocator;
                getAddOnsPricingRequest.Availability = req.Availability;
                getAddOnsPricingRequest.Passenger = req.Passengers;
                getAddOnsPricingRequest.Directions = req.Directions;

                // Logs the cached availability request as JSON at warning level under the
                // "CodeTrace" tag before each pricing call.
                GoLogger.Instance.Logger.Warn("[AddServiceUntilReachTolerance] AvailabilityRequest JSON " +
                                              JsonConvert.SerializeObject(
                                                  InitialLoadCacheManager.Instance.AvailabilityRequest),
                    "CodeTrace");
                // Each call is awaited before the next journey starts, so pricing runs one journey
                // after another.
                addonPricingResult = await  ShoppingCartViewModelHelper.Instance.GetIndianAddOnsPricingAsyncV2(getAddOnsPricingRequest);
                if (addonPricingResult.GoPassengerSegments.Count > 0)
                foreach (var addon in addonPricingResult.GoPassengerSegments["0"].GoSegment)
                    if (addon.Key == nameof(PricingDetailDisplayConstants.Response.IFC))
                        foreach (var item in addon.Value)
                        {
                            var cateringLst =CloneConfiguration.GetClone<List<IFCBundleDetails>>(item.InflightCatering);
                            

                            // Each IFC item overwrites CateringDetails, so only the last item's
                            // cloned list remains, and the loop further below replaces it again.
                            passengerAddonsList[0].CateringDetails = cateringLst;
                        }
                // An empty result skips the GoPassengerSegments["0"] lookup above and is not kept.
                if (addonPricingResult.GoPassengerSegments.Count > 0)
                getAddOnsPricingResult.Add(addonPricingResult);
            }

            // Reset first so that the total reflects only the results priced in this call.
            this.ViewModelReference.ShoppingCartViewModel.TotalAmount = 0;
            foreach (var item in getAddOnsPricingResult)
            {
                foreach (var catering in item.GoPassengerSegments["0"].GoSegment)
                {
                    // The total is the sum of the selected option's price of every IFC item,
                    // each truncated by Convert.ToInt32 with rounding to even. For example, 250.5
                    // becomes 250.
                    if (catering.Key == nameof(PricingDetailDisplayConstants.Response.IFC))
                        foreach (var item1 in catering.Value)
                        {
                            // InFlightCateringListSelectedIndex must be a valid index into every
                            // IFC item's InflightCatering list.
                            this.ViewModelReference.ShoppingCartViewModel.TotalAmount += Convert.ToInt32(
                                item1.InflightCatering[this.InFlightCateringListSelectedIndex].FEE
                                    .PurchaseOnPrice.Amount);
                        }
                }
            }

            // Receives one cloned ServiceCharge per kept pricing result, that is, per priced
            // journey.
            var getServiceChargeList = new List<ServiceCharge>();
            foreach (var item in getAddOnsPricingResult)
            {
                // Mutates the shared object before cloning, so each clone captures that journey's
                // pricing details.
                passengerAddonsList[0].PaxAddOnsDetails = item;
                // Finds the position of the first IFC entry in the enumeration order of GoSegment
                // so that ElementAt can reach the same entry.
                var index = item.GoPassengerSegments["0"].GoSegment
                    .Select((kvp, i) => new {Index = i, Key = kvp.Key})
                    .Where(a => a.Key == nameof(PricingDetailDisplayConstants.Response.IFC)).FirstOrDefault().Index;
                
                // The selected index is applied to each IFC item's catering list, as in the
                // total above.
                passengerAddonsList[0].CateringDetails = CloneConfiguration
                    .GetClone<List<IFCBundleDetails>>(
                        item.GoPassengerSegments["0"].GoSegment
                            .ElementAt(index).Value.Select(v => v.InflightCatering[this.InFlightCateringListSelectedIndex]).ToList());
                
                // A copy of the ServiceCharge is added per priced journey, keeping that
                // journey's details.
                getServiceChargeList.Add(CloneConfiguration.GetClone<ServiceCharge>(passengerAddonsList[0]));
            }

            try
            {
#pragma warning disable 4014
                // Started without awaiting, so it runs alongside the booking call and its
                // exceptions are not caught by this try.
                this.GetSeatMapPaymentCache();
#pragma warning restore 4014
                // Sends an empty first list and the cloned charges, and the boolean it returns
                // becomes this method's result.
                var addPassengerAddOnsResult = await ShoppingCartViewModelHelper.Instance.AddPassengerAddOns(
                    new List<ServiceCharge>(),
                    getServiceChargeList,
                    req.Passengers,
                    req.Availability,
                    req.Directions);
                getAddOnsPricingResult.Clear();
                tempAddOnPricingDetailsCollection.Clear();
                getServiceChargeList.Clear();
                
                return addPassengerAddOnsResult;
            }
            catch (AggregateException aggregateException)
            {
                // Only AggregateException is logged here, one entry per inner exception, and the
                // bare throw rethrows it with its stack trace intact.
                foreach (var e in aggregateException.InnerExceptions)
                    GoLogger.Instance.Logger.Error(e, "CodeException");
                throw;
            }
        }
        #endregion
    }
}
