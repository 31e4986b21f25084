/*
 * Drives a booking-lookup screen. It collects a reservation number plus either a first/last name
 * pair or an email, validates them, copies them into the BookingRetrievalManager singleton and
 * then calls BookingService to retrieve the booking. The flag passed to LoadBookingRetrieval
 * ("Manage_Booking" or "Check_In") picks the title, the BookingManager flow and what follows a
 * successful retrieval. For check-in, the rules are checked and navigation is requested through
 * MessagingCenter messages. For manage, the booking hub page is pushed. Init must run first to
 * create both commands and start in name mode. SubscribeToNavigationEvents must be active for the
 * check-in navigation messages to be acted on by this instance.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Behaviours;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;
using Quabevik.MelnoRia.Services.Helpers;
using Plugin.Toasts;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class BookingRetrievalViewModel : BaseViewModel, IBookingRetrievalViewModel
    {
        /// <summary>
        /// Only "Manage_Booking" and "Check_In" change behaviour; any other value, including null,
        /// sets no title and maps to the Booking flow, and RetrieveAndReturnBooking then does
        /// nothing after a successful retrieval.
        /// </summary>
        private string _bookingRetrievalFlag;
        private string _cardNumber;
        private string _email;
        private string _firstName;
        private bool _isCardNumberComplete;
        private bool _isEmailComplete;
        private bool _isEmailSelected;
        private bool _isFirstNameComplete;
        private bool _isLastNameComplete;
        private bool _isReservationNumberValid;
        private bool _isNameSelected;
        private string _lastName;
        private string _reservationNumber;

        private Station _selectedDestinationStation;
        private Action<Station> _selectedDestinationStationSetter;
        private Station _selectedOriginStation;
        private Action<Station> _selectedOriginStationSetter;
        private string _subNote;
        /// <summary>
        /// Resolved in both constructors; used only to turn a failed retrieval Result into toast
        /// text.
        /// </summary>
        protected readonly IErrorMessageService ErrorMessageService;

        /// <summary>
        /// This constructor does not call LoadBookingRetrieval, so the flag, Title and SubNote stay
        /// unset until it is called separately.
        /// </summary>
        public BookingRetrievalViewModel() : base(false, false)
        {
            ErrorMessageService = IOCHelper.Instance.Resolve<IErrorMessageService>("");
        }

        /// <summary>
        /// This constructor resolves ErrorMessageService and sets up the screen for the given flag.
        /// </summary>
        public BookingRetrievalViewModel(string bookingRetrievalFlag) : base(false, false)
        {
            ErrorMessageService = IOCHelper.Instance.Resolve<IErrorMessageService>("");
            LoadBookingRetrieval(bookingRetrievalFlag);
        }
        private string _SolConditionCheck;

        /// <summary>
        /// Ends up holding the product class read last by ProceedToHubAsync, which compares it with
        /// "SL" and "SD" to decide whether managing the booking is allowed.
        /// </summary>
        public string SolConditionCheck
        {
            set { SetObservableProperty(ref _SolConditionCheck, value); }
            get { return _SolConditionCheck; }
        }
        public virtual string CardNumber
        {
            set { SetObservableProperty(ref _cardNumber, value); }
            get { return _cardNumber; }
        }

        public virtual string Email
        {
            set { SetObservableProperty(ref _email, value); }
            get { return _email; }
        }

        public virtual string FirstName
        {
            set { SetObservableProperty(ref _firstName, value); }
            get { return _firstName; }
        }

        public virtual string LastName
        {
            set { SetObservableProperty(ref _lastName, value); }
            get { return _lastName; }
        }

        public virtual string ReservationNumber
        {
            set { SetObservableProperty(ref _reservationNumber, value); }
            get { return _reservationNumber; }
        }

        public virtual string BookingRetrievalFlag
        {
            set { SetObservableProperty(ref _bookingRetrievalFlag, value); }
            get { return _bookingRetrievalFlag; }
        }

        public virtual string SubNote
        {
            set { SetObservableProperty(ref _subNote, value); }
            get { return _subNote; }
        }

        public virtual bool IsCardNumberComplete
        {
            set { SetObservableProperty(ref _isCardNumberComplete, value); }
            get { return _isCardNumberComplete; }
        }

        /// <summary>
        /// In email mode ValidateViewModel needs this to be true as well as a non-empty Email; this
        /// class reads it but never sets it.
        /// </summary>
        public virtual bool IsEmailComplete
        {
            set { SetObservableProperty(ref _isEmailComplete, value); }
            get { return _isEmailComplete; }
        }

        public virtual bool IsFirstNameComplete
        {
            set { SetObservableProperty(ref _isFirstNameComplete, value); }
            get { return _isFirstNameComplete; }
        }

        public virtual bool IsLastNameComplete
        {
            set { SetObservableProperty(ref _isLastNameComplete, value); }
            get { return _isLastNameComplete; }
        }

        /// <summary>
        /// ValidateViewModel fails whenever this is false, whatever the name or email fields hold;
        /// this class reads it but never sets it.
        /// </summary>
        public virtual bool IsReservationNumberValid
        {
            set { SetObservableProperty(ref _isReservationNumberValid, value); }
            get { return _isReservationNumberValid; }
        }

        /// <summary>
        /// Name mode and email mode are kept mutually exclusive by HandleRetrievalTypeSelection,
        /// SetNameSelected and SetEmailSelected; Init starts in name mode.
        /// </summary>
        public virtual bool IsNameSelected
        {
            set { SetObservableProperty(ref _isNameSelected, value); }
            get { return _isNameSelected; }
        }

        public virtual bool IsEmailSelected
        {
            set { SetObservableProperty(ref _isEmailSelected, value); }
            get { return _isEmailSelected; }
        }

        public virtual Station SelectedOriginStation
        {
            set { SetObservableProperty(ref _selectedOriginStation, value); }
            get { return _selectedOriginStation; }
        }

        public virtual Station SelectedDestinationStation
        {
            set { SetObservableProperty(ref _selectedDestinationStation, value); }
            get { return _selectedDestinationStation; }
        }

        public virtual Action<Station> SelectedOriginStationSetter
        {
            set { SetObservableProperty(ref _selectedOriginStationSetter, value); }
            get { return _selectedOriginStationSetter; }
        }

        public virtual Action<Station> SelectedDestinationStationSetter
        {
            set { SetObservableProperty(ref _selectedDestinationStationSetter, value); }
            get { return _selectedDestinationStationSetter; }
        }

        /// <summary>
        /// Both commands stay null until Init assigns them.
        /// </summary>
        public virtual ICommand HandleRetrievalTypeSelectionCommand { protected set; get; }
        public virtual ICommand RetrieveBookingCommand { protected set; get; }

        /// <summary>
        /// Supplies the Navigation stack used by the message handlers and ProceedToHubAsync, so it
        /// must be set before either runs.
        /// </summary>
        public virtual IBookingRetrievalPage View { set; get; }

        public virtual void SubscribeToNavigationEvents()
        {
            // Sent by proceedWithCorrectCheckinFlow only when the booking has exactly one check-in
            // requirement.
            MessagingCenter.Subscribe<BookingRetrievalViewModel>(this, "NavigateTo_CheckInDetails",
                args =>
                {
                    var checkInDetailsPage = DependencyService.Get<ICheckInDetailsPage>(DependencyFetchTarget.NewInstance);
                    // Always opens the first check-in journey, so it needs CheckInJourneys to
                    // contain at least one entry.
                    checkInDetailsPage.Init(BookingManager.Instance.BookingDetail.CheckInJourneys[0].Journey);
                    View.Navigation.PushAsync((Page)checkInDetailsPage);
                }
            );

            // The string payload goes straight to IJourneysPage.Init;
            // proceedWithCorrectCheckinFlow sends "Check_In".
            MessagingCenter.Subscribe<BookingRetrievalViewModel, string>(this, "NavigateTo_Journeys",
                (brvm, args) =>
                {
                    var journeysPage = DependencyService.Get<IJourneysPage>(DependencyFetchTarget.NewInstance);
                    journeysPage.Init(args);
                    View.Navigation.PushAsync((Page)journeysPage);
                }
            );
        }

        /// <summary>
        /// Both subscriptions are keyed on this instance, so this removes exactly the pair added by
        /// SubscribeToNavigationEvents.
        /// </summary>
        public virtual void UnSubscribeToNavigationEvents()
        {
            MessagingCenter.Unsubscribe<BookingRetrievalViewModel>(this, "NavigateTo_CheckInDetails");
            MessagingCenter.Unsubscribe<BookingRetrievalViewModel, string>(this, "NavigateTo_Journeys");
        }

        public override void Init()
        {
            HandleRetrievalTypeSelectionCommand = new Command(HandleRetrievalTypeSelection);
            RetrieveBookingCommand = new Command(RetrieveBooking);

            IsNameSelected = true;
        }

        /// <summary>
        /// Bound to RetrieveBookingCommand; because it is async void, the Result is discarded and
        /// the command caller cannot observe exceptions.
        /// </summary>
        public virtual async void RetrieveBooking()
        {
            await RetrieveAndReturnBooking();
        }

        /// <summary>
        /// Returns true only when ValidateCheckinRules yields an empty string; otherwise
        /// validationStatus carries the failure code that ShowCheckinRulesInvalidMessage
        /// understands.
        /// </summary>
        public virtual bool CheckinRulesSatisfied(out string validationStatus)
        {
            validationStatus = string.Empty;

            validationStatus = ValidateCheckinRules();

            return string.IsNullOrEmpty(validationStatus);
        }
        /// <summary>
        /// Checks run in a fixed order and the first failure wins, so a booking outside the
        /// check-in window reports "NotInCheckInWindow" even if it also has a payment problem.
        /// </summary>
        protected virtual string ValidateCheckinRules()
        {
            var checkinRequirements = BookingManager.Instance.CheckinRequirements;
            var checkInJourneys = BookingManager.Instance.BookingDetail?.CheckInJourneys;

            if (checkinRequirements == null || checkInJourneys == null)
            {
                return "PreconditionFailed";
            }

            // True only when every passenger of every requirement has at least one required SSR.
            // For example, two passengers with SSRs and one without give false. A requirement with
            // no passengers counts as fully restricted.
            var hasRestrictedSsrs = checkinRequirements.Values.ToList().TrueForAll(r => r.Passengers.Values.ToList().TrueForAll(p => p.RequiredSsrs?.Any() == true));

            // If CheckInManager.Instance is null, the comparison is false for every journey, so
            // this reports "NotInCheckInWindow".
            if (!checkInJourneys.Any(o =>
                CheckInManager.Instance?.DetermineCoreCheckInStatus(o) == CoreCheckInStatus.Open))
            {
                return "NotInCheckInWindow";
            }

            // An empty requirements collection also lands here, because no requirement can be
            // flagged valid.
            if (!checkinRequirements.Values.Any(r => r.IsValid == true))
            {
                return "NoAvailableJourney";
            }

            if (hasRestrictedSsrs)
            {
                return "HasRestrictedSsrs";
            }

            // With Payments null, both lifted comparisons are false and the checks fall through to
            // "PendingPayment".
            if (BookingManager.Instance.Payments?.BalanceDue > 0)
            {
                return BookingManager.Instance?.BookingDetail?.Status == "Hold" ? "PaymentOnHold" : "PaymentUnder";
            }

            if (BookingManager.Instance.Payments?.BalanceDue < 0)
            {
                return "PaymentOver";
            }

            // The last item in the payment list decides; an empty or missing list gives
            // "PendingPayment".
            var lastPayment = BookingManager.Instance.Payments?.items?.LastOrDefault();
            if (lastPayment == null || lastPayment.Status != PaymentStatus.Approved)
            {
                return "PendingPayment";
            }

            return string.Empty;
        }

        /// <summary>
        /// The reservation flag gates everything. Name mode then needs both names non-empty and
        /// accepted by NameValidatorBehaviour, and email mode needs a non-empty Email with
        /// IsEmailComplete. If neither mode is selected, only the reservation flag matters.
        /// </summary>
        public override bool ValidateViewModel()
        {
            var isValid = true;

            if (!IsReservationNumberValid)
            {
                isValid = false;
            }
            else
            {
                if (IsNameSelected)
                {
                    if (string.IsNullOrEmpty(FirstName) || string.IsNullOrEmpty(LastName) ||
                        !NameValidatorBehaviour.IsThisValid(FirstName) || !NameValidatorBehaviour.IsThisValid(LastName))
                        isValid = false;
                }

                if (IsEmailSelected)
                {
                    if (string.IsNullOrEmpty(Email) || !IsEmailComplete)
                        isValid = false;
                }
            }

            return isValid;
        }

        /// <summary>
        /// An unrecognised flag is still stored but leaves Title and SubNote unchanged; the manager
        /// is cleared in every case.
        /// </summary>
        public virtual void LoadBookingRetrieval(string bookingRetrievalFlag)
        {
            BookingRetrievalFlag = bookingRetrievalFlag;

            if (BookingRetrievalFlag == "Manage_Booking")
            {
                Title = AppResources.LblManageBooking;
                SubNote = AppResources.RetrieveBookingInstruction;
            }
            else if (BookingRetrievalFlag == "Check_In")
            {
                Title = AppResources.LblCheckIn;
                SubNote = AppResources.RetrieveBookingInstructionCheckIn;
            }

            BookingRetrievalManager.Instance.Clear();
        }

        /// <summary>
        /// Maps the flag to a BookingManager flow; null or unknown flags fall back to Booking.
        /// </summary>
        protected BookingManager.Flows getBookingFlow()
        {
            switch (BookingRetrievalFlag)
            {
                case "Manage_Booking":
                    return BookingManager.Flows.Manage;
                case "Check_In":
                    return BookingManager.Flows.CheckIn;
                default:
                    return BookingManager.Flows.Booking;
            }
        }

        /// <summary>
        /// The command parameter "0" picks name mode and any other string picks email mode;
        /// non-string parameters, including null, are ignored.
        /// </summary>
        protected virtual void HandleRetrievalTypeSelection(object o)
        {
            if (o is string)
            {
                if (o.ToString() == "0")
                {
                    IsNameSelected = true;
                    IsEmailSelected = false;
                }
                else
                {
                    IsNameSelected = false;
                    IsEmailSelected = true;
                }
            }
        }
        /// <summary>
        /// Missing booking detail or journeys gives false, so managing is allowed. An empty journey
        /// list gives true, because All over no items is true, and that blocks managing. Any
        /// exception is reported to GoAppCenter and treated as not departed.
        /// </summary>
        protected bool allFlightsDeparted()
        {
            try
            {
                var bookingDetails = BookingManager.Instance.BookingDetail;
                if (bookingDetails == null || bookingDetails.CheckInJourneys == null)
                    return false;

                return bookingDetails.CheckInJourneys.Select(x => x.Journey).All(x => x.HasDepartedFlight);
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                return false;
            }
        }
        public virtual async Task<Result> RetrieveAndReturnBooking()
        {
            IsBusy = true;
            // This failed Result is what the method returns when ValidateViewModel rejects the
            // input.
            var result = new Result()
            {
                DidSucceed = false
            };
            if (ValidateViewModel())
            {
                // Clear the details of the previous booking retrieved
                BookingManager.Instance.Clear();
                // The previous retrieval state is cleared before the new criteria are written, so
                // nothing from the last lookup remains.
                BookingRetrievalManager.Instance.ClearRetrievedProperties();
                BookingManager.Instance.Flow = getBookingFlow();

                // Fields of the mode not selected are written as null, so leftover input from the
                // other mode is not passed on.
                BookingRetrievalManager.Instance.FirstName = IsNameSelected ? FirstName : null;
                BookingRetrievalManager.Instance.LastName = IsNameSelected ? LastName : null;
                BookingRetrievalManager.Instance.Email = IsEmailSelected ? Email : null;
                BookingRetrievalManager.Instance.ReservationNumber = ReservationNumber;
                result = await BookingService.Instance.RetrieveOutStateBooking();
                if (!result.DidSucceed)
                {
                    // A failed retrieval is shown as a toast and its Result is returned unchanged,
                    // before any flag-specific step runs.
                    ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(ErrorMessageService.GetMessageAsResult(result)));
                    IsBusy = false;
                    return result;
                }
                // Busy state ends here, before the rule checks and navigation, so those steps run
                // with the screen not busy.
                IsBusy = false;
                if (BookingRetrievalFlag == "Check_In")
                {
                    string validationStatus = string.Empty;
                    if (CheckinRulesSatisfied(out validationStatus))
                    {
                        BookingManager.Instance.Flow = BookingManager.Flows.CheckIn;
                        proceedWithCorrectCheckinFlow();
                    }
                    else
                    {
                        ShowCheckinRulesInvalidMessage(validationStatus);
                        // A rule failure returns a new failed Result, although the retrieval
                        // itself succeeded.
                        return new Result
                        {
                            DidSucceed = false
                        };
                    }
                }
                else if (BookingRetrievalFlag == "Manage_Booking")
                {
                    // When every journey has departed, a toast is shown instead of navigation, and
                    // the successful retrieval Result is still returned.
                    if (!allFlightsDeparted())
                    {
                        BookingManager.Instance.ManageWholeBooking = true;
                        BookingManager.Instance.Flow = BookingManager.Flows.Manage;
                        LoadRetrievedBookingAncillaries();
                        BookingManager.Instance.Flow = BookingManager.Flows.Manage;
                        await ProceedToHubAsync();
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Title = AppResources.ManageBookingNoLongerAllowedHeader,
                            Type = ToastNotificationType.Error,
                            Description = AppResources.ManageBookingNoLongerAllowed
                        });
                    }
                }
            }
            else
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = AppResources.BookingRetrievalDetails,
                    Description = AppResources.CompleteAllFieldsErrorMessage
                });
                IsBusy = false;
            }

            // For Check_In success, blocked Manage_Booking and unknown flags, this is the
            // retrieval Result, which reports success.
            return result;
        }

        /// <summary>
        /// Maps each failure code to a toast. "NoAvailableJourney" and "NotInCheckInWindow" show
        /// the same text. "PaymentOnHold" and "PendingPayment" use the Error type and the others
        /// use Info. "PreconditionFailed" and any unknown code show nothing.
        /// </summary>
        protected virtual void ShowCheckinRulesInvalidMessage(string validationState)
        {
            if (string.IsNullOrEmpty(validationState))
            {
                return;
            }
            if (validationState == "NoAvailableJourney")
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = AppResources.CheckinNotAllowedHeader,
                    Type = ToastNotificationType.Info,
                    Description = AppResources.NoAvailableCheckInJourney
                });
            }
            else if (validationState == "NotInCheckInWindow")
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = AppResources.CheckinNotAllowedHeader,
                    Type = ToastNotificationType.Info,
                    Description = AppResources.NoAvailableCheckInJourney
                });
            }
            else if (validationState == "HasRestrictedSsrs")
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = AppResources.CheckinNotAllowedHeader,
                    Type = ToastNotificationType.Info,
                    Description = AppResources.CheckinNotAllowedSSR
                });
            }
            else if (validationState == "PaymentOnHold")
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = AppResources.CheckinNotAllowedHeader,
                    Type = ToastNotificationType.Error,
                    Description = AppResources.NoCheckinHold
                });
            }
            else if (validationState == "PaymentUnder")
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = AppResources.CheckinNotAllowedHeader,
                    Type = ToastNotificationType.Info,
                    Description = AppResources.NoCheckinUnderPayment
                });
            }
            else if (validationState == "PaymentOver")
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = AppResources.CheckinNotAllowedHeader,
                    Type = ToastNotificationType.Info,
                    Description = AppResources.NoCheckinOverPayment
                });
            }
            else if (validationState == "PendingPayment")
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = AppResources.CheckinNotAllowedHeader,
                    Type = ToastNotificationType.Error,
                    Description = AppResources.NoCheckInPendingPayment
                });
            }
        }
        /// <summary>
        /// Called by ProceedToHubAsync when the fare product class blocks managing the booking.
        /// </summary>
        public void ShowToast()
        {
            ToastManager.Instance.ShowToast(new Toast
            {
                Title = "Manage-Booking Not Allowed",
                Type = ToastNotificationType.Info,
                Description = AppResources.NoAvailableCheckInJourneyForStaff
            });
        }
        /// <summary>
        /// Walks every segment of every journey, overwriting SolConditionCheck each time, so only
        /// the first fare of the last segment counts. For example, segments "SL" then "XY" leave
        /// "XY", and the hub opens. "SL" or "SD" shows a toast and returns a completed task without
        /// navigating.
        /// </summary>
        protected virtual Task ProceedToHubAsync()
        {
            foreach (var item in BookingManager.Instance.BookingDetail.CheckInJourneys)
            {
                foreach (var segment in item.Journey.Segments.Items)
                {
                    this.SolConditionCheck = segment.Fares.Items.FirstOrDefault().ProductClass;
                }
            }
            if (SolConditionCheck == "SL" || SolConditionCheck == "SD")
            {
                ShowToast();
                return Task.CompletedTask;
            }
            else
            {
                var hubPage = DependencyService.Get<IHubPage>(DependencyFetchTarget.NewInstance);
                return View.Navigation.PushSingleAsync((Page)hubPage);
            }
        }

        /// <summary>
        /// Clears CheckInManager first. Missing requirements stop here without feedback. Exactly
        /// one requirement goes to check-in details. Any other count, including zero, sends the
        /// journeys-list message with "Check_In".
        /// </summary>
        protected void proceedWithCorrectCheckinFlow()
        {
            CheckInManager.Instance.Clear();
            var checkinRequirements = BookingManager.Instance.CheckinRequirements?.Values;
            if (checkinRequirements == null)
            {
                return;
            }
            if (checkinRequirements.Count == 1)
            {
                var checkinRequirement = checkinRequirements.FirstOrDefault();
                // The null branch is reached only when the single stored value is itself null.
                if (checkinRequirement != null)
                {
                    LoadRetrievedBookingAncillaries();
                    // The navigation itself happens in the handler registered by
                    // SubscribeToNavigationEvents.
                    MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_CheckInDetails");


                }
                else
                {
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Title = AppResources.Error,
                        Description = AppResources.NoAvailableCheckInJourney
                    });
                }

            }
            else
            {
                MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Journeys", "Check_In");
            }
        }

        /// <summary>
        /// Empty hook that subclasses can override. It runs before the check-in details message and
        /// before the hub navigation on the manage path.
        /// </summary>
        protected virtual void LoadRetrievedBookingAncillaries()
        {
        }

        
        /// <summary>
        /// Same state change as HandleRetrievalTypeSelection with a non-"0" parameter.
        /// </summary>
        protected virtual void SetEmailSelected()
        {
            IsEmailSelected = true;
            IsNameSelected = false;
        }

        protected virtual void SetNameSelected()
        {
            IsNameSelected = true;
            IsEmailSelected = false;
        }

    }
}
