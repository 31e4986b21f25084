/*
 * Drives the meal-selection page one flight segment at a time, reading and writing the shared
 * GoAncillaryManager singleton. That singleton holds the meal segments, the purchased meals and a
 * segment index that every page in the flow shares. Init binds the page and picks the segment
 * through the SegmentIndex setter, and on an outbound page it preselects meals from the profile's
 * preferred refreshments. The continue command either pushes a page for the return segment or, on
 * the last page, deletes removed meals, sells selected ones, refreshes the booking and merges the
 * results into the purchased meals. Each page leaves when a MessagingCenter hub message arrives.
 */
using System;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using System.Linq;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using Xamarin.Forms;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Services.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Quabevik.MelnoRia.ViewModels.Managers;
using System.Collections.ObjectModel;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using Quabevik.MelnoRia.Services.Extensions;
using Quabevik.MelnoRia.Services.Interfaces;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoMealsViewModel : NavigableViewModel, IGoMealsViewModel
    {
        PassengerMealsSegmentViewModel _currentSegment;
        List<PassengerMealsSegmentViewModel> _segments;
        string _continueButtonText;
        bool _isBusy;
        readonly IResources _goResources;
        /// <summary>
        /// Singleton shared with the other meal pages; it is protected so subclasses overriding
        /// UpdatePurchasedMealsSegment or SetInitialValues can reach it.
        /// </summary>
        protected readonly GoAncillaryManager _goAncillaryManager;
        readonly IGoResourceService _goResourceService;

        public PassengerMealsSegmentViewModel CurrentSegment
        {
            get => _currentSegment;
            set =>SetProperty(ref _currentSegment, value);
        }

        public List<PassengerMealsSegmentViewModel> Segments
        {
            get => _segments;
            // Prism's SetProperty runs the callback only when the list reference changes. More
            // than one segment marks the trip as a round trip, which decides whether continuing
            // opens a return page.
            set => SetProperty(ref _segments, value,
                () => 
                {
                    IsRoundTrip = Segments.Count > 1;
                });
        }

        public string ContinueButtonText
        {
            get => _continueButtonText;
            set =>SetProperty(ref _continueButtonText, value);
        }

        public int SegmentIndex
        {
            get => _segmentIndex;
            // Every change runs setCurrentSegment, so assigning the index is what loads the
            // segment, the title and the button text.
            set => SetProperty(ref _segmentIndex, value,
                setCurrentSegment);
        }

        public bool IsBusy
        {
            get => _isBusy;
            // Shows the loading dialog when set true and hides it when set false. The callback
            // fires only on a real change, so repeated false assignments hide it once.
            set => SetProperty(ref _isBusy, value,
                () =>
                {
                    if (value)
                    {
                        UserDialogsManager.Instance.ShowLoadingDialog("Loading");
                    }
                    else
                    {
                        UserDialogsManager.Instance.HideLoadingDialog();
                    }
                });
        }
        public bool IsRoundTrip { get; set; } = false;
        public bool IsReturn { get; set; } = false;

        public string Title { get; set; }

        public Command ProcessMealsSelectionsCommand { get; set; }

        public IGoMealsPage View { get; set; }
        /// <summary>
        /// Starts at -1 so setCurrentSegment does nothing until Init supplies a real index.
        /// </summary>
        int _segmentIndex = -1;

        public GoMealsViewModel()
        {
            _goAncillaryManager = GoAncillaryManager.Instance;
            _goResources = DependencyService.Get<IResources>();
            _goResourceService = DependencyService.Get<IGoResourceService>();
            Title = _goResources.GetString("GoMeals");
            Segments = _goAncillaryManager.MealsSegments;
            ProcessMealsSelectionsCommand = new Command(processMealsSelections);
        }

        public void SubscribeToNavigationEvents()
        {
            // The subscription has no source filter, so a message from any GoMealsViewModel,
            // including the return page's, makes this instance remove its own page. That way both
            // the outbound and the return pages leave the stack. The handler unsubscribes first so
            // it runs only once.
            MessagingCenter.Subscribe<GoMealsViewModel>(this, "NavigateTo_Hub", (vm) =>
            {
                MessagingCenter.Unsubscribe<GoMealsViewModel>(this, "NavigateTo_Hub");
                View.Navigation.RemovePage((Page)View);
            });
        }

        /// <summary>
        /// Order matters here. Assigning SegmentIndex runs setCurrentSegment, which sets IsReturn.
        /// The checks below rely on that, so profile preferences are applied only on the outbound
        /// page and only when segments exist.
        /// </summary>
        public async Task Init(IGoMealsPage currentPage, int segmentIndex)
        {
            View = currentPage;
            SegmentIndex = segmentIndex;
            SubscribeToNavigationEvents();
            if(Segments == null)
                return;
            if(IsReturn)
                return;
            await AddUserPreferedRefreshments();
        }
    
        /// <summary>
        /// Matches the profile to a passenger by joining the trimmed, lower-cased title, first name
        /// and last name, for example "Mr", "Ann" and "Lee" give "mrannlee". Only passengers on the
        /// first segment's route are matched. Each preferred SSR that is available and not already
        /// added gets SelectedCount set to its quantity, capped at MaximumCount: quantity 3 with
        /// maximum 2 yields 2. Any exception is reported to GoAppCenter and the loading dialog is
        /// hidden.
        /// </summary>
        async Task AddUserPreferedRefreshments()
        {
            IsBusy = true;
            try
            {
                string profilefullname =  UserManager.Instance.Profile.Person.Name.Name.Title.Trim().ToLower() + UserManager.Instance.Profile.Person.Name.Name.FirstName.Trim().ToLower() + UserManager.Instance.Profile.Person.Name.Name.LastName.Trim().ToLower();
                if (_goAncillaryManager.profileRefreshments != null && _goAncillaryManager.profileRefreshments.Any())
                    {
                        foreach (var segment in Segments)
                        {
                        foreach (var passengerMeal in segment.PassengerMeals)
                        {

                            // Passengers in a check-in or manage flow are left untouched; for
                            // every other passenger, each already added meal is marked removable.
                            if (!passengerMeal.isCheckInOrManageFlow())
                            {
                                string passengerFullName = passengerMeal.Name.Title.Trim().ToLower() + passengerMeal.Name.First.Trim().ToLower() + passengerMeal.Name.Last.Trim().ToLower();

                                foreach (var addedsectionmeal in passengerMeal.AddedSectionMeals)
                                {
                                    addedsectionmeal.CanBeRemoved = true;
                                }

                                if (profilefullname == passengerFullName && passengerMeal.DepartureStation == Segments[0].DepartureStation && passengerMeal.ArrivalStation == Segments[0].ArrivalStation)
                                {

                                    var availablemeans = passengerMeal.AvailableMeals.Select(x => x.SsrCode).ToArray();
                                    var availablepreferencelist = _goAncillaryManager.profileRefreshments.Where(x => availablemeans.Contains(x.preferredSSR)).ToList();

                                    foreach (var item in availablepreferencelist)
                                    {
                                        var availableprefferedsssr = passengerMeal.AvailableMeals.FirstOrDefault(x => x.SsrCode == item.preferredSSR);
                                        if (availableprefferedsssr != null)
                                        {
                                            var alreadyaded = passengerMeal.AddedSectionMeals.Any(x => x.SsrCode == item.preferredSSR);

                                            if (!alreadyaded)
                                            {
                                                if (availableprefferedsssr.MaximumCount < item.quantity)
                                                {
                                                    availableprefferedsssr.SelectedCount = availableprefferedsssr.MaximumCount;
                                                }
                                                else
                                                {
                                                    availableprefferedsssr.SelectedCount = item.quantity;
                                                }


                                                // SelectedMealsCount is read before the new meal is
                                                // added, so it holds the count from before this
                                                // addition.
                                                passengerMeal.SelectedMealsCount = passengerMeal.SelectedMeals.Count;
                                                // The command closes over this passenger, so
                                                // removing the meal acts on the right passenger.
                                                availableprefferedsssr.RemoveMealsCommand = new Command<string>((x) => passengerMeal.RemoveMeals(x));
                                                passengerMeal.SelectedMeals.Add(availableprefferedsssr);
                                                passengerMeal.addSelectedMeals();
                                            }
                                        }

                                    }

                                    var profilessr = availablepreferencelist.Select(x => x.preferredSSR).ToList();

                                    // Once preferences are added, any selected meal whose code is
                                    // not among the profile's available SSRs is dropped, so the
                                    // selection mirrors the profile. With no matching preferences
                                    // the selection is left as it is.
                                    if (profilessr.Any())
                                    {
                                        passengerMeal.SelectedMeals.RemoveAll(x => !profilessr.Contains(x.SsrCode));
                                    }
                                }
                            }
                        }
                    }

                    IsBusy = false;
                }
                else
                {

                    // With no stored preferences, a toast invites the user to pick refreshments
                    // from the list instead.
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Title = "Refreshments",
                        Description = "Currently, you don't have any preferred refreshments. Add your refreshments from the below list.",
                        Type = Plugin.Toasts.ToastNotificationType.Info

                    });
                    IsBusy = false;
                }
            }
            catch (Exception ex)
            {
                Services.Helpers.GoAppCenter.Instance.SendException(ex);
                IsBusy = false;
            }
        }

        /// <summary>
        /// SetInitialValues runs once per flow, guarded by HasSetMealPageValues, and then the
        /// shared index is advanced while it does not exceed the segment count. An index past the
        /// end falls back to the first segment. On a round trip, landing on the last segment marks
        /// this page as the return page.
        /// </summary>
        void setCurrentSegment()
        {
            if(SegmentIndex < 0)
                return;

            if (!_goAncillaryManager.HasSetMealPageValues)
                SetInitialValues();

            if (Segments.Count >= _goAncillaryManager.MealsSegmentIndex)
                _goAncillaryManager.MealsSegmentIndex++;

            CurrentSegment = SegmentIndex < Segments.Count() ? Segments[SegmentIndex] : Segments.FirstOrDefault();

            if (IsRoundTrip && CurrentSegment == Segments.LastOrDefault())
                IsReturn = true;

            setContinueButtonText();
        }

        void setContinueButtonText()
        {
            // Outbound round-trip pages read "Next Flight Options", while one-way and return pages
            // use the localized continue text. The title appends the route, for example "(AAA -
            // BBB)".
            ContinueButtonText = IsRoundTrip && !IsReturn ? "Next Flight Options" : _goResources.GetString("ContinueText");
            if (CurrentSegment != null)
            {
                Title = _goResources.GetString("GoMeals") + " (" + CurrentSegment.DepartureStation + " - " + CurrentSegment.ArrivalStation + ")";
            }
        }

        /// <summary>
        /// The IsBusy check stops a second tap from running the submission again while one is in
        /// progress; the finally block always clears it.
        /// </summary>
        async void processMealsSelections()
        {
            if (IsBusy)
            {
                return;
            }

            try
            {
                IsBusy = true;
                // On the outbound page of a round trip nothing is sent yet. The next page submits
                // both segments together, because removal and sale walk all Segments.
                if (IsRoundTrip && !IsReturn)
                {
                    await launchReturnMealsPage();
                    return;
                }

                // Removal runs before sale, and both run even if the first fails. Each returns
                // true when it had nothing to send, so the booking is refreshed unless both calls
                // failed.
                var removeSuccessful = await removeMeals();
                var sellSuccessful = await sellMeals();
                if (removeSuccessful || sellSuccessful)
                {
                    var updateSuccessful = await BookingService.Instance.RetrieveInStateBooking();
                    if (updateSuccessful.DidSucceed)
                    {
                        // After a successful refresh, the shared index is reset and added and
                        // purchased meals are rebuilt. Pending selections are then cleared so a
                        // later submit does not resend them.
                        _goAncillaryManager.MealsSegmentIndex = 0;
                        _goAncillaryManager.UpdateAddedMeals();
                        UpdatePurchasedMealsSegment();
                        clearMeals();
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(updateSuccessful));
                    }
                }
                // Only the last page navigates to the hub, and only when both removal and sale
                // succeeded; otherwise the user stays on the page with the error toast.
                if ((!IsRoundTrip || IsReturn) && removeSuccessful && sellSuccessful)
                    MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Hub");
            }
            finally
            {
                IsBusy = false;
            } 
        }

        /// <summary>
        /// The new page's Init is not awaited, so the push starts while preferences may still be
        /// loading. DecrementMealsSegmentIndex is handed to the page so it can step the shared
        /// index back. Push failures are reported to GoAppCenter rather than thrown.
        /// </summary>
        async Task launchReturnMealsPage()
        {
            var returnMealsPage = DependencyService.Get<IGoMealsPage>(DependencyFetchTarget.NewInstance);
            (returnMealsPage.BindingContext as IGoMealsViewModel)?.Init(returnMealsPage, GoAncillaryManager.Instance.MealsSegmentIndex);
            returnMealsPage.DecrementMealsSegmentIndex = decrementMealsSegmentIndex;
            try
            {
                await ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PushAsync((ContentPage)returnMealsPage);
            }
            catch (Exception ex)
            {
                Services.Helpers.GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Collects the SsrKey of every removed meal across all segments and passengers and deletes
        /// them in one call. With none to delete it builds a successful Result without contacting
        /// the service. A failure shows a toast and returns false.
        /// </summary>
        async Task<bool> removeMeals()
        {
            List<string> ssrKeysToRemove = new List<string>();
            foreach (var segment in Segments)
            {
                foreach (var passengermeal in segment.PassengerMeals)
                {
                    foreach (var removedmeal in passengermeal.RemovedMeals)
                    {
                        ssrKeysToRemove.Add(removedmeal.SsrKey);
                    }
                }
            }
            //no meals to remove
            var removeResult = ssrKeysToRemove.Any() ? await SSRService.Instance.DeleteSsrs(ssrKeysToRemove) : new Result() { DidSucceed = true };
            if (!removeResult.DidSucceed)
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(removeResult));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Keeps the shared index from going below zero.
        /// </summary>
        void decrementMealsSegmentIndex()
        {
            if (_goAncillaryManager.MealsSegmentIndex > 0)
                _goAncillaryManager.MealsSegmentIndex--;
        }

        void clearMeals()
        {
            foreach (var segment in Segments)
            {
                foreach (var passengermeal in segment.PassengerMeals)
                {
                    passengermeal.RemovedMeals.Clear();
                    passengermeal.SelectedMeals.Clear();
                }
            }
        }

        /// <summary>
        /// Maps each selected meal's SsrKey to its SelectedCount and sells them all in one call.
        /// Each key must appear only once, since Dictionary.Add throws on a repeated key. With
        /// nothing selected it returns success without a service call.
        /// </summary>
        async Task<bool> sellMeals()
        {
            Dictionary<string, int> ssrKeysToSell = new Dictionary<string, int>();
            foreach (var segment in Segments)
            {
                foreach (var passengermeal in segment.PassengerMeals)
                {
                    foreach (var selectedmeal in passengermeal.SelectedMeals)
                    {
                        ssrKeysToSell.Add(selectedmeal.SsrKey, selectedmeal.SelectedCount);
                    }
                }
            }
                //no incremental add needed
            var sellResult = ssrKeysToSell.Any() ? await SSRService.Instance.SellSsrsByKey(ssrKeysToSell, false, false) : new Result() { DidSucceed = true };
            if (!sellResult.DidSucceed)
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(sellResult));
                return false;
            }
            return true;
        }

        /// <summary>
        /// With no purchased segments yet, the manager builds them afresh. Otherwise removals are
        /// applied before additions, so the merge starts from purchases without the meals removed
        /// in this submission.
        /// </summary>
        protected virtual void UpdatePurchasedMealsSegment()
        {
            if (!_goAncillaryManager.PurchasedMealsSegments.Any())
            {
                _goAncillaryManager.SetUpMeals(true, SsrBoughtFrom.NewBooking);
                return;
            }

            RemoveItemsFromPurchasedMeals(SsrBoughtFrom.NewBooking);
            AddItemsToPurchasedMeals(SsrBoughtFrom.NewBooking);
        }

        /// <summary>
        /// Tags each selected meal with its source, then finds the purchased segment by departure
        /// and arrival station and the passenger by PassengerKey. A meal already purchased under
        /// the same SsrCode has its count raised and capped at MaximumCount: 1 purchased plus 2
        /// selected with a maximum of 2 gives 2. A new SsrCode is appended.
        /// </summary>
        protected void AddItemsToPurchasedMeals(SsrBoughtFrom mealsBoughtFrom)
        {
            if (Segments == null)
                return;

            foreach (var segment in Segments)
            {
                foreach (var passengerMeal in segment.PassengerMeals)
                {
                    foreach (var selectedMeal in passengerMeal.SelectedMeals)
                    {
                        selectedMeal.SsrBoughtFrom = mealsBoughtFrom;
                        var purchasedSegment = _goAncillaryManager.PurchasedMealsSegments.FirstOrDefault(p => p.ArrivalStation == segment.ArrivalStation && p.DepartureStation == segment.DepartureStation);
                        var purchasedPassengerMeals = purchasedSegment?.PassengerMeals;
                        var matchingPassenger = purchasedPassengerMeals?.FirstOrDefault(p => p.PassengerKey == passengerMeal.PassengerKey);
                        // When no purchased passenger matches, the meal goes into this passenger's
                        // own PurchasedMeals and the passenger is added to the purchased segment's
                        // list.
                        if (matchingPassenger == null)
                        {
                            passengerMeal.PurchasedMeals.Add(selectedMeal);
                            if(purchasedPassengerMeals == null)
                                purchasedPassengerMeals = new ObservableCollection<PassengerMealsViewModel>();
                            purchasedPassengerMeals.Add(passengerMeal);

                            continue;
                        }

                        var matchingMealQuery = matchingPassenger.PurchasedMeals.FirstOrDefault(s => s.SsrCode == selectedMeal.SsrCode);
                        if (matchingMealQuery != null)
                        {
                            matchingMealQuery.SelectedCount += selectedMeal.SelectedCount;
                            if (matchingMealQuery.SelectedCount > matchingMealQuery.MaximumCount)
                            {
                                matchingMealQuery.SelectedCount = matchingMealQuery.MaximumCount;
                            }
                        }
                        else
                        {
                            matchingPassenger.PurchasedMeals.Add(selectedMeal);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes only purchased meals whose SsrCode matches a removed meal and whose source
        /// equals mealsBoughtFrom, so meals with the same code bought in other flows stay. A
        /// segment without a passenger list ends the scan for that passenger.
        /// </summary>
        protected void RemoveItemsFromPurchasedMeals(SsrBoughtFrom mealsBoughtFrom)
        {
            foreach (var segment in Segments)
            {
                foreach (var passengerMeal in segment.PassengerMeals)
                {
                    foreach (var removedMeal in passengerMeal.RemovedMeals)
                    {
                        var segments = _goAncillaryManager.PurchasedMealsSegments.FirstOrDefault(p => p.ArrivalStation == segment.ArrivalStation && p.DepartureStation == segment.DepartureStation);
                        var purchasedPassengerMeals = segments.PassengerMeals;
                        if (purchasedPassengerMeals == null)
                            break;

                        var matchingPassenger = purchasedPassengerMeals.FirstOrDefault(p => p.PassengerKey == passengerMeal.PassengerKey);
                        matchingPassenger?.PurchasedMeals.RemoveAll(m => m.SsrCode == removedMeal.SsrCode && m.SsrBoughtFrom == mealsBoughtFrom);
                    }
                }
            }
        }

        /// <summary>
        /// Builds fresh meal segments in the manager and reloads them here, which recomputes
        /// IsRoundTrip. It then stores the starting index and sets the flag so later pages in the
        /// flow reuse the same data.
        /// </summary>
        protected virtual void SetInitialValues()
        {
            _goAncillaryManager.SetUpMeals(false, SsrBoughtFrom.NewBooking);
            Segments = _goAncillaryManager.MealsSegments;
            _goAncillaryManager.MealsSegmentIndex = SegmentIndex;
            _goAncillaryManager.HasSetMealPageValues = true;
        }
    }
}
