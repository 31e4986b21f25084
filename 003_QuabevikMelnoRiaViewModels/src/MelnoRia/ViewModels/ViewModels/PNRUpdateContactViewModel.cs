/*
 * Drives the page where a user looks up a booking by reservation number, plus last name or email,
 * before updating its contact details. RetrieveBookingCommand runs LoadBookingRetrieval, which
 * checks the inputs with ValidateFields and writes the trimmed values into the shared
 * BookingRetrievalManager singleton. It then retrieves the booking state and asks the resource
 * service for a true or false answer about the reservation. Only when both calls succeed and the
 * answer is true does it push a new contact details page. Every other outcome clears the shared
 * booking state, and most also show a toast.
 */
using System;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Behaviours;
using MelnoRia.Views.Interfaces.Views;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Plugin.Toasts;
using Xamarin.Forms;

namespace MelnoRia.ViewModels.ViewModels
{
    public class PNRUpdateContactViewModel : BaseViewModel, Views.Interfaces.ViewModels.IPNRUpdateContactViewModel
    {
        /// <summary>
        /// Fetched once in the constructor from the Xamarin DependencyService and used only for the
        /// update-count check.
        /// </summary>
        IGoResourceService _goResourceService;

        //Properties

        /// <summary>
        /// Email
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Boolean to determine if email has been entered, valid and complete
        /// </summary>
        public bool IsEmailComplete { get; set; }

        /// <summary>
        /// Boolean to determine if the email has been selected in the UI 
        public bool IsEmailSelected { get; set; }

        /// <summary>
        /// Boolean to determine if the last name has been selected 
        public bool IsNameSelected { get; set; }

        /// <summary>
        /// Computed on every read from LastName through NameValidatorBehaviour, unlike the email
        /// and PNR flags, which are set from outside.
        /// </summary>
        public bool IsLastNameComplete
        {
            get
            {
                var isValidLastName = NameValidatorBehaviour.IsThisValid(LastName);

                return isValidLastName;
            }
        }

        /// <summary>
        /// Last name
        public string LastName { get; set; }

        /// <summary>
        /// Reservation number
        public string ReservationNumber { get; set; }

        /// <summary>
        /// Boolean to determine if the reservation number is valid 
        public bool IsReservationNumberValid { get; set; }

        public ICommand RetrieveBookingCommand { get; set; }
        public IPNRUpdateContactPage View { get; set; }

        public PNRUpdateContactViewModel() : base(false, false)
        {

            _goResourceService = DependencyService.Get<IGoResourceService>();
            //Load commands

            RetrieveBookingCommand = new Command(LoadBookingRetrieval);
        }

        /// <summary>
        /// Declared async void so it can serve as the command action, which is why every exception
        /// is caught here instead of reaching a caller.
        /// </summary>
        public async void LoadBookingRetrieval()
        {
            try
            {
                // An invalid form shows its own toast inside ValidateFields and leaves this method
                // without changing any state.
                if (ValidateFields())
                {
                    IsBusy = true;

                    //Assign Values to Booking Retrieval Manager Values
                    BookingManager.Instance.Clear();
                    // Both managers are cleared before new values are set, so nothing from an
                    // earlier lookup carries over.
                    BookingRetrievalManager.Instance.ClearRetrievedProperties();
                    // Only the selected identifiers are sent: an unselected last name becomes
                    // null, while an unselected email becomes an empty string.
                    BookingRetrievalManager.Instance.LastName = IsNameSelected ? LastName?.Trim() : null;
                    BookingRetrievalManager.Instance.Email = IsEmailSelected ? Email?.Trim() : string.Empty;
                    BookingRetrievalManager.Instance.ReservationNumber = ReservationNumber?.Trim();

                    //Get the booking State
                    var bookingStateResult = await BookingService.Instance.RetrieveOutStateBooking();

                    // On failure, the lookup values just written are cleared again so they do not
                    // remain for the next attempt.
                    if (!bookingStateResult.DidSucceed)
                    {
                        IsBusy = false;
                        BookingManager.Instance.Clear();
                        BookingRetrievalManager.Instance.ClearRetrievedProperties();
                        ToastManager.Instance.ShowToast(new Toast()
                        {
                            Description = "Unable to retrieve the contact information for PNR. Please try again or contact MelnoRia Customer Care",
                            Duration = 3,
                            Title = "Error",
                            Type = ToastNotificationType.Error
                        });

                        return;
                    }

                    // get the number for pnr update count 

                    Result pnrUpdateCount = await _goResourceService.PNRUpdateCount(ReservationNumber);

                    if (pnrUpdateCount?.DidSucceed == true)
                    {

                        // ResponseObject is cast straight to bool, so a null or non-bool response
                        // throws and ends in the catch block below.
                        bool isPnrUpdateCountValid = (bool)pnrUpdateCount?.ResponseObject;
                        IsBusy = false;

                        // When this is true, the retrieved booking stays in the managers for the
                        // next page. When it is false, the state is cleared and the user is told
                        // the contact details are already updated.
                        if (isPnrUpdateCountValid)
                        {
                            // NewInstance gives a fresh page on each retrieval, and PageFlow is
                            // set before the page is pushed.
                            IPNRUpdateContactDetails pnrUpdateContactDetails = DependencyService.Get<IPNRUpdateContactDetails>(DependencyFetchTarget.NewInstance);
                            pnrUpdateContactDetails.PageFlow = true;
                            await View.Navigation.PushAsync(pnrUpdateContactDetails as Page);
                        }
                        else
                        {
                            BookingManager.Instance.Clear();
                            BookingRetrievalManager.Instance.ClearRetrievedProperties();
                            ToastManager.Instance.ShowToast(new Toast()
                            {
                                Description = "Contact details are already updated for this PNR. Please contact MelnoRia Customer Care.",
                                Duration = 6,
                                Title = "Warning",
                                Type = ToastNotificationType.Error
                            });
                        }
                    }
                    else if (pnrUpdateCount?.IsNetworkProblem == true)
                    {
                        // A network problem clears the state without showing a toast, and IsBusy
                        // is reset after the branches below.
                        BookingManager.Instance.Clear();
                        BookingRetrievalManager.Instance.ClearRetrievedProperties();
                    }
                    else
                    {
                        BookingManager.Instance.Clear();
                        BookingRetrievalManager.Instance.ClearRetrievedProperties();
                        IsBusy = false;
                        ToastManager.Instance.ShowToast(new Toast()
                        {
                            Description = "Unable to retrieve the contact information for PNR. Please try again or contact MelnoRia Customer Care",
                            Duration = 3,
                            Title = "Error",
                            Type = ToastNotificationType.Error
                        });
                    }

                    // Reached after every branch except the early return, so the busy flag is also
                    // cleared on the network-problem path.
                    IsBusy = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from navigation or the bool cast, is reported to
                // GoAppCenter and only IsBusy is reset. The managers keep whatever values were set
                // before the exception.
                GoAppCenter.Instance.SendException(ex);
                IsBusy = false;
            }
        }


        /// <summary>
        /// This validates all the fields on this page that are needed for booking retrieval.
        /// </summary>
        /// <returns><c>true</c>, if all field validators passed, <c>false</c> otherwise.</returns>
        public bool ValidateFields()
        {
            // The PNR is required whichever identifier is chosen, and checking stops at the first
            // failing field, so the user sees at most one toast.
            if (!IsReservationNumberValid || string.IsNullOrEmpty(ReservationNumber) || string.IsNullOrWhiteSpace(ReservationNumber))
            {
                //Show Toast message to user 
                ToastManager.Instance.ShowToast(new Toast()
                {
                    Description = "Please enter the valid PNR",
                    Duration = 3,
                    Title = "Warning",
                    Type = ToastNotificationType.Warning

                });
                return false;
            }

            // Last name and email are each checked only when selected. If neither is selected, a
            // valid PNR alone passes.
            if (IsNameSelected)
            {

                if (!IsLastNameComplete || string.IsNullOrEmpty(LastName) || string.IsNullOrWhiteSpace(LastName))
                {
                    //Show Toast Message to User
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Description = "Please enter the valid Last Name",
                        Duration = 3,
                        Title = "Warning",
                        Type = ToastNotificationType.Warning
                    });

                    return false;
                }
            }
            if (IsEmailSelected)
            {
                if (!IsEmailComplete || string.IsNullOrEmpty(Email) || string.IsNullOrWhiteSpace(Email))
                {
                    //Show Toast Message to User
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Description = "Please enter the valid Email ID",
                        Duration = 3,
                        Title = "Warning",
                        Type = ToastNotificationType.Warning
                    });

                    return false;
                }
            }

            return true;
        }
    }
}
