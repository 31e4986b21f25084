/*
 * Runs the passenger-details step of a booking. It keeps one form view model per booked passenger,
 * plus a checklist of the signed-in member's stored passengers that can be ticked to fill those
 * forms. PageInit calls ShowUserDetails, which seeds the first form from the member profile and
 * then starts loadPassengers to append the stored passengers to the checklist. SetPassengerDetails
 * and UpdateGoPassengerForm keep checkedGoPassengers, the per-age-group counters and the form
 * slots in step, and UpdateExistingPassengersItem redraws the checklist labels. Forms that were
 * not filled from the list are tracked by index so that saveNonExistingPassengers can post them as
 * new stored passengers. Submitting validates every form and runs optional GST checks before the
 * base submit; the success hook then saves the primary contact, sells UMNR and wheelchair SSRs and
 * fetches the price summary, in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MelnoRia.Services.DllCode.ViewAbstractions;
using System.Threading.Tasks;
using System.Windows.Input;
using Quabevik.MelnoRia.Services;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using Plugin.Toasts;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using Quabevik.MelnoRia.Services.Services;
using static Quabevik.MelnoRia.Services.Services.GoResourceService;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Quabevik.MelnoRia.ViewModels.Managers;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    /// <summary>
    /// Extends the shared PassengersViewModel and plugs into its submit flow by overriding
    /// PassengerSubmit, OnPassengerSubmitSuccessAsync and NavigateToHub. It also overrides the
    /// navigation subscription hooks and the stored-details toggle.
    /// </summary>
    public class GoPassengersViewModel : global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels.PassengersViewModel,IGoPassengersViewModel
    {
        #region public properties
        /// <summary>
        /// Command for the save passenger button
        /// </summary>
        public ICommand PassengerSaveCommand { get; private set; }
        /// <summary>
        /// Bound to the submit button in the constructor; its can-execute delegate answers false
        /// while IsBusy is set.
        /// </summary>
        public virtual ICommand GoPassengerSubmitCommand { get; private set; }
        public ICommand OnItemChanged { get; private set; }
        /// <summary>
        /// Supplies localized strings for the wheelchair options page title and the GST
        /// confirmation dialog.
        /// </summary>
        private readonly IResources _goResources;
        /// <summary>
        /// Used for data mapping
        /// </summary>
        private readonly IClassMapping _dataMapper;
        /// <summary>
        /// Resolved as a new instance for each view model; used to save the primary contact and to
        /// sell wheelchair SSRs.
        /// </summary>
        private readonly IGoPassengerService _goPassengerservice;
        /// <summary>
        /// Also a new instance per view model; used to fetch all SSRs when none are cached and to
        /// sell the UMNR SSRs.
        /// </summary>
        private readonly IGoSsrService _goSsrService;
        /// <summary>
        /// Replaced on every SellWheelChairAsync call with the wheelchair requests currently picked
        /// on the forms.
        /// </summary>
        private List<PassengerWheelChair> _passengersWithWheelChair = new List<PassengerWheelChair>();
        private GoPassengerViewModel defaultGoPassengerViewModel;
        /// <summary>
        /// ViewModel of the GoPassengerModel.
        /// </summary>
        private GoPassengerViewModel _goPassengerViewModel;
        /// <summary>
        /// ViewModel of the GoPassengerModel that contains default data.
        /// </summary>
        public GoPassengerViewModel DefaultGoPassengerViewModel
        {
            get => _goPassengerViewModel;
            set => SetObservableProperty(ref _goPassengerViewModel, value);
        }
        private bool _showSavePassenger;
        /// <summary>
        /// Only ever set for signed-in users; it stays true while fewer stored passengers are
        /// ticked than there are forms.
        /// </summary>
        public bool ShowSavePassenger
        {
            get => _showSavePassenger;
            set => SetObservableProperty(ref _showSavePassenger, value);
        }
        private int _passengerListViewHeight;
        /// <summary>
        /// The checklist height, at 50 units per row; for example, three stored passengers give
        /// 150.
        /// </summary>
        public int PassengerListViewHeight
        {
            get => _passengerListViewHeight;
            set => SetObservableProperty(ref _passengerListViewHeight, value);
        }


        private ICommand _selectPassengerCommand;

        /// <summary>
        /// scommand to select passenger
        /// </summary>
        public ICommand SelectPassengerCommand
        {
            get => _selectPassengerCommand;
            set
            {
                SetObservableProperty(ref _selectPassengerCommand, value);
            }

        }

        private bool _isPassengerAvailable;
        /// <summary>
        /// if passenger are available then list
        /// </summary>
        public bool IsPassengerAvailable
        {
            // Starts true in the constructor; loadPassengers sets it to false once the server
            // returns at least one stored passenger.
            get => _isPassengerAvailable;

            set
            {
                SetObservableProperty(ref _isPassengerAvailable, value);
            }
        }

        /// <summary>
        /// Backs Passengers; after loadPassengers it refers to the same list object as
        /// GoResourceManager.GoInstance.GoPassengers.
        /// </summary>
        public List<GoPassenger> goPassengers = new List<GoPassenger>();
        /// <summary>
        /// List of all passengers (from the database)
        /// </summary>

        public List<GoPassenger> Passengers
        {
            get => goPassengers;
            set => SetObservableProperty(ref goPassengers, value);
        }
        /// <summary>
        /// Each tuple holds the stored passenger, the checkbox image name and a label such as
        /// "Adult 1", or an empty label when unticked. This class always replaces the whole list
        /// rather than editing it, because a plain List raises no change events of its own.
        /// </summary>
        public List<Tuple<GoPassenger, string, string>> existingPassengers = new List<Tuple<GoPassenger, string, string>>();
        /// <summary>
        /// List of passenger , Image for list of passenger and string for the selected passenger(adult 1,infant 1...)
        /// </summary>
        public List<Tuple<GoPassenger, string, string>> ExistingPassengers
        {
            get => existingPassengers;
            set => SetObservableProperty(ref existingPassengers, value);
        }
        /// <summary>
        /// Re-resolved from DependencyService inside several methods before use, so those calls do
        /// not depend on the constructor's instance.
        /// </summary>
        private IGoResourceService _goResourceService;
        /// <summary>
        /// Indices of newly added GoPassengerViewModel (that are made by toggling the previously existing passenger in the list)
        /// </summary>
        private List<int> nonExistingGoPassengerViewModelIndexes;
        /// <summary>
        /// Mobile phone number.
        /// </summary>
        public string MobileNumber = "";
        /// <summary>
        /// Mobile phone ISD Code.
        /// </summary>
        public string MobileIsdCode = "";
        /// <summary>
        /// User toggles StoreDetails switch .
        /// </summary>
        
        private bool _isSwitchtoggled;

        public bool IsSwitchToggled
        {

            get => _isSwitchtoggled;
            set => SetObservableProperty(ref _isSwitchtoggled, value);
        }


        private bool _canUseStoredPayments;
        /// <summary>
        /// Stored passengers currently ticked, in the order they were ticked; that order sets the
        /// numbering in the checklist labels.
        /// </summary>
        List<GoPassenger> checkedGoPassengers;

        /// <summary>
        /// Constructor of the class
        /// </summary>
        public GoPassengersViewModel()
        {

            // Evaluated once at construction. It is true only for a signed-in user whose profile
            // lists at least one form of payment. When it is false, OnPassengerSubmitSuccessAsync
            // overwrites the profile's name, email and phone with the primary passenger's details.
            _canUseStoredPayments = (UserManager.Instance.IsLoggedIn==true && UserManager.Instance.Profile?.Person?.FormsOfPayment?.Items.Count > 0 );
            MobileNumber = "";
            MobileIsdCode = "";
            _isPassengerAvailable = true;
            _goResources = DependencyService.Get<IResources>();
            _dataMapper = DependencyService.Get<IClassMapping>();
            // NewInstance gives this view model its own service object instead of a shared one.
            _goPassengerservice = DependencyService.Get<IGoPassengerService>(DependencyFetchTarget.NewInstance);
            _goSsrService = DependencyService.Get<IGoSsrService>(DependencyFetchTarget.NewInstance);
            _goResourceService = DependencyService.Get<Quabevik.MelnoRia.Services.Interfaces.IGoResourceService>();
            // The submit command's second delegate is its can-execute check, tied to IsBusy.
            GoPassengerSubmitCommand = new Command(() => PassengerSubmit(), () => !IsBusy);
            PassengerSaveCommand = new Command(saveNonExistingPassengers);


            // These counters feed both the checklist labels and the form-slot arithmetic in
            // UpdateGoPassengerForm, so they start at zero with nothing ticked.
            adultsSelected = 0;
            child_selected = 0;
            infant_selected = 0;

            defaultGoPassengerViewModel = new GoPassengerViewModel();
            checkedGoPassengers = new List<GoPassenger>();
            ExistingPassengers = new List<Tuple<GoPassenger, string, string>>();
            nonExistingGoPassengerViewModelIndexes = new List<int>();
            // At first no form is backed by a stored passenger, so every index is marked as one
            // that saveNonExistingPassengers may post.
            for (int i = 0; i < PassengerViewModels.Count; i++)
            {
                nonExistingGoPassengerViewModelIndexes.Add(i);
            }
            if (UserManager.Instance.IsLoggedIn)
            {
                ShowSavePassenger = true;
            }
            
            // lastDepartureDate starts as the return date and is replaced by the last leg's date
            // for multi-city trips.
            DateTime departureDate = BookingManager.Instance.Booking.DepartureDate;
            DateTime returnDate = BookingManager.Instance.Booking.ReturnDate;
            DateTime lastDepartureDate = BookingManager.Instance.Booking.ReturnDate;

            var selectedtrip = Xamarin.Forms.Application.Current.Properties["SelectedTrip"] as string;

            if (selectedtrip == "MultiCity")
            {
                // For multi-city trips the first and last legs give the date bounds; ".Date" drops
                // the time, and a missing or empty leg list keeps the booking dates.
                departureDate = GoBookingModel.Instance.ListofMultiCity?.FirstOrDefault()?.DepartureDate.Date ?? departureDate;
                lastDepartureDate = GoBookingModel.Instance.ListofMultiCity?.LastOrDefault()?.DepartureDate.Date ?? lastDepartureDate;
            }

            try
            {


                foreach (GoPassengerViewModel goPassengerVm in PassengerViewModels)
                {
                    // Forms without a passenger type code keep whatever birth-date range they
                    // already had.
                    if (!string.IsNullOrEmpty(goPassengerVm.PaxType?.TypeCode))
                    {
                        // As elsewhere in this class, MinDOB holds the most recent allowed birth
                        // date and MaxDOB the oldest.
                        if (goPassengerVm.PaxType.TypeCode == "INF")
                        {
                            // For infants the most recent allowed birth date is the server's
                            // current UTC time, so a newborn can be entered.
                            goPassengerVm.MinDOB = BookingManager.Instance.ServerInfo.ServerTimeUtc;
                            if (selectedtrip == "MultiCity")
                            {
                                goPassengerVm.MaxDOB = lastDepartureDate.AddYears(-goPassengerVm.PaxType.MaximumAge);
                            }
                            else
                            {
                                // The oldest infant birth date is counted back from the last
                                // travel date, which is the return date on round trips and the
                                // departure date otherwise. For example, MaximumAge 2 gives a date
                                // exactly two years before it.
                                goPassengerVm.MaxDOB = BookingManager.Instance.Booking.IsRoundTrip ? returnDate.AddYears(-goPassengerVm.PaxType.MaximumAge) : departureDate.AddYears(-goPassengerVm.PaxType.MaximumAge);
                            }
                        }
                        else
                        {
                            // The youngest birth date for other types is counted from the
                            // departure date; for example, MinimumAge 12 allows births up to 12
                            // years before departure.
                            goPassengerVm.MinDOB = departureDate.AddYears(-goPassengerVm.PaxType.MinimumAge);
                            if (selectedtrip == "MultiCity")
                            {
                                goPassengerVm.MaxDOB = lastDepartureDate.AddYears(-(goPassengerVm.PaxType.MaximumAge + 1)).AddDays(1);
                            }
                            else
                            {
                                // MaxDOB goes back MaximumAge + 1 years and then forward one day
                                // from the last travel date. For example, MaximumAge 11 gives a
                                // date 12 years before the return date, plus one day.
                                goPassengerVm.MaxDOB = BookingManager.Instance.Booking.IsRoundTrip ? returnDate.AddYears(-(goPassengerVm.PaxType.MaximumAge+1)).AddDays(1) : departureDate.AddYears(-(goPassengerVm.PaxType.MaximumAge+1)).AddDays(1);
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // An exception is reported and not rethrown; forms handled before it keep their
                // new ranges and later forms keep their old ones.
                GoAppCenter.Instance.SendException(ex);
            }
        }
        /// <summary>
        /// Posts each form not already backed by a stored passenger as a new stored passenger.
        /// Successful ones are ticked and added to the checklist, and the result is reported in one
        /// summary toast.
        /// </summary>
        private async void saveNonExistingPassengers()
        {
            int newlyAddedPassengers = 0;

            // The loop walks the forms, not the index list, so removing an index inside the loop
            // does not upset the iteration.
            for(int iter = 0; iter < PassengerViewModels.Count; iter++)
            {
                if (nonExistingGoPassengerViewModelIndexes.Contains(iter))
                {
                    GoPassengerViewModel goPassengerViewModel = (GoPassengerViewModel)(PassengerViewModels[iter]);
                    // Forms with an empty first name are skipped silently, while partly filled
                    // forms show a validation toast and are skipped.
                    if (ValidateGoPassengerViewModelForm(goPassengerViewModel))
                    {
                        GoPassenger goPassenger = getGoPassenger(goPassengerViewModel);
                        // Posts run one at a time in form order; each waits for the previous
                        // server call to finish.
                        if ((await AddPassenger(goPassenger)).DidSucceed)
                        {
                            newlyAddedPassengers += 1;
                            // Once saved, the form counts as backed by a stored passenger and is
                            // not posted again on the next save.
                            nonExistingGoPassengerViewModelIndexes.Remove(iter);
                            checkedGoPassengers.Add(goPassenger);
                            addExistingPassenger(goPassenger);
                            // Rebuilds every label, because addExistingPassenger numbers the new
                            // entry only from its group counter.
                            UpdateExistingPassengersItem();
                        }
                    }
                }
            }

            // The count covers only successful posts; failed posts already showed their own error
            // toast in AddPassenger.
            if (newlyAddedPassengers > 0)
            {
                ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast
                {
                    Title = "Passenger",
                    Description = newlyAddedPassengers.ToString() + " passengers saved successfully",
                    Type = Plugin.Toasts.ToastNotificationType.Info
                });
            }
            else
            {
                ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast
                {
                    Title = "Passenger",
                    Description = "No new passengers to save",
                    Type = Plugin.Toasts.ToastNotificationType.Info
                });
            }
        }
        /// <summary>
        /// Appends a newly saved passenger to the checklist as ticked, bumping the counter for its
        /// age group to number it.
        /// </summary>
        private void addExistingPassenger(GoPassenger passenger)
        {
            // Copies the current entries into a fresh list so that the setter receives a new list
            // object.
            List<Tuple<GoPassenger, string, string>> copyExistingPassengers = new List<Tuple<GoPassenger, string, string>>();
            foreach (var item in ExistingPassengers)
            {
                copyExistingPassengers.Add(item);
            }
            var typeAge = getAgeName(passenger);
            int typeIndex = 0;
            // Any age name other than "Adult" or "Child", including an empty one, is counted as an
            // infant here.
            if (typeAge.Equals("Adult"))
            {
                typeIndex = ++adultsSelected;
            }
            else if (typeAge.Equals("Child"))
            {
                typeIndex = ++child_selected;
            }
            else
            {
                typeIndex = ++infant_selected;
            }
            // The label uses the bumped counter; for example, with one adult already ticked,
            // adultsSelected becomes 2 and the label reads "Adult 2".
            copyExistingPassengers.Add(new Tuple<GoPassenger, string, string>(passenger, "checked_checkbox.png", typeAge+" "+typeIndex));
            ExistingPassengers = copyExistingPassengers;

            if (UserManager.Instance.IsLoggedIn)
            {
                ShowSavePassenger = checkedGoPassengers.Count < PassengerViewModels.Count ? true : false;
            }
        }
        /// <summary>
        /// Rebuilds the set of unsaved form indices from scratch, marking every form whose
        /// IsComplete is false.
        /// </summary>
        private void checkEmptyGoPassengerViewModels()
        {
            nonExistingGoPassengerViewModelIndexes = new List<int>();
            for (int i = 0; i < PassengerViewModels.Count; i++)
            {
                if (!((GoPassengerViewModel)(PassengerViewModels[i])).IsComplete)
                {
                    nonExistingGoPassengerViewModelIndexes.Add(i);
                }
            }
            if (UserManager.Instance.IsLoggedIn)
            {
                ShowSavePassenger = checkedGoPassengers.Count < PassengerViewModels.Count ? true : false;
            }
        }
        /// <summary>
        /// Builds a stored-passenger record from a form. Callers reach it only after
        /// ValidateGoPassengerViewModelForm has accepted the form, and it returns null for a null
        /// form.
        /// </summary>
        private GoPassenger getGoPassenger(GoPassengerViewModel goPassengerViewModel)
        {
            if (goPassengerViewModel != null)
            {
                return new GoPassenger
                {
                    Title = goPassengerViewModel.PassengerTitle,
                    FirstName = goPassengerViewModel.FirstName,
                    LastName = goPassengerViewModel.LastName,
                    DateOfBirth = goPassengerViewModel.DOB.Value,
                    Gender = goPassengerViewModel.Gender.ToString(),
                    Nationality = goPassengerViewModel.NationalityCode
                };
            }
            return null;
        }
        /// <summary>
        /// Accepts a form for saving only when it has a first name and passes
        /// IsSavePassengerComplete. A nameless form is rejected quietly, while an incomplete named
        /// form is rejected with a toast.
        /// </summary>
        private bool ValidateGoPassengerViewModelForm(GoPassengerViewModel goPassengerViewModel)
        {
            var localResources = DependencyService.Get<IResources>();
            if (goPassengerViewModel != null && !string.IsNullOrEmpty(goPassengerViewModel.FirstName) && goPassengerViewModel.FirstName.Length > 0)
            {
                if (!goPassengerViewModel.IsSavePassengerComplete)
                {
                    var completeAllFieldsErrorMessage = localResources.GetString("CompleteAllFieldsErrorMessage");
                    // The form's own error message is preferred, and the generic "complete all
                    // fields" text is used only when that message is null or blank.
                    if( goPassengerViewModel?.GetErrorMessage!=null && !string.IsNullOrWhiteSpace(goPassengerViewModel?.GetErrorMessage))
                        completeAllFieldsErrorMessage = goPassengerViewModel?.GetErrorMessage;
                    ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast
                    {
                        Title = localResources.GetString("PassengerDetails"),
                        Description = completeAllFieldsErrorMessage,
                    });
                    return false;
                }
                return true;
            }
            return false;
        }






        /// <summary>
        /// Forwards the primary passenger and trip details to the INetCoreAnalytics dependency. Any
        /// exception is reported and swallowed, so an analytics failure never stops the caller.
        /// </summary>
        public void SendNetCoreAnalytics(string firstname, string lastname, DateTime? dob, string email, string mobile, string gender, string Country, string city,string src, string nationality, string from, string to, string title, string trip_type, string FareType, DateTime departureDate, string revenue, string paxCount, string ticket_value, string currency, DateTime? returnDate) {
            try
            {
                // The argument order differs from this method's own signature: src is passed after
                // ticket_value.
                DependencyService.Get<INetCoreAnalytics>().PassDetails(firstname,lastname,dob,email,mobile,gender,Country,city,nationality, from, to, title, trip_type, FareType, departureDate, revenue, paxCount, ticket_value,src,currency, returnDate);

            }
            catch (Exception e) {
                GoAppCenter.Instance.SendException(e);

            }
        }
        /// <summary>
        /// Adds the passenger.
        /// </summary>
        /// <returns>The passenger.</returns>
        /// <param name="passenger">Passenger.</param>
        public async Task<Result> AddPassenger(Quabevik.MelnoRia.Services.GoPassenger passenger)
        {

            // A null passenger fails at once, with no loading dialog and no toast.
            if (passenger != null)
            {
                UserDialogsManager.Instance.ShowLoadingDialog("Loading");
                Result result = await _goResourceService.PostPassenger(passenger);
                // Success needs all three: the call succeeded, a response object came back, and
                // that object is a MelnoRiaResponseObject whose IsSuccess is true.
                if (result.DidSucceed && result.ResponseObject != null)
                {
                    Quabevik.MelnoRia.Services.Services.GoResourceService.MelnoRiaResponseObject melnoRiaResponseObject = result.ResponseObject as Quabevik.MelnoRia.Services.Services.GoResourceService.MelnoRiaResponseObject;
                    if (melnoRiaResponseObject != null && melnoRiaResponseObject.IsSuccess)
                    {
                        UserDialogsManager.Instance.HideLoadingDialog();
                        return new Result
                        {
                            DidSucceed = true
                        };
                    }
                }
                // Any other outcome shows one generic error toast and closes the loading dialog
                // before reporting failure.
                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = "Error",
                    Description = "An error occured while trying. Please try again after sometime",
                    Type = ToastNotificationType.Error
                });
                UserDialogsManager.Instance.HideLoadingDialog();
                return new Result
                {
                    DidSucceed = false
                };
            }
            return new Result { DidSucceed = false };
        }
        /// <summary>
        /// Sets up all the global actions and callers so this class can communicate with caller classes
        /// </summary>
        public override void SubscribeToNavigationEvents(INavigation navigation)
        {
            try
            {
                // The base subscriptions are set up first, and then this class adds its own
                // handler for wheelchair option requests.
                base.SubscribeToNavigationEvents(navigation);
                // Any GoPassengerViewModel can send "NavigateTo_Options". The handler opens a new
                // options page titled from resources and bound to the sender's OptionsViewModel.
                MessagingCenter.Subscribe<GoPassengerViewModel>(this, "NavigateTo_Options", async (vm) =>
               {
                   IOptionsPage page = DependencyService.Get<IOptionsPage>(DependencyFetchTarget.NewInstance);
                   page.Title = _goResources.GetString("SelectWheelChairText");
                   page.BindingContext = vm.OptionsViewModel;
                   await navigation.PushSingleAsync((Page)page);
               });
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
            }
        }

        public override void UnSubscribeToNavigationEvents()
        {
            base.UnSubscribeToNavigationEvents();
            // MessagingCenter keys the subscription by this instance and message name, so this
            // undoes the subscription made in SubscribeToNavigationEvents.
            MessagingCenter.Unsubscribe<GoPassengerViewModel>(this, "NavigateTo_Options");

        }
        /// <summary>
        /// Method used to fetch the last known WheelChair Dependency state.
        /// </summary>
        /// <returns>The state of the passengers with wheelchair selection.</returns>
        public async Task<Result> SellWheelChairAsync()
        {
            // updatedState is never changed, so the no-wheelchair path always reports success.
            bool updatedState = true;
            // Collects the PassengerWheelChair of each form whose WheelChairSelected is non-empty;
            // forms without a choice are left out.
            _passengersWithWheelChair = PassengerViewModels.OfType<GoPassengerViewModel>().Where(p => !string.IsNullOrEmpty(p.WheelChairSelected)).Select(p => p.PassengerWheelChair).ToList();

            if (_passengersWithWheelChair.Count > 0)
            {
                // On success the sold requests are added to the shared
                // WheelChairsPaxWithWheelChairList kept by the resource service.
                return await updateWheelChairListState(_passengersWithWheelChair, _goPassengerservice.SellPassengerWheelChairSsr, _goResourceService.WheelChairsPaxWithWheelChairList, true);
            }
            return new Result { DidSucceed = updatedState };
        }




        /// <summary>
        /// Driver logic used to add or remove passengers with WheelChairs 
        /// </summary>
        /// <returns>The wheel chair list state.</returns>
        /// <param name="paxWheelChair">Pax wheel chair.</param>
        /// <param name="updateAction">Update action</param>
        /// <param name="wheelChairListToUpdate">Wheel chair list to update list.</param>
        /// <param name="isSell">If set to <c>true</c> is sell.</param>
        /// <typeparam name="T">T is of type PassengerWheelChair - to form a generic method</typeparam>
        private async Task<Result> updateWheelChairListState<T>(List<T> paxWheelChair, Func<List<T>, Task<Result>> updateAction, List<PassengerWheelChair> wheelChairListToUpdate, bool isSell)
            where T : PassengerWheelChair
        {
            Result result;
            // An empty request list succeeds without calling updateAction, so no server call is
            // made.
            if (paxWheelChair.Count > 0)
            {
                result = await updateAction(paxWheelChair);
                if (result.DidSucceed)
                {
                    // On success a sale appends the requests to the tracked list, and a removal
                    // deletes entries matching on both PassengerKey and WheelChairCode. On failure
                    // the list is left untouched and the action's result is returned.
                    if (isSell)
                        wheelChairListToUpdate.AddRange(paxWheelChair);
                    else
                        wheelChairListToUpdate.RemoveAll(goPassengerVm => paxWheelChair.Any(y => goPassengerVm.PassengerKey == y.PassengerKey && goPassengerVm.WheelChairCode == y.WheelChairCode));
                }
            }
            else
                result = new Result { DidSucceed = true };
            return result;
        }
        /// <summary>
        /// Mehtod Called on the success of the passenger addtion.
        /// </summary>
        /// <returns></returns>
        protected override async Task<Result> OnPassengerSubmitSuccessAsync()
        {
            // The first form is treated as the primary passenger, and the booking contact is
            // mapped from it.
            var primaryPassenger = (PassengerViewModels[0] as GoPassengerViewModel);
            BookingContact bookingContact = _dataMapper.Map<BookingContact>(primaryPassenger);
            try
            {
                // A ticked notification box maps to IncludeMe; an unticked or missing form maps to
                // ExcludeMe.
                bookingContact.MarketingNotificationPreference = (primaryPassenger?.NotificationCheckBox ?? false) ? NotificationPreference.IncludeMe : NotificationPreference.ExcludeMe;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            this.IsBusy = true;
            //HTTP calls need to be invoked once so storing the result of the SSR fetch all from ViewModel-> booking hub to passengers tab, just to avoid the call
            if (AncillaryManager.Instance.SsrAvailability?.JourneySsrs == null || AncillaryManager.Instance.SsrAvailability?.JourneySsrs.Count == 0)
            {
                // SSR availability must be loaded before SellAllUMNRSSRs, which reads it from
                // AncillaryManager. The fetch runs only when no journey SSRs are cached yet.
                if (!(await ((ISSRService)_goSsrService).FetchAllSSRS()).DidSucceed)
                {
                    return new Result { DidSucceed = false };
                }
            }
            //Add primary passenger to db
            if (!(await _goPassengerservice.AddOrUpdatePrimaryContactAsync(bookingContact)).DidSucceed)
            {
                // If the primary contact is not saved, the method stops before any SSR is sold.
                IsBusy = false;
                return new Result { DidSucceed = false };
            }
            // Only bookings whose discount code is "UMNR" sell UMNR SSRs, and their failure stops
            // the flow before the wheelchair sale.
            if(BookingManager.Instance.Booking.DiscountCode == "UMNR")
            {
                Result UMNRDidSucceed = await SellAllUMNRSSRs();
                if (!UMNRDidSucceed.DidSucceed)
                {
                    IsBusy = false;
                    return UMNRDidSucceed;
                }
            }
            //SELL Wheel chair
            Result SSRDidSucceed = await SellWheelChairAsync();
            // A failed wheelchair sale ends the flow, and the price summary is not fetched.
            if (!SSRDidSucceed.DidSucceed)
            {
                IsBusy = false;
                return SSRDidSucceed;
            }

            if (!_canUseStoredPayments)
            {
                // Without stored payments, the in-memory profile is made to describe the primary
                // passenger, because the later steps read it.
                var emailAddress = new PersonEmailAddress { EmailAddress = primaryPassenger.Email, Default = true };
                UserManager.Instance.Profile.Person.Name.Name.FirstName = primaryPassenger?.FirstName;
                UserManager.Instance.Profile.Person.Name.Name.LastName = primaryPassenger?.LastName;
                // When the list has no equal entry, it is cleared and left holding only this
                // address.
                if (!UserManager.Instance.Profile.Person.EmailAddresses.Items.Contains(emailAddress))
                {
                    UserManager.Instance.Profile?.Person?.EmailAddresses?.Items.Clear();
                    UserManager.Instance.Profile?.Person?.EmailAddresses?.Items?.Add(emailAddress);
                }
                // The phone is the ISD code and the number joined with no separator; for example,
                // "44" and "7000" become "447000".
                UserManager.Instance.Profile.Person.HomePhoneNumber = new PersonPhoneNumber(new global::MelnoRia.Services.DllCode.MobileServices.Models.PhoneNumber { Number = primaryPassenger.MobileIsdCode + primaryPassenger.MobileNumber });
            }

            // The price summary result becomes the result of the whole success hook.
            return await BookingService.Instance.RetrievePriceSummary();
        }

        protected override void NavigateToHub(INavigation navigation)
        {
            // A new hub page is resolved each time; its binding context is cast to GoHubViewModel.
            IHubPage page = DependencyService.Get<IHubPage>(DependencyFetchTarget.NewInstance);
            GoHubViewModel viewModel = (GoHubViewModel)page.BindingContext;

            // The push is not awaited, so the method returns before navigation completes.
            navigation.PushAsync((Page)page);
        }

        protected override async void PassengerSubmit()
        {
            try
            {
                // IsBusy turns the submit command's can-execute delegate false; each early exit
                // below clears IsBusy itself.
                IsBusy = true;
                // Every submit attempt resets the refreshment-visited and insurance-purchased
                // flags before anything is validated.
                Quabevik.MelnoRia.ViewModels.Managers.GoAncillaryManager.Instance.VisitedRefreshment = false;
                Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance.InsuranceAlreadyPurchased = false;
                // ValidatePassenger shows its own toast and clears IsBusy when it fails, so no
                // else branch is needed.
                if (ValidatePassenger() == true)
                {
                    if (GoHelper.CheckInternetConnection())
                    {
                        GoPassengerViewModel firstPaxDetails = (GoPassengerViewModel)(PassengerViewModels.FirstOrDefault());
                        GstViewModel gstViewmodel;
                        // The GST path runs only when GST is enabled and a first form exists;
                        // otherwise the base submit runs directly.
                        if (firstPaxDetails != null && GstViewModel.IsGstEnabled)
                        {
                            // The currency comes from the origin station and falls back to the
                            // price summary's booking currency.
                            string Currency = BookingManager.Instance?.Booking?.SelectedOriginStation?.CurrencyCode ?? BookingManager.Instance?.PriceSummary?.BookingCurrency;
                            try
                            {
                                // The passenger count is adults + infants + children as text; for
                                // example, 2 + 1 + 1 gives "4". The trip type is "Twoway" for
                                // round trips and "Oneway" otherwise.
                                this.SendNetCoreAnalytics(
                                    firstPaxDetails.FirstName,
                                    firstPaxDetails.LastName,
                                    firstPaxDetails.DOB.GetValueOrDefault().Date,
                                    firstPaxDetails.Email,
                                    firstPaxDetails.MobileNumber,
                                    firstPaxDetails.Gender.ToString(),
                                    firstPaxDetails.NationalityCode,
                                    String.Empty,
                                    "App",
                                    firstPaxDetails.NationalityCode,
                                    BookingManager.Instance.Booking.SelectedOriginStation.IATACode,
                                    BookingManager.Instance.Booking.SelectedDestinationStation.IATACode,
                                    firstPaxDetails.PassengerTitle,
                                    BookingManager.Instance.Booking.IsRoundTrip ? "Twoway" : "Oneway",
                                    BookingManager.Instance.Booking.FlightFares[0].Fare.ProductClass,
                                    BookingManager.Instance.Booking.DepartureDate.Date,
                                    String.Empty,
                                    (BookingManager.Instance?.Booking.AdultCount + BookingManager.Instance?.Booking?.InfantCount + BookingManager.Instance?.Booking?.ChildCount).ToString(),
                                    TotalCost.ToString("0.00"),
                                    Currency,
                                    BookingManager.Instance.Booking.IsRoundTrip ? BookingManager.Instance.Booking.ReturnDate.Date : (DateTime?)null
                                    );
                            }
                            catch (Exception ex)
                            {
                                GoAppCenter.Instance.SendException(ex);
                            }
                            gstViewmodel = firstPaxDetails.GstPassenger;
                            // GST details are validated before anything is submitted; on failure a
                            // toast appears only if there is an error message.
                            var validateGst = await gstViewmodel.ValidateGst();
                            if (validateGst.DidSucceed == false)
                            {
                                if (validateGst.ErrorMessage != null)
                                {
                                    ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(validateGst));
                                }
                                IsBusy = false;
                                return;
                            }
                            // IsBusy is cleared before the dialog so the page is usable while the
                            // user decides. Declining returns with IsBusy already false.
                            if (gstViewmodel.IsGstChecked && !gstViewmodel.IsGstSubmitted)
                            {
                                IsBusy = false;
                                if (await Xamarin.Forms.Application.Current.MainPage.DisplayAlert(_goResources.GetString("Notification"), _goResources.GetString("GstConfirmationDescriptionText"), _goResources.GetString("ConfirmTextBig"), _goResources.GetString("DismissTextBig")))
                                {
                                    IsBusy = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            // The base submit runs before the GST submission.
                            await base.PassengerSubmitAsync();

                            //Now Submit the detail to server
                            if (gstViewmodel.IsGstChecked && !gstViewmodel.IsGstSubmitted)
                            {
                                // The GST number is recorded for the payment step before the GST
                                // submission is made.
                                GoResourceManager.GoInstance.FinishPayment = new FinishPayment() { gst = gstViewmodel.GSTNumber };
                                var result = await firstPaxDetails.GstPassenger.PassengerGstSubmit();
                                if (result.DidSucceed == false)
                                {
                                    if (!string.IsNullOrEmpty(result.ErrorMessage))
                                    {
                                        ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
                                    }
                                    IsBusy = false;
                                    return;
                                }
                            }
                            // Clearing these locals has no effect beyond this method.
                            gstViewmodel = null;
                        }
                        else
                        {
                            await base.PassengerSubmitAsync();
                        }
                        firstPaxDetails = null;
                    }
                    else
                    {
                        // Without a network connection, nothing is submitted and a warning toast
                        // is shown.
                        this.IsBusy = false;
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = ToastNotificationType.Warning,
                            Title = AppResources.Warning,
                            Description = AppResources.ThereIsNoActiveNetwork
                        });


                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        public bool ValidatePassenger()
        {
            IResources localResources = DependencyService.Get<IResources>();

            // Stops at the first incomplete form and reports only that form's error. An empty form
            // list passes.
            foreach (IPassengerViewModel passengerViewModel in PassengerViewModels)
            {
                if (!passengerViewModel.IsComplete)
                {
                    var completeAllFieldsErrorMessage = localResources.GetString("CompleteAllFieldsErrorMessage");
                    if (passengerViewModel?.GetErrorMessage != null && !string.IsNullOrWhiteSpace(passengerViewModel?.GetErrorMessage))
                        completeAllFieldsErrorMessage = passengerViewModel?.GetErrorMessage;
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Title = localResources.GetString("PassengerDetails"),
                        Description = completeAllFieldsErrorMessage
                    });
                    IsBusy = false;
                    return false;
                }
            }
            return true;
        }

        protected T ReturnValueWithChanges<T>(T originalValue, T newValue)
        {
            // Returns newValue when it is non-null and either originalValue is null or their
            // ToString() texts differ. If nothing changed, a DateTime original is returned, and
            // any other type gives default(T). For example, (1, 2) returns 2, (1, 1) returns 0,
            // and ("A", "A") returns null.
            if ((originalValue == null) && (newValue != null))
                return newValue;
            else if ((originalValue != null) && (newValue != null) && (originalValue.ToString() != newValue.ToString()))
                return newValue;
            else if (originalValue is DateTime)
                return originalValue;
            else
                return default(T);
        }

        /// <summary>
        /// Gets the user details and stores them into variables
        /// </summary>
        /// <returns>The user details.</returns>
        public virtual async void ShowUserDetails()
        {
            try
            {
                // Stays an empty UserDetails unless the signed-in profile fetch below succeeds, so
                // the phone and address lookups later find nothing.
                UserDetails userDetails = new UserDetails();

                // Senior ("SNR") and unaccompanied-minor ("UMNR") bookings override the age ranges
                // set in the constructor, for every form.
                if (BookingManager.Instance.Booking.DiscountCode == "SNR")
                {
                    try{ 
                        //Passengers begin at age 60. 
                        foreach (GoPassengerViewModel passengerViewModel in PassengerViewModels)
                        {
                            // The senior range runs from 60 years before departure (most recent
                            // birth date) back to 100 years before it, and the preset DOB sits at
                            // the 60-year edge.
                            passengerViewModel.MinDOB = BookingManager.Instance.Booking.DepartureDate.AddYears(-60);
                            passengerViewModel.MaxDOB = BookingManager.Instance.Booking.DepartureDate.AddYears(-100);
                            passengerViewModel.DOB = BookingManager.Instance.Booking.DepartureDate.AddYears(-60);
                        }
                    }
                    catch (Exception ex) {
                        GoAppCenter.Instance.SendException(ex);
                    }
                }
                else if (BookingManager.Instance.Booking.DiscountCode == "UMNR")
                {
                    try { 
                        //Passengers begin at age 5.
                        foreach (GoPassengerViewModel passengerViewModel in PassengerViewModels)
                        {
                            // The UMNR range runs from 5 years before departure back to 12 years
                            // before departure plus two days, and the preset DOB sits at the
                            // 5-year edge.
                            passengerViewModel.MinDOB = BookingManager.Instance.Booking.DepartureDate.AddYears(-5);
                            passengerViewModel.MaxDOB = BookingManager.Instance.Booking.DepartureDate.AddYears(-12).AddDays(+2);
                            passengerViewModel.DOB = BookingManager.Instance.Booking.DepartureDate.AddYears(-5);
                        }
                    }catch (Exception ex) {
                        GoAppCenter.Instance.SendException(ex);
                    }
                }
                // When the country tax option is enabled and GoHelper.CheckNullString passes for
                // the chosen code, that code becomes the first form's nationality.
                if (GoResourceManager.GoInstance?.ExCountriesTax?.Enable == true)
                {
                    if (GoHelper.CheckNullString(GoResourceManager.GoInstance?.ExCountriesTax?.UserSelectedCountryCode))
                    {
                        if (PassengerViewModels?.Count > 0)
                        {
                            var selectedPassenger = (GoPassengerViewModel)(PassengerViewModels.FirstOrDefault());
                            if (selectedPassenger != null)
                            {
                                selectedPassenger.NationalityCode = GoResourceManager.GoInstance?.ExCountriesTax?.UserSelectedCountryCode ?? selectedPassenger.NationalityCode;
                            }
                        }
                    }
                }

                GoPassengerViewModel selectedPassenger1 = (GoPassengerViewModel)(PassengerViewModels.FirstOrDefault());
                _goResourceService = DependencyService.Get<Quabevik.MelnoRia.Services.Interfaces.IGoResourceService>();

                // The member profile is fetched only for signed-in users; it supplies the phone
                // number and address used below.
                if (UserManager.Instance.IsLoggedIn)
                {
                
                    var result = await _goResourceService.GetMemberProfile();
                    if (result != null && result.DidSucceed)
                    {
                        var Object = result.ResponseObject;
                        if (Object != null)
                        {
                            userDetails = (UserDetails)Object;
                        }
                    }
                
                }
                

                // MemberProfile comes from the base class and is separate from the userDetails
                // fetched above.
                if (MemberProfile != null)
                {

                    // On UMNR bookings the first form is not filled from the profile, but the
                    // stored-passenger list still loads below.
                    if (BookingManager.Instance.Booking.DiscountCode != "UMNR")
                    {
                        selectedPassenger1.FirstName = MemberProfile?.Person?.Name?.Name?.FirstName;
                        selectedPassenger1.LastName = MemberProfile?.Person?.Name?.Name?.LastName;

                        if (BookingManager.Instance.Booking.DiscountCode == "SNR")
                        {
                            var profiledob = MemberProfile?.Person?.DateOfBirth ?? DateTime.Now;
                            DateTime TodayforAge = BookingManager.Instance.Booking.DepartureDate;
                            var totalage = TodayforAge.Year - profiledob.Year;
                            // Counts age on the departure date, taking one off when the birthday
                            // has not yet come that year. For example, a year difference of 61
                            // with the birthday two months after departure gives 60.
                            totalage = ((TodayforAge.Month < profiledob.Month) || ((TodayforAge.Month == profiledob.Month) && (TodayforAge.Day < profiledob.Day))) ? totalage - 1 : totalage;
                            // Seniors aged 60 or more keep their profile birth date. Younger ones,
                            // or a missing birth date that falls back to now, get the date exactly
                            // 60 years before departure.
                            selectedPassenger1.DOB = totalage >= 60 ? MemberProfile?.Person?.DateOfBirth : BookingManager.Instance.Booking.DepartureDate.AddYears(-60);
                        }
                        else
                        {
                            selectedPassenger1.DOB = UserManager.Instance.Profile?.Person?.DateOfBirth;
                        }

                        selectedPassenger1.Email = UserManager.Instance.Profile?.Person?.PersonalEmailAddress?.EmailAddress;
                        // The loop does not break, so if several titles share the key the last
                        // match wins.
                        for (int i = 0; i < selectedPassenger1.Titles.Count; i++)
                        {
                            if (MemberProfile?.Person?.Name?.Name?.Title == (selectedPassenger1?.Titles)[i]?.TitleKey)
                            {
                                selectedPassenger1.SelectedTitleIndex = i;
                            }
                        }
                        // Takes the phone entry flagged as default.
                        var extractedNumber = userDetails?.phoneNumbers?.Where(u => u.@default).FirstOrDefault()?.number;

                        if (extractedNumber != null)
                        {
                            // The text is split on '-': part one is the ISD code and part two the
                            // number, so "44-7000" gives ISD "44" and number "7000".
                            var numbers = extractedNumber.Split('-');
                            selectedPassenger1.MobileNumber = numbers[1];
                            selectedPassenger1.MobileIsdCode = numbers[0];
                            this.MobileNumber = numbers[1];
                            this.MobileIsdCode = numbers[0];
                            if (!string.IsNullOrEmpty(this.MobileIsdCode))
                            {
                                // The ISD code is also kept in this view model so that
                                // UpdateGoPassengerForm can restore it when the member is ticked
                                // again, and it is broadcast to listeners of "ISDAutoPopulate".
                                MessagingCenter.Send<GoPassengersViewModel, string>(this, "ISDAutoPopulate", this.MobileIsdCode);
                            }
                        }
                        var defaultNationality = userDetails?.addresses?.FirstOrDefault()?.countryCode;
                        // The first form now holds the member, so it is no longer posted as a new
                        // stored passenger.
                        nonExistingGoPassengerViewModelIndexes.Remove(0);

                        GoPassenger userPassenger = new GoPassenger();
                        userPassenger.FirstName = selectedPassenger1.FirstName;
                        userPassenger.LastName = selectedPassenger1.LastName;
                        // The member also becomes the first checklist entry, ticked, and is built
                        // from what the first form now holds.
                        userPassenger.DateOfBirth = (DateTime)selectedPassenger1.DOB;
                        userPassenger.Title = MemberProfile?.Person?.Name?.Name?.Title;
                        userPassenger.Nationality = defaultNationality;
                        string typeAge = getAgeName(userPassenger);
                        // The counter for the member's age group is set to 1, not incremented,
                        // because the checklist is rebuilt here from scratch.
                        if (typeAge.Equals("Adult"))
                        {
                            adultsSelected = 1;
                        }
                        else if (typeAge.Equals("Child"))
                        {
                            child_selected = 1;
                        }
                        else if (typeAge.Equals("Infant"))
                        {
                            infant_selected = 1;
                        }
                        var newExistingPassengers = new List<Tuple<GoPassenger, string, string>>();

                        // This list replaces any earlier checklist, so the member is always the
                        // first entry.
                        newExistingPassengers.Add(new Tuple<GoPassenger, string, string>(userPassenger, "checked_checkbox.png", getAgeName(userPassenger) + " 1"));
                        ExistingPassengers = newExistingPassengers;
                        checkedGoPassengers.Add(userPassenger);
                    }

                    // Not awaited. It starts after the member entry is in place, so the stored
                    // passengers are appended after it.
                    loadPassengers();
                }
                else
                {
                    // Without a member profile, the first form is reset to blank fields and its
                    // most recent allowed birth date.
                    selectedPassenger1.SelectedTitleIndex = -1;
                    selectedPassenger1.FirstName = "";
                    selectedPassenger1.LastName = "";
                    selectedPassenger1.DOB = selectedPassenger1.MinDOB;
                    selectedPassenger1.FullNameWithTitle = "";
                    selectedPassenger1.MobileNumber = "";
                    selectedPassenger1.Email = "";
                    selectedPassenger1.Gender = Gender.Male;
                    selectedPassenger1.MobileIsdCode = "";
                }
                // Recomputed after the member may have been ticked, so one booked passenger plus
                // the member hides the save button.
                if (UserManager.Instance.IsLoggedIn)
                {
                    ShowSavePassenger = checkedGoPassengers.Count < PassengerViewModels.Count ? true : false;
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Copies each listed property from the second argument onto the first. Assignments do not
        /// clone, so any class-typed values end up shared between the two view models.
        /// </summary>
        private void copyGoPassengerViewModel(GoPassengerViewModel sourceGoPassengerViewModel, GoPassengerViewModel destGoPassengerViewModel)
        {
            sourceGoPassengerViewModel.Currency = destGoPassengerViewModel.Currency;
            sourceGoPassengerViewModel.DOB = destGoPassengerViewModel.DOB;
            sourceGoPassengerViewModel.Email = destGoPassengerViewModel.Email;
            sourceGoPassengerViewModel.EmergencyPhoneAreaCode = destGoPassengerViewModel.EmergencyPhoneAreaCode;
            sourceGoPassengerViewModel.EmergencyPhoneAreaCode = destGoPassengerViewModel.EmergencyPhoneAreaCode;
            sourceGoPassengerViewModel.EmergencyPhoneIsdCode = destGoPassengerViewModel.EmergencyPhoneIsdCode;
            sourceGoPassengerViewModel.EmergencyPhoneNumber = destGoPassengerViewModel.EmergencyPhoneNumber;
            sourceGoPassengerViewModel.FirstName = destGoPassengerViewModel.FirstName;
            sourceGoPassengerViewModel.FullName = destGoPassengerViewModel.FullName;
            sourceGoPassengerViewModel.FullNameWithTitle = destGoPassengerViewModel.FullNameWithTitle;
            sourceGoPassengerViewModel.Gender = destGoPassengerViewModel.Gender;
            sourceGoPassengerViewModel.goPassengers = destGoPassengerViewModel.goPassengers;
            sourceGoPassengerViewModel.EmergencyPhoneAreaCode = destGoPassengerViewModel.EmergencyPhoneAreaCode;
            sourceGoPassengerViewModel.GstPassenger = destGoPassengerViewModel.GstPassenger;
            sourceGoPassengerViewModel.Icon = destGoPassengerViewModel.Icon;
            sourceGoPassengerViewModel.Info = destGoPassengerViewModel.Info;
            sourceGoPassengerViewModel.IsBusy = destGoPassengerViewModel.IsBusy;
            sourceGoPassengerViewModel.IsEmailValid = destGoPassengerViewModel.IsEmailValid;
            sourceGoPassengerViewModel.IsFirstNameComplete = destGoPassengerViewModel.IsFirstNameComplete;
            sourceGoPassengerViewModel.IsLastNameComplete = destGoPassengerViewModel.IsLastNameComplete;
            sourceGoPassengerViewModel.IsPassengerAvailable = destGoPassengerViewModel.IsPassengerAvailable;
            sourceGoPassengerViewModel.LastName = destGoPassengerViewModel.LastName;
            sourceGoPassengerViewModel.MaxDOB = destGoPassengerViewModel.MaxDOB;
            sourceGoPassengerViewModel.MinDOB = destGoPassengerViewModel.MinDOB;
            sourceGoPassengerViewModel.MobileIsdCode = destGoPassengerViewModel.MobileIsdCode;
            sourceGoPassengerViewModel.MobileNumber = destGoPassengerViewModel.MobileNumber;
            sourceGoPassengerViewModel.NationalityCode = destGoPassengerViewModel.NationalityCode;
            sourceGoPassengerViewModel.OnGlobalMenuSelect = destGoPassengerViewModel.OnGlobalMenuSelect;
            sourceGoPassengerViewModel.OptionsViewModel = destGoPassengerViewModel.OptionsViewModel;
            sourceGoPassengerViewModel.PassengerKey = destGoPassengerViewModel.PassengerKey;
            sourceGoPassengerViewModel.Passengers = destGoPassengerViewModel.Passengers;
            sourceGoPassengerViewModel.PassengerTitle = destGoPassengerViewModel.PassengerTitle;
            sourceGoPassengerViewModel.PaxType = destGoPassengerViewModel.PaxType;
            sourceGoPassengerViewModel.PaxTypeAndNumber = destGoPassengerViewModel.PaxTypeAndNumber;
            sourceGoPassengerViewModel.PromotionCode = destGoPassengerViewModel.PromotionCode;
            sourceGoPassengerViewModel.QuotedAmount = destGoPassengerViewModel.QuotedAmount;
            sourceGoPassengerViewModel.SelectedCountryCode = destGoPassengerViewModel.SelectedCountryCode;
            sourceGoPassengerViewModel.SelectedNationalityIndex = destGoPassengerViewModel.SelectedNationalityIndex;
            sourceGoPassengerViewModel.SelectedTitleIndex = destGoPassengerViewModel.SelectedTitleIndex;
            sourceGoPassengerViewModel.ShouldAllowSlidingMenu = destGoPassengerViewModel.ShouldAllowSlidingMenu;
            sourceGoPassengerViewModel.Subtitle = destGoPassengerViewModel.Subtitle;
            sourceGoPassengerViewModel.Title = destGoPassengerViewModel.Title;
            sourceGoPassengerViewModel.Titles = destGoPassengerViewModel.Titles;
            sourceGoPassengerViewModel.TotalCost = destGoPassengerViewModel.TotalCost;
            sourceGoPassengerViewModel.TotalCostWithCurrency = destGoPassengerViewModel.TotalCostWithCurrency;
            sourceGoPassengerViewModel.TypeIndex = destGoPassengerViewModel.TypeIndex;
            sourceGoPassengerViewModel.WheelChairSelected = destGoPassengerViewModel.WheelChairSelected;
        }
        /// <summary>
        /// Classifies a stored passenger as "Infant" (under 2), "Child" (under 12) or "Adult" by
        /// age on the last travel date. It returns an empty string when no age can be worked out.
        /// </summary>
        private string getAgeName(GoPassenger passenger)
        {
            int age = -1;
            if (passenger != null && passenger is GoPassenger)
            {
                DateTime dob = passenger.DateOfBirth;
                try
                {
                    // The reference date is the return date for round trips and the departure date
                    // otherwise; multi-city trips use the last leg instead.
                    DateTime FlightDate = BookingManager.Instance.Booking.IsRoundTrip ? BookingManager.Instance.Booking.ReturnDate : BookingManager.Instance.Booking.DepartureDate;

                    // A missing "SelectedTrip" key throws inside this try, and the method then
                    // falls back to parsing the Age text.
                    var selectedtrip = Xamarin.Forms.Application.Current.Properties["SelectedTrip"] as string;
                    if (selectedtrip == "MultiCity")
                    {

                        FlightDate = GoBookingModel.Instance.ListofMultiCity?.LastOrDefault()?.DepartureDate.Date ?? FlightDate;

                    }

                    DateTime TodayforAge = FlightDate;
                    DateTime bday = passenger.DateOfBirth;

                    // Only the year difference is used, except at the two boundary ages where the
                    // month and day decide.
                    int totalage = TodayforAge.Year - bday.Year;

                    // At a difference of 2, a birthday later in the year, or on the travel day
                    // itself, counts as 1, so the passenger is an infant. At a difference of 12,
                    // only a strictly later birthday drops the age to 11, so a birthday on the
                    // travel day counts as adult.
                    if (totalage == 2)
                        totalage = ((bday.Month > TodayforAge.Month) || ((bday.Month == TodayforAge.Month) && (bday.Day >= TodayforAge.Day))) ? totalage - 1 : totalage;
                    else if (totalage == 12)
                        totalage = ((bday.Month > TodayforAge.Month) || ((bday.Month == TodayforAge.Month) && (bday.Day > TodayforAge.Day))) ? totalage - 1 : totalage;
                    age = totalage;

                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                    // The fallback reads the number before the first space of passenger.Age; for
                    // example, "5 years" gives 5. Text that does not parse leaves age at -1.
                    try
                    {
                        //This Try Catch is to find age from its string
                        if (!int.TryParse(passenger.Age.Split(' ')[0], out age))
                        {
                            age = -1;
                        }
                    }catch (Exception e) {
                        GoAppCenter.Instance.SendException(e);
                    }
                }

            }
            if (age == -1)
                return "";
            // For example, an age of 1 gives "Infant", 11 gives "Child" and 12 gives "Adult".
            return ((age < 2) ? "Infant" : ((age < 12) ? "Child" : "Adult"));
        }
        /// <summary>
        /// Selects or deselects the existing passenger at the given index and updates the passenger forms.
        /// </summary>
        /// <param name="ItemIndex"></param>
        public void SetPassengerDetails(int ItemIndex)
        {
            // ItemIndex must be a valid index into ExistingPassengers; it selects the tapped
            // checklist row.
            GoPassenger passenger = ExistingPassengers[ItemIndex].Item1;
            // Tapping a ticked passenger unticks it.
            if (checkedGoPassengers.Contains(passenger))
            {
                checkedGoPassengers.Remove(passenger);
                // The counter is lowered before UpdateGoPassengerForm so that the form arithmetic
                // there points at the group's last filled slot.
                var typeAge = getAgeName(passenger);
                if (typeAge == "Adult")
                {
                    adultsSelected -= 1;
                }
                else if (typeAge == "Child")
                {
                    child_selected -= 1;
                }
                else if (typeAge == "Infant")
                {
                    infant_selected -= 1;
                }
                UpdateGoPassengerForm(passenger, true);
                UpdateExistingPassengersItem();
            }
            else if (checkedGoPassengers.Count < PassengerViewModels.Count)
            {
                // Ticking is allowed only while fewer passengers are ticked than there are forms,
                // and only within the booked count for the passenger's age group.
                var typeAge = getAgeName(passenger);
                if (typeAge == "Adult")
                {
                    // For example, with 2 adults booked and adultsSelected already 2, a third
                    // adult is refused with a toast.
                    if (adultsSelected >= BookingManager.Instance.Booking.AdultCount)
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Title = "Passengers",
                            Description = "Adults limit exceeded",
                            Type = ToastNotificationType.Error
                        });
                        return;
                    }
                    // The form is filled before the counter rises, so the counter's old value is
                    // the index of the group's first free slot.
                    UpdateGoPassengerForm(passenger);
                    adultsSelected += 1;
                }
                else if (typeAge == "Child")
                {
                    if (child_selected >= BookingManager.Instance.Booking.ChildCount)
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Title = "Passengers",
                            Description = "Childs limit exceeded",
                            Type = ToastNotificationType.Error
                        });
                        return;
                    }
                    UpdateGoPassengerForm(passenger);
                    child_selected += 1;
                }
                else if (typeAge == "Infant")
                {
                    if (infant_selected >= BookingManager.Instance.Booking.InfantCount)
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Title = "Passengers",
                            Description = "Infants limit exceeded",
                            Type = ToastNotificationType.Error
                        });
                        return;
                    }
                    UpdateGoPassengerForm(passenger);
                    infant_selected += 1;
                }
                // Ticking order is kept, because it decides each passenger's number in the
                // checklist labels.
                checkedGoPassengers.Add(passenger);
                UpdateExistingPassengersItem();
            }
            else
            {
                // Every form is already taken by a ticked passenger.
                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = "Passengers",
                    Description = "Passenger limit exceeded",
                    Type = ToastNotificationType.Error
                });
                return;
            }
            // Hidden once every form is filled from the checklist.
            if (UserManager.Instance.IsLoggedIn)
            {
                ShowSavePassenger = checkedGoPassengers.Count < PassengerViewModels.Count ? true : false;
            }
        }
        /// <summary>
        /// Number of ticked stored passengers in each age group. They also act as offsets to the
        /// next free form within that group.
        /// </summary>
        int adultsSelected;
        int child_selected;
        int infant_selected;
        /// <summary>
        /// Rebuilds every checklist entry with a fresh tick state and label, then resizes the list.
        /// </summary>
        private void UpdateExistingPassengersItem()
        {
            List<Tuple<GoPassenger, string, string>> updatedExistingList = new List<Tuple<GoPassenger, string, string>>();
            for (int i = 0; i < ExistingPassengers.Count; i++)
            {
                // Unticked passengers get the empty checkbox image and no label.
                if (!checkedGoPassengers.Contains(ExistingPassengers[i].Item1))
                {
                    Tuple<GoPassenger, string, string> tuple = new Tuple<GoPassenger, string, string>(ExistingPassengers[i].Item1, "checkbox.png","");
                    updatedExistingList.Add(tuple);
                }
                else
                {
                    // A ticked passenger's number is 1 plus the count of same-group passengers
                    // ticked before it. For example, with [AdultA, ChildB, AdultC] ticked, AdultC
                    // is labelled "Adult 2".
                    var age = getAgeName(ExistingPassengers[i].Item1);
                    int occurrences = 0;
                    for (int j = 0; j < checkedGoPassengers.Count; j++)
                    {
                        if (ExistingPassengers[i].Item1.Equals(checkedGoPassengers[j]))
                        {
                            Tuple<GoPassenger, string, string> tuple = new Tuple<GoPassenger, string, string>(ExistingPassengers[i].Item1, "checked_checkbox.png", age + " " + (occurrences + 1));
                            updatedExistingList.Add(tuple);
                            break;
                        }
                        else if (getAgeName(checkedGoPassengers[j]).Contains(age))
                        {
                            occurrences++;
                        }
                    }
                }
            }

            ExistingPassengers = updatedExistingList;
            // Each row is sized at 50 units.
            PassengerListViewHeight = ExistingPassengers.Count * 50;

        }
        /// <summary>
        /// Populate the GoPassengerViewModel form with the details of passenger.
        /// </summary>
        /// <param name="passenger"></param>
        private void UpdateGoPassengerForm(GoPassenger passenger, bool removed = false)
        {
            // Writes a ticked stored passenger into the next free form of its age group, or
            // removes an unticked one and closes the gap. The index arithmetic expects
            // PassengerViewModels to hold AdultCount adult forms, then ChildCount child forms,
            // then the infant forms.
            if (passenger != null)
            {
                int minIndex = 0, maxIndex = 0;
                var age = getAgeName(passenger);
                if (age.Equals("Adult"))
                {
                    minIndex = 0;
                    maxIndex = adultsSelected;
                }
                else if (age.Equals("Child"))
                {
                    // Child forms start right after the adult forms; for example, with 2 adults
                    // booked, child slots start at index 2.
                    minIndex = BookingManager.Instance.Booking.AdultCount;
                    maxIndex = minIndex + child_selected;
                }
                else
                {
                    minIndex = BookingManager.Instance.Booking.AdultCount + BookingManager.Instance.Booking.ChildCount;
                    maxIndex = minIndex + infant_selected;
                }
                GoPassengerViewModel localGPVM;
                // maxIndex is the group start plus the current counter. When adding, that is the
                // first free slot; when removing, the counter has already been lowered, so it is
                // the last filled slot.
                localGPVM = (GoPassengerViewModel)(PassengerViewModels[maxIndex]);
                if (removed)
                {
                    bool passengerExists = false;
                    // Scans the group's filled slots for a match on first name, last name and
                    // title, then shifts each later form up by one. For example, with children in
                    // slots 2 and 3, removing the child in slot 2 copies slot 3 into slot 2, and
                    // slot 3 is then cleared.
                    for(int i = minIndex; i < maxIndex; i++)
                    {
                        localGPVM = (GoPassengerViewModel)(PassengerViewModels[i]);
                        if (!passengerExists && passenger.FirstName.Equals(localGPVM.FirstName) && passenger.LastName.Equals(localGPVM.LastName) && passenger.Title.Equals(localGPVM.PassengerTitle))
                        {
                            passengerExists = true;
                        }
                        if (passengerExists)
                        {
                            GoPassengerViewModel tmpGPVM = (GoPassengerViewModel)(PassengerViewModels[i+1]);
                            localGPVM.FirstName = tmpGPVM.FirstName;
                            localGPVM.LastName = tmpGPVM.LastName;
                            localGPVM.DOB = tmpGPVM.DOB;
                            localGPVM.SelectedTitleIndex = tmpGPVM.SelectedTitleIndex;
                            // The shifted form keeps its name, birth date, title and nationality,
                            // but its phone and email are blanked.
                            localGPVM.MobileNumber = "";
                            localGPVM.MobileIsdCode = "";
                            localGPVM.Email = "";
                            localGPVM.SelectedNationalityIndex = tmpGPVM.SelectedNationalityIndex;
                        }
                    }
                    // The freed last slot is blanked and marked unsaved, so a later save may post
                    // whatever is typed into it.
                    clearGoPassengerViewModel((GoPassengerViewModel)(PassengerViewModels[maxIndex]));
                    if (!nonExistingGoPassengerViewModelIndexes.Contains(maxIndex))
                    {
                        nonExistingGoPassengerViewModelIndexes.Add(maxIndex);
                    }
                }
                else
                {
                    
                    localGPVM.FirstName = passenger.FirstName;
                    localGPVM.LastName = passenger.LastName;
                    localGPVM.DOB = passenger.DateOfBirth;
                    // No break, so the last title whose key matches is the one selected.
                    for (int i = 0; i < localGPVM.Titles.Count; i++)
                    {
                        if (passenger.Title == localGPVM?.Titles[i]?.TitleKey)
                        {
                            localGPVM.SelectedTitleIndex = i;
                        }
                    }

                    localGPVM.MobileNumber = "";
                    localGPVM.MobileIsdCode = "";
                    localGPVM.Email = "";
                    var countryList = ResourcesManager.Instance.CountriesOrderedByName;

                    var defaultNationality = passenger.Nationality;
                    if (defaultNationality != null)
                    {
                        // Nationality is matched on the country code without regard to case; when
                        // nothing matches, IndexOf returns -1.
                        var item = localGPVM.Countries.FirstOrDefault(c => c.Code.ToUpper() == defaultNationality.ToUpper());
                        localGPVM.SelectedNationalityIndex = localGPVM.Countries.IndexOf(item);
                    }
                    // Slot 0 is the primary passenger. If the ticked passenger is the signed-in
                    // member by name and title, the profile email and the phone cached by
                    // ShowUserDetails come back.
                    if (maxIndex == 0)
                    {
                        try
                        {
                            if ((UserManager.Instance.Profile.Person.Name.Name.FirstName.Equals(passenger.FirstName)) &&
                               (UserManager.Instance.Profile.Person.Name.Name.LastName.Equals(passenger.LastName)) &&
                                (UserManager.Instance.Profile.Person.Name.Name.Title.Equals(passenger.Title)))
                            {
                                localGPVM.Email = UserManager.Instance.Profile?.Person?.PersonalEmailAddress?.EmailAddress;
                                localGPVM.MobileIsdCode = MobileIsdCode;
                                localGPVM.MobileNumber = MobileNumber;
                            }
                        }
                        catch (Exception ex)
                        {
                            GoAppCenter.Instance.SendException(ex);
                        }
                    }
                    // The slot is now backed by a stored passenger, so saveNonExistingPassengers
                    // skips it.
                    if (nonExistingGoPassengerViewModelIndexes.Contains(maxIndex))
                    {
                        nonExistingGoPassengerViewModelIndexes.Remove(maxIndex);
                    }
                }
            }
        }
        /// <summary>
        /// Utility method to clear GoPassengerviewModel.
        /// </summary>
        /// <param name="goPassengerViewModel"></param>
        private void clearGoPassengerViewModel(GoPassengerViewModel goPassengerViewModel)
        {
            // Returns a form to its blank state: no title, empty names and contacts, Male gender
            // and the default nationality code.
            goPassengerViewModel.SelectedTitleIndex = -1;
            goPassengerViewModel.Title = "";
            goPassengerViewModel.FirstName = "";
            goPassengerViewModel.LastName = "";
            // The birth date goes back to the form's most recent allowed birth date, not to null.
            goPassengerViewModel.DOB = goPassengerViewModel.MinDOB;
            goPassengerViewModel.MobileNumber = "";
            goPassengerViewModel.MobileIsdCode = "";
            goPassengerViewModel.Gender = Gender.Male;
            goPassengerViewModel.Email = "";
            var defaultNationality = "IN";
           
            // The nationality index becomes the position of the country whose code matches the
            // default case-insensitively, or -1 when there is none.
            var item = goPassengerViewModel.Countries.Where(x => x.Code.ToUpper() == defaultNationality.ToUpper()).FirstOrDefault();
            goPassengerViewModel.SelectedNationalityIndex = goPassengerViewModel.Countries.IndexOf(item);
            goPassengerViewModel.EmergencyPhoneAreaCode = "";
            goPassengerViewModel.EmergencyPhoneIsdCode = "";
            goPassengerViewModel.EmergencyPhoneNumber = "";
        }
        /// <summary>
        /// Method called when the user toggles the stored passenger details switch.
        /// </summary>
        /// <param name="e">The toggled event argements</param>
        public async override void StoredDetailsToggled(ToggledEventArgs e)
        {
            UserDetails userDetails = new UserDetails();
            GoPassengerViewModel firstPaxDetails = (GoPassengerViewModel)(PassengerViewModels.FirstOrDefault());
            _goResourceService = DependencyService.Get<Quabevik.MelnoRia.Services.Interfaces.IGoResourceService>();
            // Unlike StoredDetailsChecked, the profile is fetched here whether or not the user is
            // signed in.
            var result = await _goResourceService.GetMemberProfile();
            if (result != null && result.DidSucceed)
            {
                var Object = result.ResponseObject;
                if (Object != null)
                {
                    userDetails = (UserDetails)Object;
                }
            }
            
            // Turning the switch on fills the first form from the member profile; turning it off
            // blanks that form, including its birth date and nationality.
            if (e.Value == true) // Switch On
            {


                if (MemberProfile != null)
                {

                    firstPaxDetails.FirstName = MemberProfile?.Person?.Name?.Name?.FirstName;
                    firstPaxDetails.LastName = MemberProfile?.Person?.Name?.Name?.LastName;

                    firstPaxDetails.DOB = MemberProfile?.Person?.DateOfBirth;

                    for (int i = 0; i < firstPaxDetails.Titles.Count; i++)
                    {
                        if (MemberProfile?.Person?.Name?.Name?.Title == (firstPaxDetails?.Titles)[i]?.TitleKey)
                        {
                            firstPaxDetails.SelectedTitleIndex = i;
                        }
                    }
                    // The default phone entry is split on '-' into ISD code and number, as in
                    // ShowUserDetails.
                    var extractedNumber = userDetails?.phoneNumbers?.Where(u => u.@default).FirstOrDefault()?.number;
                    if (extractedNumber != null)
                    {
                        var numbers = extractedNumber.Split('-');
                        firstPaxDetails.MobileNumber = numbers[1];
                        firstPaxDetails.MobileIsdCode = numbers[0];
                    }
                    firstPaxDetails.Email = userDetails?.emailAddresses?.Where(u => u.@default).FirstOrDefault()?.email;
                    var countryList = ResourcesManager.Instance.CountriesOrderedByName;
                    // Nationality here comes from the first address's country code, not from the
                    // profile's nationality field.
                    var defaultNationality = userDetails?.addresses?.FirstOrDefault()?.countryCode;
                    if (defaultNationality != null)
                    {
                        // Finds the code in the ordered country list, then uses the position of
                        // that code in this form's own Countries list.
                        foreach (var item in countryList)
                        {
                            if (item.Code == defaultNationality.ToString())
                            {
                                firstPaxDetails.SelectedNationalityIndex = firstPaxDetails.Countries.FindIndex(c => c.Code == item.Code);
                                break;
                            }
                        }
                    }
                }
            }

            else
            {

                firstPaxDetails.SelectedTitleIndex = -1;
                firstPaxDetails.FirstName = "";
                firstPaxDetails.LastName = "";
                // An empty Nullable leaves the birth date unset rather than resetting it to a
                // range edge.
                firstPaxDetails.DOB = new Nullable<DateTime>();
                firstPaxDetails.FullNameWithTitle = "";
                firstPaxDetails.MobileNumber = "";
                firstPaxDetails.Email = "";
                firstPaxDetails.Gender = Gender.Male;
                firstPaxDetails.SelectedNationalityIndex = -1;
                firstPaxDetails.MobileIsdCode = "";
            }
        }
        /// <summary>
        /// Method to initialize the initial setup of view model.
        /// </summary>
        public void PageInit()
        {

            // ShowUserDetails is async void, so PageInit returns before the profile fetch and the
            // stored-passenger load finish.
            ShowUserDetails();
        }
        /// <summary>
        /// Method to get the list of previously stored passengers.
        /// </summary>
        /// <returns></returns>
        public virtual async Task<Result> GetPassengerList()
        {
            // A failed call comes back as a bare failure with no response object, so any error
            // detail is dropped.
            _goResourceService = DependencyService.Get<Quabevik.MelnoRia.Services.Interfaces.IGoResourceService>();
            var result = await _goResourceService.GetPassengerList();
            if (result.DidSucceed)
            {
                return result;
            }
            else
            {
                // loadPassengers reads the list from GoResourceManager.GoInstance.GoPassengers,
                // not from this result.
                return new Result { DidSucceed = false, ResponseObject = null };
            }
        }


        /// <summary>
        /// Load Passengers
        /// </summary>
        public async void loadPassengers()
        {

            try
            {
                // The loading dialog is hidden again in the finally block, so every path closes
                // it.
                UserDialogsManager.Instance.ShowLoadingDialog("Loading");
                var result = await GetPassengerList();
                if (result.DidSucceed)
                {
                    
                    // When no stored passengers come back, the checklist keeps its existing
                    // entries and the height is set to one row.
                    if (Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance?.GoPassengers?.Count > 0)
                    {
                        IsPassengerAvailable = false;
                        Passengers = Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance.GoPassengers;
                        List<Tuple<GoPassenger, string, string>> newExistingPassengers = new List<Tuple<GoPassenger, string, string>>();
                        // Starts from the current entries, so the member entry from
                        // ShowUserDetails stays first and the stored passengers follow.
                        newExistingPassengers.AddRange(ExistingPassengers);
                        foreach (var passenger in Passengers)
                        {
                            // A passenger is listed only when the booking has seats of that age
                            // group. An empty age name matches no case and is left out.
                            switch (getAgeName(passenger))
                            {
                                case "Adult" when BookingManager.Instance.Booking.AdultCount > 0:
                                    newExistingPassengers.Add(new Tuple<GoPassenger, string, string>(passenger, "checkbox.png", ""));
                                    break;
                                case "Child" when BookingManager.Instance.Booking.ChildCount > 0:
                                    newExistingPassengers.Add(new Tuple<GoPassenger, string, string>(passenger, "checkbox.png", ""));
                                    break;
                                case "Infant" when BookingManager.Instance.Booking.InfantCount > 0:
                                    newExistingPassengers.Add(new Tuple<GoPassenger, string, string>(passenger, "checkbox.png", ""));
                                    break;
                            }
                        }
                        // Height is counted over the whole combined list, at 50 units per row.
                        PassengerListViewHeight = newExistingPassengers.Count * 50;
                        ExistingPassengers = newExistingPassengers;
                    }
                    else
                    {
                        PassengerListViewHeight = 50;
                    }
                }
                UserDialogsManager.Instance.HideLoadingDialog();
            }catch (NullReferenceException ne) {
                GoAppCenter.Instance.SendException(ne);
                ToastManager.Instance.ShowToast(new Toast { Title = "Passengers", Description = "Got an exception", Type = ToastNotificationType.Info });
            }
            finally
            {
                UserDialogsManager.Instance.HideLoadingDialog();
            }


        }
        /// <summary>
        /// Method to be called when the User toggle the switch to store or use stored data.
        /// </summary>
        /// <returns>The details toggled.</returns>
        /// <param name="e">The e.</param>
        public virtual async void StoredDetailsChecked(bool e)
        {


            UserDetails userDetails = new UserDetails();
            GoPassengerViewModel selectedPassenger = (GoPassengerViewModel)(PassengerViewModels.FirstOrDefault());
            _goResourceService = DependencyService.Get<Quabevik.MelnoRia.Services.Interfaces.IGoResourceService>();
            // The profile is fetched only for signed-in users; otherwise userDetails stays empty
            // and the phone, email and nationality lookups find nothing.
            if (UserManager.Instance.IsLoggedIn)
            {
                var result = await _goResourceService.GetMemberProfile();
                if (result != null && result.DidSucceed)
                {
                    var Object = result.ResponseObject;
                    if (Object != null)
                    {
                        userDetails = (UserDetails)Object;
                    }
                }
            }
                
            // The on branch fills the first form from MemberProfile plus the fetched details; the
            // off branch blanks it.
            if (e) // Switch On
            {
                if (MemberProfile != null)
                {
                    selectedPassenger.FirstName = MemberProfile?.Person?.Name?.Name?.FirstName;
                    selectedPassenger.LastName = MemberProfile?.Person?.Name?.Name?.LastName;

                    selectedPassenger.DOB = MemberProfile?.Person?.DateOfBirth;

                    for (int i = 0; i < selectedPassenger.Titles.Count; i++)
                    {
                        if (MemberProfile?.Person?.Name?.Name?.Title == (selectedPassenger?.Titles)[i]?.TitleKey)
                        {
                            selectedPassenger.SelectedTitleIndex = i;
                        }
                    }
                    var extractedNumber = userDetails?.phoneNumbers?.Where(u => u.@default).FirstOrDefault()?.number;
                    if (extractedNumber != null)
                    {
                        var numbers = extractedNumber.Split('-');
                        selectedPassenger.MobileNumber = numbers[1];
                        selectedPassenger.MobileIsdCode = numbers[0];
                    }
                    selectedPassenger.Email = userDetails?.emailAddresses?.Where(u => u.@default).FirstOrDefault()?.email;

                    var countryList = ResourcesManager.Instance.CountriesOrderedByName;

                    // Nationality here comes from the details' nationality field, not from an
                    // address.
                    var defaultNationality = userDetails?.details?.nationality;  
                    if (defaultNationality != null)
                    {
                        // Matching countries are moved to the front, and every country carrying
                        // that code sets the index to its position in the form's Countries list.
                        var orderedCountries = countryList.Where(x => x.Code == defaultNationality.ToString()).Concat(countryList.Where(y => y.Code != defaultNationality.ToString()));
                        foreach (var item in orderedCountries)
                        {
                            if (item.Code == defaultNationality.ToString())
                            {
                                selectedPassenger.SelectedNationalityIndex = selectedPassenger.Countries.FindIndex(c => c.Code == item.Code);
                            }
                        }
                    }
                }
            }
            else
            {
                // Unlike StoredDetailsToggled, switching off leaves SelectedNationalityIndex as it
                // was.
                selectedPassenger.SelectedTitleIndex = -1;
                selectedPassenger.FirstName = "";
                selectedPassenger.LastName = "";
                selectedPassenger.DOB = new Nullable<DateTime>();
                selectedPassenger.FullNameWithTitle = "";
                selectedPassenger.MobileNumber = "";
                selectedPassenger.Email = "";
                selectedPassenger.Gender = Gender.Male;
                selectedPassenger.MobileIsdCode = "";
            }
        }
        /// <summary>
        /// Add all valid existing passenger as first sellssrpass then rest unmr pass.
        /// </summary>
        /// <returns></returns>
        private async Task<Result> SellAllUMNRSSRs()
        {
            // Starts as success, so a booking with no UMNR availability passes without a server
            // call.
            Result result = new Result { DidSucceed = true };
            try
            {
                IsBusy = true;

                // Flattens every journey's SSRs, keeps those with code "UMNR", and takes all of
                // their per-passenger availability entries.
                var passengerSsrAvailability = AncillaryManager.Instance.SsrAvailability?.JourneySsrs?.SelectMany(x => x.Ssrs.Where(y => y.SsrCode == "UMNR").SelectMany(z => z.PassengersAvailability.Select(P => P.Value))).ToList();
                if (passengerSsrAvailability != null && passengerSsrAvailability.Any())
                {
                    // All the keys are sold in one call, in the currency of the booking's payment
                    // fee.
                    result = await _goSsrService.SellBookingSsrs(passengerSsrAvailability.Select(x => x.SsrKey).ToList(), BookingManager.Instance.PaymentFee.CurrencyCode);
                }
            }
            catch (Exception ex) {
                // Any exception becomes a plain failure, and OnPassengerSubmitSuccessAsync stops
                // on it.
                result = new Result { DidSucceed = false };
                GoAppCenter.Instance.SendException(ex);
            }

            // IsBusy is cleared even on success, so the wheelchair sale that follows in
            // OnPassengerSubmitSuccessAsync runs with IsBusy false.
            IsBusy = false;
            return result;
        }
        #endregion
    }
}
