/*
 * Presents one journey of a member's booking and drives the actions started from it. Journey holds
 * the trip shown; it is set directly or through the CheckInJourney setter, and the BookingDetail
 * setter fills ReservationNumber from the record locator. Init must run before binding, because it
 * creates the five commands, and each command calls one of the public methods. Those methods load
 * the shared singleton managers and await booking or boarding-pass services. They then either send
 * a navigation message through MessagingCenterWrapper or show a toast, and
 * SetRecentlyInteractedMemberJourney records the chosen journey on the managers just before each
 * navigation.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class JourneyViewModel : BaseViewModel, IJourneyViewModel
    {
        #region Private Fields

        /// <summary>
        /// Cache for the joined designator text. Once it is non-empty the getter returns it
        /// unchanged, so it is rebuilt only after it is set to null or empty.
        /// </summary>
        private string _flightDesignators;
        private BookingDetail _bookingDetail;
        private CheckInJourney _checkInJourney;
        private bool _isStatusBannerVisible;
        private Journey _journey;
        /// <summary>
        /// Second source for designators, read only when Journey has no segment items list.
        /// </summary>
        private Journey _journeyWithSeatAssignmentKeys;
        private string _reservationNumber;

        #endregion Private Fields

        #region Public Properties

        public virtual CheckInJourney CheckInJourney
        {
            get
            {
                return _checkInJourney;
            }
            set
            {
                // The callback copies the new check-in journey's Journey into Journey, so the
                // derived display properties follow it. It reads value.Journey, so assigning null
                // would throw when the callback runs.
                SetObservableProperty(ref _checkInJourney, value, (() =>
                {
                    Journey = value.Journey;
                }));
            }
        }

        public virtual Journey Journey
        {
            get
            {
                return _journey;
            }

            set
            {
                SetObservableProperty(ref _journey, value);
            }
        }

        public virtual ICommand ProceedToRetrieveAndCheckInCommand { get; set; }
        public virtual ICommand ProceedToItineraryCommand { get; set; }
        public virtual ICommand ProceedToManageBookingCommand { get; set; }
        public virtual ICommand ProceedToBoardingPassCommand { get; set; }
        public virtual ICommand ProceedToFlightInformationCommand { get; set; }

        /// <summary>
        /// Origin through Stops read straight from Journey without a null check, so Journey must be
        /// set before any of them is read.
        /// </summary>
        public virtual string Origin
        {
            get
            {
                return Journey.DepartureStation;
            }
        }

        public virtual string Destination
        {
            get
            {
                return Journey.ArrivalStation;
            }
        }

        public virtual DateTime StandardTimeOfDeparture
        {
            get
            {
                return Journey.StandardTimeOfDeparture;
            }
        }

        public virtual DateTime StandardTimeOfArrival
        {
            get
            {
                return Journey.StandardTimeOfArrival;
            }
        }

        public virtual string Duration
        {
            get
            {
                return Journey.Duration;
            }
        }

        public virtual string JourneyFlightType
        {
            get
            {
                return Journey.JourneyFlightType;
            }
        }

        public virtual int Stops
        {
            get
            {
                return Journey.Stops;
            }
        }

        /// <summary>
        /// Built from Journey's segments as carrier code, a space and the flight number, joined by
        /// commas with no space: AB 101 and AB 202 give "AB 101,AB 202". The fallback from
        /// JourneyWithSeatAssignmentKeys joins its designators with ", " instead.
        /// </summary>
        public virtual string FlightDesignators
        {
            get
            {
                if (!string.IsNullOrEmpty(_flightDesignators))
                {
                    return _flightDesignators;
                }

                // A non-null Items list wins even when it is empty. In that case nothing is
                // appended, the cache stays empty, the fallback is not tried, and the next read
                // starts again.
                if (Journey?.Segments?.Items != null)
                {
                    foreach (var segment in Journey.Segments.Items)
                    {
                        if (string.IsNullOrEmpty(_flightDesignators))
                        {
                            // Appending to a null string yields just the right-hand text, so the
                            // first segment starts the list without a leading comma.
                            _flightDesignators += segment.FlightDesignator.CarrierCode + " " + segment.FlightDesignator.FlightNumber;
                        }
                        else
                        {
                            _flightDesignators += "," + segment.FlightDesignator.CarrierCode + " " + segment.FlightDesignator.FlightNumber;
                        }
                    }
                }
                else if (JourneyWithSeatAssignmentKeys?.SeatSegmentKeys != null)
                {
                    foreach (var seatSegment in JourneyWithSeatAssignmentKeys.SeatSegmentKeys)
                    {
                        if (string.IsNullOrEmpty(_flightDesignators))
                        {
                            _flightDesignators = seatSegment.flightDesignator;
                        }
                        else
                        {
                            _flightDesignators += ", " + seatSegment.flightDesignator;
                        }
                    }
                }

                return _flightDesignators;
            }

            set
            {
                SetObservableProperty(ref _flightDesignators, value);
            }
        }

        /// <summary>
        /// Concatenates the record locator and the journey's sell key, so "R1" and "K1" give
        /// "R1K1". It returns empty when either is null or empty, though Journey itself must not be
        /// null.
        /// </summary>
        public virtual string RecordLocatorSellKey
        {
            get
            {
                if (!string.IsNullOrEmpty(ReservationNumber) && !string.IsNullOrEmpty(Journey.SellKey))
                {
                    return ReservationNumber + Journey.SellKey;
                }

                return string.Empty;
            }
        }

        public virtual string ReservationNumber
        {
            get
            {
                return _reservationNumber;
            }
            set
            {
                SetObservableProperty(ref _reservationNumber, value);
            }
        }

        public virtual Journey JourneyWithSeatAssignmentKeys
        {
            get
            {
                return _journeyWithSeatAssignmentKeys;
            }

            set
            {
                SetObservableProperty(ref _journeyWithSeatAssignmentKeys, value);
            }
        }

        public virtual bool IsStatusBannerVisible
        {
            get
            {
                return _isStatusBannerVisible;
            }
            set
            {
                SetObservableProperty(ref _isStatusBannerVisible, value);
            }
        }

        public virtual BookingDetail BookingDetail
        {
            get
            {
                return _bookingDetail;
            }
            set
            {
                // Keeps ReservationNumber in step with the booking's record locator, which the
                // command methods compare against the member's bookings.
                SetObservableProperty(ref _bookingDetail, value, (() =>
                {
                    ReservationNumber = _bookingDetail.RecordLocator;
                }));
            }
        }
        #endregion Public Properties

        #region Constructors

        public JourneyViewModel() : base(false, false)
        {
        }

        #endregion Constructors

        #region Public Methods
        /// <summary>
        /// Must run before the view binds the commands, since they stay null until here. Only the
        /// flight information command has a can-execute check: it is enabled when CheckInJourney
        /// has at least one stop, so CheckInJourney must be set before that check is queried.
        /// </summary>
        public override void Init()
        {
            base.Init();

            ProceedToRetrieveAndCheckInCommand = new Command((x) =>
            {
                RetrieveAndCheckIn(x);
            });

            // The command parameter is ignored; the boarding pass is fetched with
            // ReservationNumber and Journey.
            ProceedToBoardingPassCommand = new Command((x) =>
            {
                NavigateToBoardingPassPage();
            });

            ProceedToItineraryCommand = new Command((x) =>
            {
                RetrieveItinerary(x);
            });

            ProceedToManageBookingCommand = new Command((x) =>
            {
                ManageBooking(x);
            });

            ProceedToFlightInformationCommand = new Command(
            (x) =>
             {
                 ShowFlightInformation(x);
             },
             (x) =>
             {
                 return CheckInJourney.Stops > 0;
             });
        }

        /// <summary>
        /// This is async void, so callers cannot await it. IsBusy is cleared before the result is
        /// checked, and only a successful retrieval records the journey and navigates to the
        /// boarding pass.
        /// </summary>
        public virtual async void NavigateToBoardingPassPage()
        {
            IsBusy = true;

            var result = await Services.Managers.BoardingPassManager.Instance.RetrieveBoardingPass(ReservationNumber, Journey);

            IsBusy = false;

            if (result.DidSucceed)
            {
                SetRecentlyInteractedMemberJourney();
                MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_BoardingPass");
            }
        }

        public virtual void ShowFlightInformation(object o)
        {
            SetRecentlyInteractedMemberJourney();
            MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_FlightInformation");
        }

        /// <summary>
        /// The parameter becomes the reservation number to retrieve, or null if it is not a string.
        /// The contact names come from the first of the member's bookings whose record locator
        /// equals this view model's reservation number and that has a contact.
        /// </summary>
        public virtual async void ManageBooking(object o)
        {
            IsBusy = true;
            BookingRetrievalManager.Instance.ReservationNumber = o as string;

            foreach (var booking in UserManager.Instance.Bookings?.BookingData ?? new List<BookingDetail>())
            {
                if (booking.RecordLocator == _reservationNumber && booking.BookingContact != null)
                {
                    BookingRetrievalManager.Instance.FirstName = booking.BookingContact.FirstName;
                    BookingRetrievalManager.Instance.LastName = booking.BookingContact.LastName;
                    break;
                }
            }

            // Clear runs before Flow is set, so the manage flow is applied to the cleared booking
            // state that the retrieval below fills.
            BookingManager.Instance.Clear();
            BookingManager.Instance.Flow = BookingManager.Flows.Manage;

            var result = await BookingService.Instance.RetrieveOutStateBooking();

            if (result.DidSucceed)
            {
                // Any non-zero balance, negative included, shows the outstanding-balance toast for
                // five seconds and stays here; only a zero balance goes on to the hub.
                if (BookingManager.Instance.Payments.BalanceDue != 0)
                {
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Title = AppResources.BookingTxt + " " + BookingRetrievalManager.Instance.ReservationNumber,
                        Description = AppResources.OutstandingBalanceMsg,
                        Duration = 5
                    });
                }
                else
                {
                    SetRecentlyInteractedMemberJourney();

                    // Awaited so upgrade availability is loaded before the hub is opened.
                    await CabinUpgradeService.Instance.FetchCabinUpgradeAvailability();
                    MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Hub");
                }
            }
            else
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = AppResources.Error,
                    Description = AppResources.UnableToRetrieveBooking
                });
            }

            // Reached on each branch, success or failure, so the busy indicator ends either way.
            IsBusy = false;
        }

        /// <summary>
        /// Constants.ShouldFetchOnlineItinerary chooses between fetching the booking from the
        /// service and rebuilding the managers' state from the BookingDetail already held here.
        /// Either way the itinerary page opens only when result reports success.
        /// </summary>
        public virtual async void RetrieveItinerary(object o)
        {
            Result result = new Result();

            if (Constants.ShouldFetchOnlineItinerary)
            {
                IsBusy = true;
                BookingRetrievalManager.Instance.ReservationNumber = o as string;
                result = await BookingService.Instance.RetrieveMemberOutStateBooking();
                IsBusy = false;
            }
            else
            {
                // On this path BookingDetail and its Passengers must be non-null; the price
                // summary and the assigned seats both reuse the same journeys list.
                BookingManager.Instance.BookingDetail = BookingDetail;
                BookingManager.Instance.PriceSummary = new PriceSummary { Journeys = BookingDetail.Journeys };
                AncillaryManager.Instance.AssignedSeats = new AssignedSeats { Journeys = new Journeys { Items = BookingDetail.Journeys } };

                var passengers = new List<Passenger>();
                // Each passenger is converted with ToOldPassenger into the Passenger type that
                // PassengersModel holds.
                foreach (var item in BookingDetail.Passengers)
                {
                    passengers.Add(item.ToOldPassenger());
                }

                BookingManager.Instance.PassengersModel = new PassengersModel
                {
                    Passengers = passengers
                };

                // Displaying data offline, it's ok
                result.DidSucceed = true;
            }

            if (result.DidSucceed)
            {
                SetRecentlyInteractedMemberJourney();

                MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Itinerary");
            }
            else
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = AppResources.Error,
                    Description = AppResources.UnableToRetrieveBooking
                });
            }

            IsBusy = false;
        }

        /// <summary>
        /// Clears the booking state first, then retrieves the booking named by the parameter.
        /// Contact names fall back to the first passenger's when the matching booking has no
        /// contact, whereas ManageBooking skips such bookings.
        /// </summary>
        public virtual async void RetrieveAndCheckIn(object o)
        {
            IsBusy = true;
            BookingManager.Instance.Clear();
            BookingRetrievalManager.Instance.ReservationNumber = o as string;

            foreach (var booking in UserManager.Instance.Bookings?.BookingData ?? new List<BookingDetail>())
            {
                if (booking.RecordLocator == _reservationNumber)
                {
                    BookingRetrievalManager.Instance.FirstName = booking.BookingContact?.FirstName ?? booking.Passengers?.FirstOrDefault()?.FirstName;
                    BookingRetrievalManager.Instance.LastName = booking.BookingContact?.LastName ?? booking.Passengers?.FirstOrDefault()?.LastName;
                    break;
                }
            }

            var result = await BookingService.Instance.RetrieveOutStateBooking();

            if (result.DidSucceed)
            {
                // After a successful retrieval the check-in state is reset and the whole booking
                // is marked for management before the balance check.
                CheckInManager.Instance.Clear();
                BookingManager.Instance.ManageWholeBooking = true;

                if (BookingManager.Instance.Payments.BalanceDue != decimal.Zero)
                {
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Title = AppResources.BookingTxt + " " + BookingRetrievalManager.Instance.ReservationNumber,
                        Description = AppResources.OutstandingBalanceMsg,
                        Duration = 5
                    });
                }
                else
                {
                    // Every check-in journey whose sell key matches this journey is handled, and
                    // each match replaces CheckInJourney, and through its setter Journey, with the
                    // fetched data. When nothing matches, no message or toast is shown.
                    foreach (var journey in BookingManager.Instance.BookingDetail.CheckInJourneys)
                    {
                        if (journey.Journey.SellKey == Journey.SellKey)
                        {
                            CheckInJourney = journey;

                            // A matching journey that cannot be checked in shows a toast instead
                            // of navigating.
                            if (journey.CanCheckIn)
                            {
                                SetRecentlyInteractedMemberJourney();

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
                    }
                }
            }
            else
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = AppResources.Error,
                    Description = AppResources.UnableToRetrieveBooking
                });
            }

            IsBusy = false;
        }
        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// Does nothing unless the booking manager holds check-in journeys. The stored index is
        /// FindIndex's result, so it is -1 when no sell key matches. Journey is then published to
        /// UserManager with ReservationNumber set as its record locator.
        /// </summary>
        protected virtual void SetRecentlyInteractedMemberJourney()
        {
            if (BookingManager.Instance.BookingDetail?.CheckInJourneys != null)
            {
                var journeyIndex = BookingManager.Instance.BookingDetail.CheckInJourneys.FindIndex((j) =>
                {
                    // Reads the _journey field, so Journey must be set or this throws.
                    return j.Journey.SellKey == _journey.SellKey;
                });
                BookingManager.Instance.ManageBookingJourneyIndex = journeyIndex;

                UserManager.Instance.RecentlyInteractedMemberJourney = Journey;
                UserManager.Instance.RecentlyInteractedMemberJourney.RecordLocator = ReservationNumber;
            }
        }

        #endregion Protected Methods
    }
}
