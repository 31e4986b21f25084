/*
 * Loads ancillary option data from `_goResourceService` into the ancillary view models and keeps
 * the shared booking state at `MelnoRiaManager.Current` in step with booked extras. Most methods
 * read or write `Bookings.Xsrs` (the booked passenger entries) or the fee data returned by
 * `GetSSRFee`. Cabin-layout methods walk decks, rows and columns and write codes into each
 * column's `Ssrs` collection, keyed by an int taken from an `ExpenseCode`. Meal methods replace or
 * seed meal entries in `Xsrs`. The cancel-protection and stirrup checks clear a view model's
 * applied flag when the fee data holds no matching code. The Hazmat properties regroup segment fee
 * data into dictionaries.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Preference = Quabevik.MelnoRia.Services.Models.Preference;

namespace Quabevik.MelnoRia.ViewModels.Managers
{
    //Store all data of Ancillary Items

    public partial class GoAncillaryManager : BaseManager
    {

        #region Profile
        /// <summary>
        /// Builds the preference list from the refreshment data and fills each preference's full
        /// name from the meal whose `ssrCode` equals its `preferredSSR`. Each preference is also
        /// appended to `profileRefreshments`, which is not cleared here, so repeated calls append
        /// again. Returns an empty collection when there is no refreshment data.
        /// </summary>
        public async Task<ObservableCollection<Preference>> GetFoodPreferenceFromServer()
        {
            ObservableCollection<Preference> _observablePreferenceList = new ObservableCollection<Preference>();
            var result = await _goResourceService.GetMemberProfile();


            List<SSRsTypeMealData> meals = null;
            var mealDatas = await _goResourceService.GetMealsDataFromServer();
            if (mealDatas != null)
            {
                meals = mealDatas.Data.ToList();
            }

            var refreshmentList = await _goResourceService.GetRefreshmentList();
            if (refreshmentList != null)
                if (refreshmentList != null)
                {
                    if (refreshmentList.data?.preference?.Count > 0)
                    {
                        var preferenceList = refreshmentList.data.preference.ToList();
                        _observablePreferenceList = new ObservableCollection<Preference>(preferenceList);

                        foreach (var refershment in _observablePreferenceList)
                        {
                            // `SingleOrDefault` throws if two meals share the code. When meal data
                            // is absent, `meals` is null and the full name is set to null.
                            var preferredMeal = meals?.SingleOrDefault(e => e.ssrCode == refershment.preferredSSR);
                            refershment.preferredSSRFullName = preferredMeal?.name;
                            profileRefreshments.Add(refershment);
                        }
                    }
                }

            return _observablePreferenceList;
        }
        #endregion

        public const string StirrupCode = "STRUP";

        /// <summary>
        /// Baggage options are always loaded. Priority-baggage settings are loaded only when the
        /// booking already holds a priority-baggage entry, the same step `SetUpPriorityBaggage`
        /// performs on its own.
        /// </summary>
        public async Task SetUpBaggage(CabinLayout cl)
        {
            var result = await _goResourceService.GetBaggageOptions();
            BaggageSelectionViewModel.LoadData(result.data.GetBaggageSettings());

            if (MelnoRiaManager.Current.Bookings.Xsrs.Any(o => o.SsrCode == PriorityBaggageCode))
            {
                var priorityBaggageResult = await _goResourceService.GetSsrDetail();
                PriorityBaggageViewModel.LoadData(priorityBaggageResult.data.GetPriorityBaggageSettings());
            }
        }

        public async Task SetUpPriorityBaggage(CabinLayout cl)
        {
            if (MelnoRiaManager.Current.Bookings.Xsrs.Any(o => o.SsrCode == PriorityBaggageCode))
            {
                var priorityBaggageResult = await _goResourceService.GetSsrDetail();
                PriorityBaggageViewModel.LoadData(priorityBaggageResult.data.GetPriorityBaggageSettings());
            }
        }

        /// <summary>
        /// Hands booked priority-baggage details to seat columns in deck, row and column order, one
        /// per column that offers the code. Example: two booked details with expense codes 1 and 2,
        /// and three offering columns on a deck. The first column gets key 1, the second key 2, and
        /// the third only has the code removed. The counter restarts on each deck, so every deck
        /// hands out from the first detail again.
        /// </summary>
        public void PriorityBaggageRoutine(BookingAncillary ba, CabinLayout cl)
        {
            var baggages = ba.SsrDetails.Where(o => o.SsrCode == PriorityBaggageCode);
            foreach (var item in cl.Decks)
            {
                int priorityBaggageCounter = 0;
                foreach (var row in item.Rows)
                {
                    foreach (var col in row.Colummns)
                    {
                        if (col != null && col.AvailableSsr != null && col.AvailableSsr.Contains(PriorityBaggageCode))
                        {
                            // Clears any previous assignment so a column offering the code holds
                            // it only when a booked detail is left to give it.
                            col.Ssrs.Remove(PriorityBaggageCode);

                            // `baggages` is a lazy query over `ba.SsrDetails`, so `Count` and
                            // `ElementAt` enumerate it again on each use.
                            if (baggages != null && baggages.Count() > priorityBaggageCounter)
                            {
                                col.Ssrs.Add((int?)baggages.ElementAt(priorityBaggageCounter).ExpenseCode ?? 0, PriorityBaggageCode);
                                priorityBaggageCounter++;
                            }
                        }
                    }
                }
            }
        }

        public void CabinUpgradeRoutined()
        {
            // Gathers the cabin-upgrade fee entries of all passengers whose fee value is set.
            var passengerByUpgrade = RegistrationStatusNewViewModel.Instance.PassengerFees.Where(x => x.Value != null).SelectMany(x => x.Value.Fees).Where(y => y.Code == CabinUpgradeCode);
            if (passengerByUpgrade != null)
            {
                // `All` yields true for an empty sequence, so having no upgrade fees also counts
                // as opt-in.
                bool isOptInUpgradeCabin = passengerByUpgrade.All(y => y.Code == CabinUpgradeCode && y.Paid == false);

                if (isOptInUpgradeCabin == true)
                {
                }
            }
        }

        #region Flyfi

        public async Task SetUpFlyFiAncillaries()
        {
            await MobileServices.Managers.MelnoRiaFlyFiManager.GetAllFlyFiData();
        }

        #endregion

        #region Bedding

        public async Task SetUpBeddingAncillaries(CabinLayout cl)
        {
        }

        /// <summary>
        /// Only a default bedding ancillary is propagated. The method awaits nothing, so it
        /// completes synchronously.
        /// </summary>
        public async Task PropagateDefaultBedding(BookingAncillary ba, CabinLayout cl)
        {
            if (ba.IsDefault == true)
            {
                // The pillow code is skipped, so when the details hold only pillow entries nothing
                // is added.
                var ssr = ba.SsrDetails.FirstOrDefault(s => !s.SsrCode.Equals(BeddingSelectionViewModel.PillowSSR));
                if (ssr != null)
                {
                    // Only the first deck is searched. Only seats that offer the SSR and do not
                    // yet hold it as a value get it added.
                    foreach (var col in cl.Decks?.FirstOrDefault().Rows.SelectMany(r => r.Colummns).Where(c => c.Ssrs != null && !c.Ssrs.ContainsValue(ssr?.SsrCode) && c.AvailableSsr.Contains(ssr?.SsrCode)))
                    {
                        // Every matched column receives the same key, the chosen detail's
                        // `ExpenseCode` cast to int.
                        col.Ssrs.Add((int)ssr.ExpenseCode, ssr.SsrCode);
                    }
                }
            }
        }
        #endregion

        #region Meals

        public const string MealsSegmentCode = "ML";
        public const string MealsSmallKidCode = "MLKD";
        public const string MealsLargeKidCode = "MLCL";

        /// <summary>
        /// Sums `TotalAmount` over meal entries of the given journey key. Example: meals of 250 and
        /// 300 on that key give 550. The `Any` guard returns 0 when `Xsrs` is null or nothing
        /// matches, which keeps the unguarded `Where` below from running on null.
        /// </summary>
        public int GetMealsAmountByJourney(string journeykey)
        {
            if (MelnoRiaManager.Current.Bookings.Xsrs?.Any(o => MealsSsrList.Contains(o.SsrCode) && o.JourneyKey == journeykey) ?? false)
            {
                var list = MelnoRiaManager.Current.Bookings.Xsrs.Where(o => MealsSsrList.Contains(o.SsrCode) && o.JourneyKey == journeykey);
                return list.Sum(o => o.TotalAmount);
            }
            return 0;
        }

        /// <summary>
        /// The looked-up name is used only for international journeys once meal items are loaded.
        /// Every other case, and a missing match, falls back to the fixed text.
        /// </summary>
        public string GetStandardMealName()
        {
            if (GoMealsManager.Items.Count > 0 && MelnoRiaManager.Current.JourneyType == Services.JourneyType.International)
            {
                return GoMealsManager.Items.FirstOrDefault(o => o.ssrCode == "ZVML")?.name ?? "Standard veg meals";
            }
            return "Standard veg meals";
        }

        /// <summary>
        /// Each layout gets the same meal item list.
        /// </summary>
        public async Task SetUpMealsTypeAncillary(List<CabinLayout> cls)
        {
            foreach (var cl in cls)
                cl.LoadData<MealsSelectionViewModel>(GoMealsManager.Items);
        }

        /// <summary>
        /// Projects this ancillary's meal details into passenger entries. The passenger number
        /// comes from `ExpenseCode`, the market from the detail's segment, and the date from the
        /// leg. The method then removes every meal entry in `Xsrs`, across all journeys, before
        /// appending the projection. `Xsrs` is created when missing so the append is not skipped.
        /// </summary>
        public void MealsRoutine(BookingAncillary ba)
        {
            var meals = ba.SsrDetails.Where(o => MealsSsrList.Contains(o.SsrCode)).Select(o => new PassengerSsr { PassengerNumber = (int)o.ExpenseCode, SsrCode = o.SsrCode, Market = new Market { DepartureDate = ba.LegDetails?.DepartureDate?.ToString(), Destination = o.SsrSegment.Destination, Origin = o.SsrSegment.Origin } });
            MelnoRiaManager.Current.Bookings.Xsrs?.RemoveAll(x => MealsSsrList.Contains(x.SsrCode));
            if (MelnoRiaManager.Current.Bookings.Xsrs == null)
                MelnoRiaManager.Current.Bookings.Xsrs = new List<PassengerSsr>();
            MelnoRiaManager.Current.Bookings.Xsrs?.AddRange(meals);
        }

        /// <summary>
        /// Returns meal fees from every leg whose origin and destination match the leg's departure
        /// and arrival stations. Returns an empty list when fee data is missing or no leg matches.
        /// </summary>
        public List<SsrDetail> GetMealsList(Leg leg)
        {
            var result = MelnoRiaManager.Current.SSRFees?.SsrForLeg;

            if (result?.Any(o => o.LegDetails.Origin == leg?.DepartureStation && o.LegDetails.Destination == leg?.ArrivalStation) ?? false)
            {
                var mealsLegs = result.Where(o => o.LegDetails.Origin == leg.DepartureStation && o.LegDetails.Destination == leg.ArrivalStation);
                var meals = mealsLegs.SelectMany(o => o.SSRFee).Where(e => MealsSsrList.Contains(e.SsrCode));
                return meals?.ToList();
            }
            return new List<SsrDetail>();
        }

        /// <summary>
        /// Seeds `Xsrs` with meal fees found in the per-leg fee data. `Xsrs` must already exist:
        /// unlike `MealsRoutine`, this method does not create it.
        /// </summary>
        public void SetMealsFromJourney()
        {
            var ssrf = MelnoRiaManager.Current.GetSSRFee();
            foreach (var sf in ssrf?.SsrForLeg)
            {
                foreach (var ssr in sf.SSRFee)
                {
                    if (MealsSsrList.Contains(ssr.SsrCode))
                    {
                        // An entry is added only if no meal is stored yet for that passenger.
                        // The first meal met for a passenger on any leg wins.
                        if (MelnoRiaManager.Current.Bookings.Xsrs.Any(o => MealsSsrList.Contains(o.SsrCode) && (o.ExpenseCode == ssr.ExpenseCode || o.PassengerNumber == ssr.ExpenseCode)) == false)
                            MelnoRiaManager.Current.Bookings.Xsrs.Add(new PassengerSsr
                            {
                                PassengerNumber = (int)ssr.ExpenseCode,
                                SsrCode = ssr.SsrCode,
                                Market = new Market { DepartureDate = ssr.SsrSegment.DepartureDate.ToString(), Destination = ssr.SsrSegment.Destination, Origin = ssr.SsrSegment.Origin }
                            });
                    }
                }
            }
        }

        /// <summary>
        /// Acts only on inter-sector round trips. It sets up one passenger meals view model for the
        /// outbound direction and one with the stations swapped for the return. Both receive the
        /// key of the journey whose first leg departs from `MealsViewModel.DepartureStation`;
        /// `SingleOrDefault` throws if more than one journey does.
        /// </summary>
        public void InitPassengerMealsViewModelForTwoDepartureStations(JourneyType journeyType)
        {
            if (MelnoRiaManager.Current.JourneyType == JourneyType.InterSectorRoundTrip)
            {
                var journey = MelnoRiaManager.Current.Bookings.Journeys?.SingleOrDefault(w => w.Legs[0].DepartureStation == MealsViewModel.DepartureStation);
                PassengerMealsFromDepartureStationViewModel.Init(
                    MelnoRiaManager.Current.GetPassengers()?.Cast<Passenger>(),
                    new Journey() { ArrivalStation = MealsViewModel.ArrivalStation, DepartureStation = MealsViewModel.DepartureStation },
                    journeyKey: journey?.JourneyKey,
                    parentViewModel: MealsFromDepartureStationViewModel);
                PassengerMealsFromArrivalStationViewModel.Init(
                    MelnoRiaManager.Current.GetPassengers()?.Cast<Passenger>(),
                    new Journey() { ArrivalStation = MealsViewModel.DepartureStation, DepartureStation = MealsViewModel.ArrivalStation },
                    journeyKey: journey?.JourneyKey,
                    parentViewModel: MealsFromArrivalStationViewModel);
            }
        }

        #endregion

        #region CancelProtection

        public async Task SetUpCancelProtectionAncillaries(CabinLayout cl)
        {
            // `Xsrs` and every entry's `SsrCode` must be non-null here, because `Equals` is called
            // on the code.
            if (MelnoRiaManager.Current.Bookings.Xsrs.Any(o => o.SsrCode.Equals(CancelProtectionCode)))
            {
                var result = await _goResourceService.GetSsrDetail();
                CancelProtectionViewModel.LoadData(result.data.GetCancelProtectionSettings());
            }
        }

        /// <summary>
        /// Looks for cancel protection in both the journey-level and the leg-level fee data. Leg
        /// entries are projected with the passenger number as `ExpenseCode`, though only the counts
        /// are used. When neither level holds the code, the view model is marked not applied.
        /// Otherwise the method only logs and leaves the flag as it was.
        /// </summary>
        public void CancelProtectionRoutined()
        {
            var list0 = byJourneyDetails()
                .Where(s => s.SsrCode == CancelProtectionCode)
                .ToList();
            var list1 = byLegDetails()
                .SelectMany(x => x.Xsrs)
                .Where(s => s.SsrCode == CancelProtectionCode)
                .Select(x => new SsrDetail()
                {
                    SsrCode = x.SsrCode,
                    ExpenseCode = (Int64)x.PassengerNumber
                })
                .ToList();
            if (list0.Count() <= 0 && list1.Count() <= 0)
            {
                CancelProtectionViewModel.IsApplied = false;
            }
            else if (list0.Count() > 0 || list1.Count() > 0)
            {
                Debug.WriteLine("CancelProtection - Not Selected");
            }
        }

        /// <summary>
        /// Returns an empty list rather than null, so callers can chain LINQ without checks.
        /// </summary>
        public List<SsrByJourney> byJourneyDetails()
        {
            var listss = MelnoRiaManager.Current?.GetSSRFee()?.JourneySsr;
            if (listss != null)
                return listss;
            return new List<SsrByJourney>();
        }

        public List<SsrByLeg> byLegDetails()
        {
            var listss = MelnoRiaManager.Current?.GetSSRFee()?.SsrForLeg;
            if (listss != null)
                return listss;
            return new List<SsrByLeg>();
        }

        #endregion

        /// <summary>
        /// Groups passenger entries by `JourneyKey` into one segment each, using that journey key
        /// as `SegmentKey`. Example: two entries on J1 and one on J2 give two segments holding two
        /// and one details. A group always has an element, so `IsApplied` is true for every
        /// segment. Cancel protection gets a readable name; any other code is used as its own name.
        /// </summary>
        public static List<SsrBySegment> Converter(List<PassengerSsr> lisd)
        {
            var list = lisd.GroupBy(x => x.JourneyKey).Select(u =>
            {
                return new SsrBySegment
                {
                    SegmentKey = u.Key,
                    IsApplied = u.Count() > 0 ? true : false,
                    SsrDetails = u.Select(x => new SsrDetail
                    {
                        SsrCode = x.SsrCode,
                        SsrName = x.SsrCode == GoAncillaryManager.CancelProtectionCode ? "Cancel Protection" : x.SsrCode,
                    }).ToList()
                };
            }).ToList();

            return list;
        }

        #region Hazmat

        /// <summary>
        /// Segment-level fee data, read fresh on each access; null when no fee data is available.
        /// </summary>
        public List<SsrBySegment> Items
        {
            get
            {
                var dataList = MelnoRiaManager.Current.GetSSRFee();
                var list = dataList?.SsrForSegment;
                return list;
            }
        }

        /// <summary>
        /// Rebuilt on each access from `MelnoRiaAncillaryManager.Items`, grouped by upper-cased
        /// segment origin. Origins that differ only in case therefore share one entry.
        /// </summary>
        public Dictionary<string, List<SsrBySegment>> SegmentsUsingJourneyKey
        {
            get
            {
                Dictionary<string, List<SsrBySegment>> dictJourneySegment = new Dictionary<string, List<SsrBySegment>>();

                var journeySegments = MelnoRiaAncillaryManager.Items.GroupBy(u => u.SegmentDetails.Origin?.ToUpper()).Select(grp => grp.ToList()).ToList();

                foreach (var item in journeySegments)
                {
                    dictJourneySegment.Add(item.FirstOrDefault().SegmentDetails.Origin.ToUpper(), item);
                }
                return dictJourneySegment;
            }
        }

        /// <summary>
        /// Rebuilt on each access, grouping `MelnoRiaAncillaryManager.Items` by `SegmentKey` with
        /// one dictionary entry per distinct key.
        /// </summary>
        public Dictionary<string, List<SsrBySegment>> SegmentsUsingSegmentKey
        {
            get
            {
                Dictionary<string, List<SsrBySegment>> dictJourneySegment = new Dictionary<string, List<SsrBySegment>>();

                var journeySegments = MelnoRiaAncillaryManager.Items.GroupBy(u => u.SegmentKey).Select(grp => grp.ToList()).ToList();

                foreach (var item in journeySegments)
                {
                    dictJourneySegment.Add(item.FirstOrDefault().SegmentKey, item);
                }
                return dictJourneySegment;
            }
        }
        #endregion

        #region Stirrup
        /// <summary>
        /// Same check as `CancelProtectionRoutined` but for the stirrup code: the view model is
        /// marked not applied only when neither the journey-level nor the leg-level fee data holds
        /// it.
        /// </summary>
        public void StirrupRoutined()
        {
            var list0 = GetStirrupFromJourneySegment()
                .Where(s => s.SsrCode == StirrupCode)
                .ToList();
            var list1 = GetStirrupFromLegs()
                .SelectMany(x => x.Xsrs)
                .Where(s => s.SsrCode == StirrupCode)
                .Select(x => new SsrDetail()
                {
                    SsrCode = x.SsrCode,
                    ExpenseCode = (Int64)x.PassengerNumber
                })
                .ToList();
            if (list0.Count() <= 0 && list1.Count() <= 0)
            {
                StirrupViewModel.IsApplied = false;
            }
            else if (list0.Count() > 0 || list1.Count() > 0)
            {
                Debug.WriteLine("Stirrup - Not Selected");
            }
        }

        /// <summary>
        /// Segments without details or a departure date sort first, because null compares lowest in
        /// `OrderBy`.
        /// </summary>
        public IEnumerable<SsrBySegment> SegmentsOrdered => Items.OrderBy(x => x.SegmentDetails?.DepartureDate);

        /// <summary>
        /// Leg-level fee data, or an empty list when fee data is missing; nothing here limits it to
        /// stirrup entries.
        /// </summary>
        public List<SsrByLeg> GetStirrupFromLegs()
        {
            var list = MelnoRiaManager.Current.GetSSRFee()?.SsrForLeg;
            if (list != null)
                return list;
            return new List<SsrByLeg>();
        }

        /// <summary>
        /// Journey-level fee data, or an empty list when fee data is missing; callers filter for
        /// the stirrup code themselves.
        /// </summary>
        public List<SsrByJourney> GetStirrupFromJourneySegment()
        {
            var list = MelnoRiaManager.Current.GetSSRFee()?.JourneySsr;
            if (list != null)
            {
                return list;
            }
            return new List<SsrByJourney>();
        }
        #endregion

    }
}
