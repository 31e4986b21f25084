/*
 * Runs the flight search screen and its multi-city legs. Init restores the origin station,
 * deeplink dates, passenger counts capped by configured limits, and any pending recent-search
 * currency and discount. SearchPageAppearing calls Init, may start a search at once, and then
 * moves the departure date up to today at the origin. Multi-city legs are renumbered after a
 * deletion and given callbacks that pass a destination on to the next leg and keep departure dates
 * in leg order. After navigation, BuildFareCode copies a fare code into the booking's SpecialFare
 * and stores it back on GoResourceManager.GoInstance, which, like BookingManager.Instance, is
 * shared state read across these methods.
 */
namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Timers;
    using System.Xml.Linq;
    using global::MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
    using global::MelnoRia.Services.DllCode.MobileServices.Models;
    using global::MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
    using global::MelnoRia.Services.DllCode.MobileViewModels.Models;
    using global::MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
    using global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
    using global::MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
    using global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
    using global::MelnoRia.Services.DllCode.ViewAbstractions;
    using global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
    using global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
    using Newtonsoft.Json;
    using Quabevik.MelnoRia.Services.Helpers;
    using Quabevik.MelnoRia.Services.Models;
    using Quabevik.MelnoRia.Services.Services;
    using Quabevik.MelnoRia.Views.Components;
    using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
    using Quabevik.MelnoRia.Views.Pages;
    using Prism.Commands;
    using Prism.Navigation;
    using Rg.Plugins.Popup.Extensions;
    using Xamarin.Essentials;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;
    using static global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager;
    using Station = global::MelnoRia.Services.DllCode.MobileServices.Models.Station;

    public partial class GoSearchViewModel : SearchViewModel, IGoSearchViewModel, ISearchViewModel
    {
        /// <summary>
        /// A null item is ignored; otherwise the leg is removed, the rest are renumbered, adding is
        /// re-enabled and the callbacks on every remaining leg are assigned again.
        /// </summary>
        private void DeleteRoute(Quabevik.MelnoRia.Views.Components.MultiCitySourceModel itm)
        {
            if (itm != null)
            {
                MultiCitySourceV.Remove(itm);
                // The legs' handlers index the list by Id - 1, so the legs after the removed one move up.
                for (var i = 0; i < MultiCitySourceV.Count; i++) MultiCitySourceV[i].Id = i + 1;
                // After a removal there is room for another leg, so the add option is turned back
                // on.
                CanAddMore = true;
                SubscribeStationSelectedAction();
            }
        }

        /// <summary>
        /// The three callbacks are assigned with '=', so calling this again replaces a leg's
        /// earlier handlers instead of adding more.
        /// </summary>
        private void SubscribeStationSelectedAction()
        {
            foreach (var model in MultiCitySourceV)
            {
                // Changing a leg's origin clears that leg's destination, so the old destination is
                // not kept with the new origin. Any failure is reported, not thrown.
                model.ExternalSelectedOriginStationSetter = (station) =>
                {
                    try
                    {
                        if (station.SelectedDestinationStation != null)
                        {
                            station.SelectedDestinationStation = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        GoAppCenter.Instance.SendException(ex);
                    }
                };
                // Ids start at 1, so MultiCitySourceV[station.Id] is the leg after the changed
                // one. With three legs, leg 2 passes 3 >= 3 and fills an empty origin on the third
                // leg. Leg 3 fails 3 >= 4 and does nothing. An origin the user already chose is
                // not overwritten.
                model.ExternalSelectedDestinationStationSetter = (station) =>
                {
                    if (MultiCitySourceV.Count >= station.Id + 1)
                    {
                        if (MultiCitySourceV[station.Id].SelectedOriginStation == null)
                            MultiCitySourceV[station.Id].SelectedOriginStation = station.SelectedDestinationStation;
                    }
                };
                // Walks every leg and compares it with the changed leg to keep dates in order.
                // Earlier legs dated after the new date are pulled back to it. Later legs dated
                // before it are pushed forward to it. Each moved leg's minimum becomes the date of
                // the leg before it.
                model.ExternalDepartureDateSetter = (station) =>
                {
                    foreach (var fmodel in MultiCitySourceV)
                    {
                        // When leg 1 changes, it takes the date with today as its minimum, and the
                        // second leg (index 1) gets leg 1's date as its minimum. For example,
                        // setting leg 1 to the 10th makes the 10th the earliest date leg 2 can
                        // take.
                        if (station.Id == 1 && fmodel.Id == 1)
                        {
                            fmodel.SearchDepartureDate = station.SearchDepartureDate;
                            fmodel.MinimumAllowedSearchDepartureDate = System.DateTime.Today.Date;
                            MultiCitySourceV[fmodel.Id].MinimumAllowedSearchDepartureDate = MultiCitySourceV[fmodel.Id - 1].SearchDepartureDate;
                        }
                        else
                        {
                            // Example: leg 3 is moved to the 8th while leg 2 is on the 12th. Leg 2
                            // becomes the 8th, and its minimum is leg 1's date.
                            if (fmodel.Id != station.Id && fmodel.Id < station.Id)
                            {
                                if (fmodel.SearchDepartureDate > station.SearchDepartureDate)
                                {
                                    fmodel.SearchDepartureDate = station.SearchDepartureDate;
                                    // Indexing with Id - 2 takes each leg's Id to be one above its
                                    // list position, so the minimum comes from the leg just before
                                    // it.
                                    fmodel.MinimumAllowedSearchDepartureDate = fmodel.Id > 1 ? MultiCitySourceV[fmodel.Id - 2].SearchDepartureDate : System.DateTime.Today.Date;
                                }
                            }
                            else
                            {
                                if (fmodel.Id != station.Id && fmodel.Id > station.Id)
                                {
                                    // The loop runs in list order, so a leg pushed forward is
                                    // already updated when the next leg reads it at Id - 2. For
                                    // example, leg 1 is set to the 15th, leg 2 is on the 11th and
                                    // leg 3 on the 12th. Leg 2 moves to the 15th first, so leg 3
                                    // moves to the 15th with a minimum of the 15th.
                                    if (fmodel.SearchDepartureDate < station.SearchDepartureDate)
                                    {
                                        fmodel.SearchDepartureDate = station.SearchDepartureDate;
                                        fmodel.MinimumAllowedSearchDepartureDate = MultiCitySourceV[fmodel.Id - 2].SearchDepartureDate;
                                    }
                                }
                            }
                        }
                    }
                };
            }
        }

        /// <summary>
        /// Both dates are read before base.Init runs, so the later deeplink assignments use the
        /// values as they stood on entry. Any exception is reported, and the steps after it are
        /// skipped.
        /// </summary>
        public override void Init()
        {
            try
            {
                ShowMoreOptionsButtonText = AppResources.BtnShowMoreOptions;

                DateTime depature;
                // The deeplink date dd1 is used only when the app arrived by deeplink and that
                // date is not in the past. A deeplink dated yesterday falls back to the booking's
                // stored departure date.
                if (!GoResourceManager.GoInstance.IsDeeplink || GoResourceManager.GoInstance.dd1.Date < DateTime.Now.Date)
                {
                    depature = BookingManager.Instance.Booking.SearchDepartureDate;
                }
                else
                {
                    depature = GoResourceManager.GoInstance.dd1;
                }

                // The return date follows the same rule with dd2 and the booking's stored return
                // date.
                DateTime arrival = (!GoResourceManager.GoInstance.IsDeeplink || GoResourceManager.GoInstance.dd2.Date < DateTime.Now.Date) ? BookingManager.Instance.Booking.SearchReturnDate : GoResourceManager.GoInstance.dd2;

                var mapper = DependencyService.Get<IClassMapping>();

                base.Init();
                #region monpass3
                // With no origin yet, the booking's origin is mapped first. The nearest station
                // from LocationManager replaces it when one is found, and that station is also
                // written to the booking.
                if (SelectedOriginStation == null)
                {
                    SelectedOriginStation = mapper.Map<IStationViewModel>(BookingManager.Instance?.Booking?.SelectedOriginStation);

                    Station NearestStation = LocationManager.Instance?.GetNearestStation();
                    if (NearestStation != null)
                    {
                        SelectedOriginStation = mapper.Map<IStationViewModel>(NearestStation);
                        BookingManager.Instance?.SetSelectedOriginStation(NearestStation, true);

                    }
                }
                else
                {
                    // The booking's origin station is null when the station selection page was left with the back button.
                    var getOriginValue = mapper.Map<IStationViewModel>(BookingManager.Instance?.Booking?.SelectedOriginStation);
                    // A null mapping leaves the current selection in place. The selection is then
                    // written back, so the booking and the view model name the same origin.
                    if (getOriginValue != null)
                    {
                        SelectedOriginStation = getOriginValue;
                    }
                    BookingManager.Instance?.SetSelectedOriginStation(mapper.Map<Station>(SelectedOriginStation), false);
                }
                #endregion
                // A deeplink forces the one-way flow and applies the departure date. The return
                // date is applied only when its date is not today.
                if (GoResourceManager.GoInstance.IsDeeplink)
                {
                    BookingManager.Instance.Flow = Flows.OneWay;
                    SearchDepartureDate = depature;
                    this.OnPropertyChanged("searchDepartureDate");
                    if (arrival.Date != DateTime.Now.Date)
                    {
                        SearchReturnDate = arrival;
                    }
                }
                // Each limit is read by key from PassengerLimits. A missing list or key, or a
                // value that is not a number, makes TryParse fail, so the defaults of 9, 4 and 4
                // apply.
                int adultMaxCount;
                if (!int.TryParse(ResourcesManager.Instance?.PassengerLimits?.FirstOrDefault(s => s.Key == "passengerMaxCount")?.Value, out adultMaxCount))
                    adultMaxCount = 9;

                int childMaxCount;
                if (!int.TryParse(ResourcesManager.Instance?.PassengerLimits?.FirstOrDefault(s => s.Key == "CHDMaxCount")?.Value, out childMaxCount))
                    childMaxCount = 4;

                int infantMaxCount;
                if (!int.TryParse(ResourcesManager.Instance?.PassengerLimits?.FirstOrDefault(s => s.Key == "INFTMaxCount")?.Value, out infantMaxCount))
                    infantMaxCount = 4;

                // ADT is used only when it is above 1 and within the adult limit; otherwise the
                // count is 1. With a limit of 9, ADT 3 gives 3 and ADT 12 gives 1.
                AdultCount = GoResourceManager.GoInstance?.ADT > 1 && GoResourceManager.GoInstance?.ADT <= adultMaxCount ? GoResourceManager.GoInstance.ADT : 1;
                // INL is used only when it is within the infant limit, no greater than ADT, and DC
                // is neither "SNR" nor "STU". A lifted comparison with a null instance is false,
                // so the count becomes 0. ADT 2 with INL 3 gives 0.
                InfantCount = GoResourceManager.GoInstance?.INL <= infantMaxCount && GoResourceManager.GoInstance?.INL <= GoResourceManager.GoInstance?.ADT && GoResourceManager.GoInstance?.DC != "SNR" && GoResourceManager.GoInstance?.DC != "STU" ? GoResourceManager.GoInstance.INL : 0;
                // CHD follows the same limit and discount-code rule, with no tie to the adult
                // count.
                ChildCount = GoResourceManager.GoInstance?.CHD <= childMaxCount && GoResourceManager.GoInstance?.DC != "SNR" && GoResourceManager.GoInstance?.DC != "STU" ? GoResourceManager.GoInstance.CHD : 0;

                #region Recent flow
                //Binding recentflight selection autofill
                if (GoResourceManager.GoInstance.IsRecentflow)
                {
                    // Replays the stored multi-city recent search. The flag is cleared at the end
                    // of this block, so the replay happens once per time the flag is set.
                    RecentsearchItemselectionAnsViewUpdation(GoResourceManager.GoInstance.MulticityGoRecentSearch);

                    //binding currency selection 
                    IsCurrencyListVisible = false;
                    // The currency picker shows only when a non-empty list exists and selection is
                    // allowed. With no code matching RecentSearchCurrencyCode, FirstOrDefault
                    // gives null, IndexOf returns -1, and the first currency is chosen instead.
                    if (GoResourceManager.GoInstance.CurrencyPreference != null && GoResourceManager.GoInstance.CurrencyPreference.currencyList != null && GoResourceManager.GoInstance.CurrencyPreference.currencyList.Count > 0)
                    {
                        IsCurrencyListVisible = GoResourceManager.GoInstance.CurrencyPreference.allowCurrencySelection;
                        SelectedCurrencyIndex = GoResourceManager.GoInstance.CurrencyPreference.currencyList.IndexOf(GoResourceManager.GoInstance.CurrencyPreference.currencyList.Where(u => u.code == GoResourceManager.GoInstance.RecentSearchCurrencyCode).FirstOrDefault());
                        if (SelectedCurrencyIndex == -1)
                        {
                            SelectedCurrencyIndex = 0;
                        }
                    }

                    //Binding discount based on discountcode
                    if (!string.IsNullOrWhiteSpace(GoResourceManager.GoInstance?.DC))
                    {
                        // A discount code opens the extra options and the discount panel, then
                        // marks the option whose Value matches DC as checked.
                        ShowMoreOptions();
                        IsDiscountTypeVisible = true;
                        DiscountPassengerViewModel.CurrentPAXType = GoResourceManager.GoInstance?.DC;

                        // The Select lambda unchecks options as a side effect, and only ToList
                        // makes it run. Without ToList, earlier checks would stay set next to the
                        // new one.
                        var filteredList = DiscountPassengerViewModel.Options.Select(c =>
                            {
                                c.IsChecked = false;
                                return c;
                            }
                        ).ToList();

                        DiscountPassengerViewModel.Options = filteredList;
                        DiscountPassengerViewModel.Options.FirstOrDefault(x => x.Value.ToString() == GoResourceManager.GoInstance?.DC).IsChecked = true;
                        CurrentPaxValue = GoResourceManager.GoInstance?.DC;
                    }
                    // Clearing the flag stops later calls to Init from applying the recent search
                    // again.
                    GoResourceManager.GoInstance.IsRecentflow = false;
                }
            }
            #endregion
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
            }
        }

        public Command RotateICons { get; set; }

        #region DiscountPassengerComponent

        public DiscountPassengerComponentViewModel DiscountPassengerViewModel
        {
            get => this._discountPassengerViewModel;
            set => this.SetObservableProperty(ref this._discountPassengerViewModel, value);
        }

        public bool IsAdultEnabled
        {
            get => this._isAdultEnabled;
            set => this.SetObservableProperty(ref this._isAdultEnabled, value);
        }

        public bool IsChildEnabled
        {
            get => this._isChildEnabled;
            set => this.SetObservableProperty(ref this._isChildEnabled, value);
        }

        public bool IsInfantEnabled
        {
            get => this._isInfantEnabled;
            set => this.SetObservableProperty(ref this._isInfantEnabled, value);
        }

        public bool IsDiscountTypeVisible
        {
            get => this._isDiscountTypeVisible;
            set => this.SetObservableProperty(ref this._isDiscountTypeVisible, value);
        }

        public Color AdultBackgroundColor
        {
            get => this._adultBackgroundColor;
            set => this.SetObservableProperty(ref this._adultBackgroundColor, value);
        }

        public Color ChildBackgroundColor
        {
            get => this._childBackgroundColor;
            set => this.SetObservableProperty(ref this._childBackgroundColor, value);
        }

        public Color ApplyBackgroundColor
        {
            get => this._applyBackgroundColor;
            set => this.SetObservableProperty(ref this._applyBackgroundColor, value);
        }
        #endregion DiscountPassengerComponent

        public string ShowMoreOptionsButtonText
        {
            get => this._showMoreOptionsButtonText;
            set => this.SetObservableProperty(ref this._showMoreOptionsButtonText, value);
        }

        public string adultString
        {
            get => this._adultString;
            set => this.SetObservableProperty(ref this._adultString, value);
        }

        public string childString
        {
            get => this._childString;
            set => this.SetObservableProperty(ref this._childString, value);
        }

        public string infantString
        {
            get => this._infantString;
            set => this.SetObservableProperty(ref this._infantString, value);
        }

        public string AdultText
        {
            get => this._adultText;
            set => this.SetObservableProperty(ref this._adultText, value);
        }

        public string PaxSelectedText
        {
            get => this._paxSelectedText;
            set => this.SetObservableProperty(ref this._paxSelectedText, value);
        }

        public Grid PaxSelectView
        {
            get => this._paxSelectView;
            set => this.SetObservableProperty(ref this._paxSelectView, value);
        }

        /// <summary>
        /// Keeps the grid the view passes in so the view model can reach the passenger selector.
        /// </summary>
        public void BindViewToViewModel(Grid PaxGrid)
        {
            this.PaxSelectView = PaxGrid;
        }

        public virtual int SelectedCurrencyIndex
        {
            get => _selectedCurrencyIndex;
            set => SetObservableProperty(ref _selectedCurrencyIndex, value);
        }

        public virtual string selectCurrency
        {
            get => _currencycode;
            set => SetObservableProperty(ref _currencycode, value);
        }

        public bool IsCurrencyListVisible
        {
            get => this._iscurrencyVisible;
            set => this.SetObservableProperty(ref this._iscurrencyVisible, value);
        }

        public string DefaultCurrency
        {
            get => this._defaultCurrency;
            set => this.SetObservableProperty(ref this._defaultCurrency, value);
        }

        public string action
        {
            get => this._action;
            set => this.SetObservableProperty(ref this._action, value);
        }

        public override IStationViewModel SelectedDestinationStation
        {
            get => base.SelectedDestinationStation;
            set
            {
                base.SelectedDestinationStation = value;
                // Each time the destination is set to "Leh", i is incremented. The popup is pushed
                // only when i reaches a multiple of three.
                if (base.SelectedDestinationStation?.DisplayName == "Leh")
                {
                    i++;
                    if (i % 3 == 0)
                    {
                        LehPopUpPage lehPopUpPage = new LehPopUpPage();
                        View.Navigation.PushPopupAsync(lehPopUpPage);
                    }
                }
            }
        }

        public override IStationViewModel SelectedOriginStation
        {
            get => base.SelectedOriginStation;
            set
            {
                base.SelectedOriginStation = value;
            }
        }

        public string CurrentPaxValue { get; set; }

        /// <summary>
        /// BuildFareCode runs only after the base navigation finishes without throwing. Failures
        /// from either step are reported.
        /// </summary>
        protected override async Task NavigateToNextPage()
        {
            try
            {
                await base.NavigateToNextPage();

                BuildFareCode();
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
            }
        }

        /// <summary>
        /// Narrows the fee rules by whether the route is international, then by role code, and
        /// takes the amount for the booking currency.
        /// </summary>
        protected async Task<global::MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.RegionRate> GetRegionRateFromFeeDetail(IEnumerable<global::MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.FeeDetail> feeDetails, string bookingCurrency, string roleCode)
        {
            var isInternationalFeeRules = filterInternationalRules(feeDetails, CheckIsInternational());

            var regionFees = getRegionFeesWithRoleCodeRule(isInternationalFeeRules, roleCode);

            return await getRegionFeeAmount(regionFees, bookingCurrency);
        }

        /// <summary>
        /// An applied employee promo replaces the promotion code before Init runs.
        /// </summary>
        public override void SearchPageAppearing()
        {
            if (GoResourceManager.GoInstance?.EmployeePromo?.IsPromoApplied == true)
            {
                PromotionCode = GoResourceManager.GoInstance?.EmployeePromo?.EmployeePromoCode ?? string.Empty;
            }

            // The first appearance sets the starting dates through compareToServerTime. Later
            // appearances keep whatever dates the user chose.
            if (!_hasSetInitialDates)
            {
                SearchDepartureDate = compareToServerTime(BookingManager.Instance.Booking.SearchDepartureDate);
                SearchReturnDate = compareToServerTime(BookingManager.Instance.Booking.SearchReturnDate, true);

                _hasSetInitialDates = true;
            }

            // For an immediate search, both stations are swapped for the matching entries in the
            // station list by IATA code. If either station or code is missing, the booking is
            // cleared instead. The flag is cleared before Init and the search, so the next
            // appearance does not search again.
            if (BookingManager.Instance.Booking.PerformImmediateSearch)
            {
                var recentSearch = BookingManager.Instance.Booking;

                if (recentSearch.SelectedOriginStation != null && !string.IsNullOrEmpty(recentSearch.SelectedOriginStation.IATACode)
                    && recentSearch.SelectedDestinationStation != null && !string.IsNullOrEmpty(recentSearch.SelectedDestinationStation.IATACode))
                {
                    BookingManager.Instance.Booking.SelectedOriginStation = ResourcesManager.Instance.Stations.FirstOrDefault(x => x.IATACode == recentSearch.SelectedOriginStation.IATACode);
                    BookingManager.Instance.Booking.SelectedDestinationStation = ResourcesManager.Instance.Stations.FirstOrDefault(x => x.IATACode == recentSearch.SelectedDestinationStation.IATACode);
                }
                else
                {
                    BookingManager.Instance.Booking.PerformImmediateSearch = false;
                    BookingManager.Instance.Clear();
                }
                BookingManager.Instance.Booking.PerformImmediateSearch = false;
                Init();
                View.OnBtnSearchFlights(null, null);
            }
            else
            {
                Init();
            }
            // Runs after Init, so the text uses the passenger counts Init just set.
            paxSelectCount();

            // to re-evaluate search dates according to the destination station's hour
            reEvaluateSearchDates();
        }

        /// <summary>
        /// A pending immediate search keeps the booking, so its stations survive until
        /// SearchPageAppearing uses them. The flow is reset to one-way in both cases.
        /// </summary>
        public override void ClearBookingManager()
        {
            if (!BookingManager.Instance.Booking.PerformImmediateSearch)
            {
                BookingManager.Instance.Clear();
            }
            BookingManager.Instance.Flow = Flows.OneWay;
        }

        private void reEvaluateSearchDates()
        {
            if (BookingManager.Instance.Booking.SelectedOriginStation != null)
            {
                // Today is taken at the origin station's time zone. A departure on the 3rd when
                // the origin's date is already the 4th is moved to the 4th. Later dates stay as
                // they are.
                var dateNow = TimeZoneHelper.GetDateToday(BookingManager.Instance.Booking?.SelectedOriginStation?.IATACode ?? string.Empty);
                SearchDepartureDate = SearchDepartureDate < dateNow ? dateNow : SearchDepartureDate;

                this.OnPropertyChanged(nameof(SearchDepartureDate));
            }
        }

        /// <summary>
        /// Returns the default date, replacing any passed date that differs from it, and adds one
        /// day for the return date; for example a default of the 5th gives a return on the 6th.
        /// </summary>
        private DateTime compareToServerTime(DateTime passedDate, bool isReturn = false)
        {
            var defaultDate = TimeZoneHelper.GetDefaultDate();

            var site = isReturn ? 1 : 0;

            return (passedDate.Date != defaultDate.Date ? defaultDate : passedDate).AddDays(site);
        }

        /// <summary>
        /// The fare code kept while the search runs.
        /// </summary>
        public string TemporaryFareCode { get; set; }

        /// <summary>
        /// Sets the booking's special fare from the promo code the search applied, else from the
        /// kept fare code, and returns that code (null when there is none).
        /// </summary>
        private Task<string> assignSpircalFareOperation()
        {
            var code = !string.IsNullOrWhiteSpace(BookingManager.Instance.PriceSummary?.PromotionCode) ? BookingManager.Instance.PriceSummary.PromotionCode : TemporaryFareCode;
            BookingManager.Instance.Booking.SpecialFare = string.IsNullOrWhiteSpace(code) ? null : new SpecialFare { PromoCode = code };
            // No awaiting happens here; the task is already completed when returned.
            return Task.FromResult(code);
        }

        /// <summary>
        /// An empty TemporaryFareCode is first filled from the last applied fare code, so the
        /// previous code is offered again when the search applied no promo.
        /// </summary>
        public async void BuildFareCode()
        {
            if (string.IsNullOrWhiteSpace(TemporaryFareCode))
            {
                TemporaryFareCode = GoResourceManager.GoInstance?.lastappliedFarecode;
            }
            string entry = await assignSpircalFareOperation();

            #region lastappliedFarecode

            // The booking's promo code is stored as the last applied code. When there is no
            // SpecialFare, this stores null, so a cleared fare is not carried into the next
            // search.
            GoResourceManager.GoInstance.lastappliedFarecode = BookingManager.Instance.Booking?.SpecialFare?.PromoCode;
            GoResourceManager.GoInstance.EmiRelatedVerification = BookingManager.Instance.Booking?.EmiRelatedVerification ?? false;

            #endregion
        }

        #region Deeplink search changes
        /// <summary>
        /// Compares country names with "India". Without a destination, the origin alone decides.
        /// With both stations, only two "India" stations count as domestic. Any failure, such as a
        /// null origin, is reported, and false is returned.
        /// </summary>
        public bool CheckIsInternational()
        {
            try
            {
                if (BookingManager.Instance.Booking.SelectedOriginStation.Country.Name.Equals("India") && BookingManager.Instance.Booking.SelectedDestinationStation == null)
                {
                    return false;
                }
                if (!BookingManager.Instance.Booking.SelectedOriginStation.Country.Name.Equals("India") && BookingManager.Instance.Booking.SelectedDestinationStation == null)
                {
                    return true;
                }
                if (BookingManager.Instance.Booking.SelectedOriginStation.Country.Name.Equals("India") && BookingManager.Instance.Booking.SelectedDestinationStation.Country.Name.Equals("India"))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return false;
        }
        #endregion
    }
}
