/*
 * Drives the booking lookup screen for both check-in and manage booking, choosing between them by
 * the BookingRetrievalFlag strings "Check_In" and "Manage_Booking". Init caches shared settings in
 * GoResourceManager and points the retrieve command at setCheckinChannel, which either opens the
 * responsive web page or runs the native path. On the native path, RetrieveAndReturnBooking
 * validates the inputs, clears and refills the BookingManager and BookingRetrievalManager
 * singletons, fetches the booking, then branches into the check-in checks (proceedWithCheckinFlow
 * and SellBPSSR) or the manage booking hub. Page changes go through MessagingCenter messages that
 * SubscribeToNavigationEvents handles and UnSubscribeToNavigationEvents must remove.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using static MelnoRia.Services.DllCode.MobileViewModels.Utilities.Commands;
using MelnoRia.Services.DllCode.ViewAbstractions.Behaviours;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.Models;
using Newtonsoft.Json;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using Quabevik.MelnoRia.ViewModels.Managers;
using Quabevik.MelnoRia.Views;
using Quabevik.MelnoRia.Views.Pages;
using Plugin.Toasts;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoBookingRetrievalViewModel : global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels.BookingRetrievalViewModel
    {
        string checkinHint = "Please note: Passengers travelling with check-in baggage must present their bags along with a valid photo ID at the check-in counter.";
        /// <summary>
        /// The comparison uses the exact literal "Check_In", the same one RetrieveAndReturnBooking
        /// and retrieveAndProcessBooking test, so a renamed flag value has to be changed in every
        /// place at once.
        /// </summary>
        public bool IsCheckIn => BookingRetrievalFlag == "Check_In";
        public string CheckinHint => checkinHint;
        bool isInternational;
        string responsiveWebHost;
        
        /// <summary>
        /// Built on first read by joining the two application resources
        /// "ResponsiveWebSchemeRelease" and "ResponsiveWebHostRelease", then cached in
        /// responsiveWebHost. Later changes to those resources are not seen by this instance.
        /// </summary>
        protected string ResponsiveWebHost =>
            responsiveWebHost ?? (responsiveWebHost = (string)Xamarin.Forms.Application.Current.Resources["ResponsiveWebSchemeRelease"] + (string)Xamarin.Forms.Application.Current.Resources["ResponsiveWebHostRelease"]);

        /// <summary>
        /// Format string: {0} receives the escaped last name or e-mail and {1} the reservation
        /// number, both filled in by BuildResponsiveWebPageUrl.
        /// </summary>
        protected string ResponsiveWebPath => "/booking/retrieve?ln={0}&rl={1}&fromApp=true";
        /// <summary>
        /// Set once in the constructor. LoadBookingRetrieval reads the manage booking instruction
        /// text through it.
        /// </summary>
        IResources _goResources;
        public bool IsInternational
        {
            get => isInternational;
            set => SetObservableProperty(ref isInternational, value);
        }
        public GoBookingRetrievalViewModel() : base()
        {
            // Clears the shared promo manager whenever a new instance is built, so no promo state
            // from an earlier lookup remains when this screen starts.
            GoBinPromoManager.Instance.Clear();
            _goResources = DependencyService.Get<IResources>();
        }
        /// <summary>
        /// async void, so callers cannot await it, and everything after the first await finishes
        /// after Init has returned. Each settings load runs only while its GoResourceManager value
        /// is missing. A failing load is reported and does not stop the ones that follow it.
        /// </summary>
        public override async void Init()
        {
            base.Init();

            // Last name is the default retrieval mode. HandleRetrievalTypeSelection can switch it
            // to e-mail later.
            SetNameSelected();

            // Assigned after base.Init so that this handler replaces any command the base class
            // set. It takes both flows through the web-or-native choice.
            RetrieveBookingCommand = new Command(setCheckinChannel);
            await GetChangeBookingSetting();

            // Not awaited, because FetchBoardingPassSetting is async void. It runs alongside the
            // restricted flight and state loads below.
            FetchBoardingPassSetting();

            try
            {
                if (GoResourceManager.GoInstance.RestrictedFlights == null)
                {
                    var restrictedFlights = await DependencyService.Get<IGoResourceService>().GetGoResourceSettings(ResourceSettingType.RestrictedFlight);
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            try
            {
                // Refetches when the cached list is null and also when it is empty, so an earlier
                // empty answer does not stop a retry.
                if (GoResourceManager.GoInstance.StatesCodes == null || GoResourceManager.GoInstance.StatesCodes?.Count == 0)
                {
                    var states = await DependencyService.Get<IGoResourceService>().FetchStates();
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Turns the check-in flag into "Y" or "N" before handing it on. Any exception is reported
        /// rather than thrown, so an analytics failure does not break retrieval.
        /// </summary>
        public void SendNetCoreAnalyticsTwo(bool checkin, string email, string seatsselected, string refreshmentsadded, string baggageadded)
        {
            try
            {
                DependencyService.Get<INetCoreAnalytics>().CheckIn(checkin == true ? "Y" : "N", email, seatsselected, refreshmentsadded, baggageadded);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }
        /// <summary>
        /// Sends the manage booking event with the contact e-mail and reservation number. Errors
        /// are reported and swallowed.
        /// </summary>
        public void SendNetCoreAnalytics(string Email, string PNR)
        {
            try
            {
                DependencyService.Get<INetCoreAnalytics>().ManageBooking(Email, PNR);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// When the "UseNativeCheckin" resource is true, native retrieval runs with no prompt.
        /// Otherwise the user is asked: Yes opens the responsive web page, and No runs native
        /// retrieval.
        /// </summary>
        async void setCheckinChannel()
        {
            if ((bool)Xamarin.Forms.Application.Current.Resources["UseNativeCheckin"])
                retrieveAndProcessBooking();
            else
            {
                if (await View.DisplayAlert("", "Would you like to check-in using browser?", "Yes", "No"))
                    RedirectToResponsiveWebPage();
                else
                    retrieveAndProcessBooking();
            }
        }
        /// <summary>
        /// Runs the native lookup. RetrieveAndReturnBooking does the navigation itself, and this
        /// method only adds follow-up work when it succeeds: insurance lookup, analytics and the
        /// nationality popup. The booking settings load below runs whether or not retrieval
        /// succeeded.
        /// </summary>
        async void retrieveAndProcessBooking()
        {
            try
            {
                var result = await RetrieveAndReturnBooking();

                if (result.DidSucceed)
                {
                    GoInsuranceManager.Instance.RetrievePurchasedInsurance();

                    // Reads the contact e-mail from BookingManager, which the successful retrieval
                    // has just filled.
                    if (BookingRetrievalFlag == "Manage_Booking")
                        SendNetCoreAnalytics(BookingManager.Instance.BookingContact.EmailAddress, ReservationNumber);
                    try
                    {
                        if (BookingRetrievalFlag == "Manage_Booking")
                        {
                            // Any passengers without a nationality get a popup. It is pushed onto
                            // the Detail navigation of the MasterDetailPage main page. An
                            // exception here is reported by the inner catch, so the check-in
                            // analytics below still run.
                            List<NationalityPassenger> passengerlist = CheckNationlityforPassenger();
                            if (passengerlist?.Count > 0)
                            {
                                NationalityPopup nationalityPopup = new NationalityPopup(passengerlist);
                                await ((Xamarin.Forms.MasterDetailPage)Application.Current.MainPage)
                                    .Detail.Navigation.PushPopupAsync(nationalityPopup);

                            }
                        }
                    }
                    catch (Exception er)
                    {
                        GoAppCenter.Instance.SendException(er);
                    }

                    if (BookingRetrievalFlag == "Check_In")
                    {
                        // The first argument is true when any check-in journey has all its
                        // passengers checked in. A seats or bags flag is "N" only when the first
                        // entry exists and its Count is exactly 0. A null cart, list or entry
                        // makes "null == 0" false, which gives "Y". Refreshments are always sent
                        // as an empty string.
                        if (BookingManager.Instance.BookingDetail.CheckInJourneys.Any(u => u.AllPassengersCheckedIn))
                            SendNetCoreAnalyticsTwo(true, BookingManager.Instance.BookingContact.EmailAddress, BookingManager.Instance.ShoppingCart?.SeatsAdded?.FirstOrDefault()?.Count == 0 ? "N" : "Y", "", BookingManager.Instance.ShoppingCart?.BagsAdded?.FirstOrDefault()?.Count == 0 ? "N" : "Y");
                        else
                            SendNetCoreAnalyticsTwo(false, BookingManager.Instance.BookingContact.EmailAddress, BookingManager.Instance.ShoppingCart?.SeatsAdded?.FirstOrDefault()?.Count == 0 ? "N" : "Y", "", BookingManager.Instance.ShoppingCart?.BagsAdded?.FirstOrDefault()?.Count == 0 ? "N" : "Y");
                    }
                }

                try
                {
                    // Loaded only while no booking settings are cached. A failure is reported here
                    // and does not reach the outer catch.
                    if (GoResourceManager.GoInstance.MelnoRiaBookingSettings == null)
                    {
                        //load GetMelnoRia Booking settings
                        var bookingSettings = await DependencyService.Get<IGoResourceService>().GetBookingSettings();
                        var result1 = bookingSettings?.DidSucceed;
                    }
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }
        /// <summary>
        /// Uses LastName in name mode and Email otherwise.
        /// </summary>
        string BuildResponsiveWebPageUrl()
        {
            // Example: last name "Smith" and reference "ABC123" produce
            // ".../booking/retrieve?ln=Smith&rl=ABC123&fromApp=true". The name or e-mail is URL encoded.
            return string.Format(ResponsiveWebHost + ResponsiveWebPath, Uri.EscapeDataString(IsNameSelected ? LastName : Email), ReservationNumber);
        }
        /// <summary>
        /// Invalid input returns without any message, unlike the native path, which shows a toast.
        /// </summary>
        void RedirectToResponsiveWebPage()
        {
            if (!ValidateViewModel()) return;

            OpenURLCommand.Execute(BuildResponsiveWebPageUrl());
        }
        /// <summary>
        /// The reservation number is checked first, and if it fails no other field is checked. The
        /// name rule and the e-mail rule are tested separately, so if both modes were flagged, both
        /// fields would have to pass.
        /// </summary>
        public override bool ValidateViewModel()
        {
            bool result = true;

            if (!IsReservationNumberValid)
                result = false;
            else
            {
                if (IsNameSelected && (string.IsNullOrEmpty(LastName) || !NameValidatorBehaviour.IsThisValid(LastName)))
                    result = false;

                if (IsEmailSelected && (string.IsNullOrEmpty(Email) || !IsEmailComplete))
                    result = false;
            }

            return result;
        }
        /// <summary>
        /// The managers are cleared and reset before priority check-ins are set up, so the setup is
        /// not wiped out. The true argument and SsrBoughtFrom.CheckIn are passed to
        /// GoAncillaryManager unchanged. Errors are reported, not thrown.
        /// </summary>
        protected override void LoadRetrievedBookingAncillaries()
        {
            try
            {
                GoAncillaryManager.Instance.Clear();
                GoPaymentManager.Instance.Reset();
                GoAncillaryManager.Instance.SetUpPriorityCheckIns(true);
                GoAncillaryManager.Instance.UpdateAddedPriorityCheckIns(SsrBoughtFrom.CheckIn);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }
        /// <summary>
        /// The busy indicator covers only the SSR fetch. Cabin upgrade availability is fetched only
        /// when the SSR fetch succeeded, because &amp;&amp; stops early. The hub is entered only
        /// when both calls succeed, and the error toast is always built from ssrAvailabilityResult.
        /// </summary>
        protected override async Task ProceedToHubAsync()
        {
            IsBusy = true;
            var ssrAvailabilityResult = await GoSsrService.GoInstance.FetchAllSSRS();
            IsBusy = false;

            if (ssrAvailabilityResult.DidSucceed && (await CabinUpgradeService.Instance.FetchCabinUpgradeAvailability()).DidSucceed)
            {
                await CabinUpgradeService.Instance.GetCabinUpgradeSsrCodes();
                await base.ProceedToHubAsync();
            }
            else
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(ssrAvailabilityResult));
        }
        /// <summary>
        /// The string "0" selects name mode, and any other string selects e-mail mode. A null or
        /// non-string option changes nothing.
        /// </summary>
        protected override void HandleRetrievalTypeSelection(object o)
        {
            var option = o as string;

            if (option != null)
            {
                if (option.ToString() == "0")
                    SetNameSelected();
                else
                    SetEmailSelected();
            }
        }

        /// <summary>
        /// Returns the key of the first rule that fails, in this order: "NotInCheckInWindow",
        /// "HasRestrictedSsrs", "PaymentOnHold" or "PaymentUnder", "PaymentOver", "PendingPayment".
        /// An empty string means every rule passed. If an exception occurs, it is reported and
        /// whatever message had been set before it is returned.
        /// </summary>
        protected override string ValidateCheckinRules()
        {
            string message = string.Empty;
            // true only when every passenger of every requirement has at least one required SSR.
            // When CheckinRequirements is null, the result is null, so the restricted SSR rule
            // below does not fire.
            var isValid =
                BookingManager.Instance?
                                .CheckinRequirements?.Values.ToList()
                                .TrueForAll(r => r.Passengers.Values.ToList().TrueForAll(p => p.RequiredSsrs?.Any() == true));

            try
            {
                var combinedJourneys = BookingManager.Instance.BookingDetail?.CheckInJourneys;

                // The window rule fails only when no check-in journey has core status Available. A
                // single available journey is enough to pass it.
                if (!combinedJourneys.Any(o => (GoCheckInManager.GoInstance?.DetermineCoreCheckInStatus(o) == CoreCheckInStatus.Available)))
                {
                    message = "NotInCheckInWindow";
                }
                else if (isValid == true)
                {
                    message = "HasRestrictedSsrs";
                }
                else if (BookingManager.Instance.Payments?.BalanceDue > 0)
                {
                    // A positive balance, for example 150, gives "PaymentOnHold" when the booking
                    // status is "Hold" and "PaymentUnder" for any other status.
                    message = BookingManager.Instance?.BookingDetail?.Status == "Hold" ? "PaymentOnHold" : "PaymentUnder";
                }
                else if (BookingManager.Instance.Payments?.BalanceDue < 0)
                {
                    message = "PaymentOver";
                }
                else
                {
                    // Reached only when the balance is exactly zero or null. Only the last payment
                    // in the list is checked.
                    var lastPayment = BookingManager.Instance.Payments?.items?.LastOrDefault();

                    // Passes only when the last payment is Received or Partial. No payments, a
                    // null status or any other status gives "PendingPayment".
                    if ((lastPayment?.Status == null || lastPayment?.Status != PaymentStatus.Received) &&
                        lastPayment?.Status != PaymentStatus.Partial)
                    {
                        message = "PendingPayment";
                    }
                    else
                    {
                        return string.Empty;
                    }
                }

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return message;
        }

        public override void LoadBookingRetrieval(string bookingRetrievalFlag)
        {
            base.LoadBookingRetrieval(bookingRetrievalFlag);

            // The base call sets BookingRetrievalFlag first. The instruction text is added only
            // for manage booking.
            if (BookingRetrievalFlag == "Manage_Booking")
                SubNote = _goResources.GetString("RetrieveBookingInstruction");
        }
        /// <summary>
        /// Collects the passengers who have no nationality, to fill the nationality popup. A
        /// passenger with null Info is included. An exception is reported and the list built so far
        /// is returned.
        /// </summary>
        public List<NationalityPassenger> CheckNationlityforPassenger()
        {
            List<NationalityPassenger> passengerlist = new List<NationalityPassenger>();
            try
            {
                foreach (KeyValuePair<string, global::MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.Passenger> data in BookingManager.Instance?.Passengers)
                {
                    var passenger = data.Value;
                    if (passenger != null)
                    {
                        // Skips a passenger only when Info exists and Nationality is non-empty.
                        if (passenger.Info != null && (!string.IsNullOrEmpty(passenger.Info?.Nationality) || !string.IsNullOrEmpty(passenger.Info?.Nationality)))
                            continue;

                        // Name parts are joined with leading spaces. Title "Mr", first "Jane" and
                        // last "Doe" give "Mr Jane Doe". With no title the result is " Jane Doe",
                        // starting with a space.
                        string personName = string.Empty;

                        if (!string.IsNullOrEmpty(passenger?.Name?.Title))
                            personName += passenger.Name.Title;

                        if (!string.IsNullOrEmpty(passenger?.Name?.First))
                            personName += " " + passenger.Name.First;

                        if (!string.IsNullOrEmpty(passenger?.Name?.Last))
                            personName += " " + passenger.Name.Last;

                        // SelectedIndex -1 marks that no nationality has been picked yet.
                        passengerlist.Add(new NationalityPassenger()
                        {
                            PassengerName = personName,
                            PassengerKey = passenger.PassengerKey,
                            SelectedIndex = -1
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return passengerlist;
        }

        /// <summary>
        /// The result starts as a failure and stays one when validation fails. A successful fetch
        /// can be turned back into a failure when the check-in rules fail, and
        /// retrieveAndProcessBooking then skips its follow-up work. The manage booking branches
        /// keep the fetch's success even when they only show a toast.
        /// </summary>
        public override async Task<Result> RetrieveAndReturnBooking()
        {
            var result = new Result() { DidSucceed = false };
            IsBusy = true;

            if (ValidateViewModel())
            {
                // Both singletons are cleared before the new lookup values are written, so nothing
                // from an earlier booking mixes with this one.
                BookingManager.Instance.Clear();
                BookingRetrievalManager.Instance.ClearRetrievedProperties();

                // The flow is set before the fetch. The check-in and manage booking branches
                // overwrite it afterwards.
                BookingManager.Instance.Flow = getBookingFlow();
                // Fields for the mode that is not selected are set to null. LastName, Email and
                // ReservationNumber are trimmed, and FirstName is not.
                BookingRetrievalManager.Instance.FirstName = IsNameSelected ? FirstName : null;
                BookingRetrievalManager.Instance.LastName = IsNameSelected ? LastName?.Trim() : null;
                BookingRetrievalManager.Instance.Email = IsEmailSelected ? Email?.Trim() : null;
                BookingRetrievalManager.Instance.ReservationNumber = ReservationNumber?.Trim();

                result = await BookingService.Instance.RetrieveOutStateBooking();

                if (result.DidSucceed)
                {
                    // Busy is turned off before branching. proceedWithCheckinFlow and
                    // ProceedToHubAsync turn it on again around their own calls.
                    IsBusy = false;

                    if (BookingRetrievalFlag == "Check_In")
                    {
                        // When the rules pass, the flow becomes CheckInChange before
                        // proceedWithCheckinFlow runs, since that method checks charter flights
                        // against this flow.
                        if (CheckinRulesSatisfied(out string errMessage))
                        {
                            BookingManager.Instance.Flow = BookingManager.Flows.CheckInChange;
                            await proceedWithCheckinFlow();
                        }
                        else
                        {
                            ShowCheckinRulesInvalidMessage(errMessage);
                            result = new Result() { DidSucceed = false };
                        }
                    }
                    else if (BookingRetrievalFlag == "Manage_Booking")
                    {
                        // The cancelled-leg toasts below only inform the user. Once not every
                        // flight has departed, the booking always goes on to the hub.
                        if (!allFlightsDeparted())
                        {
                            if (BookingManager.Instance.BookingDetail?.CheckInJourneys?.Any(o => o.Journey?.Segments?.Items?.Any(seg =>
                                                      seg?.LegItems?.Items?.Any(leg => leg?.LegInfo?.Status == LegStatus.Cancel) == true) == true) == true)
                            {
                                // Counts every segment in all journeys, and then the segments that
                                // have at least one cancelled leg. Either count is -1 when
                                // BookingDetail or its journeys are null. With 2 segments both
                                // cancelled, 2 == 2 shows one general toast. With 1 of 2
                                // cancelled, a toast is shown for the first cancelled leg only.
                                var numberofsegments = BookingManager.Instance.BookingDetail
                        ?.CheckInJourneys?.SelectMany(x => x.Journey?.Segments?.Items).Count() ?? -1;
                                var cancelledSegment = BookingManager.Instance.BookingDetail
                       ?.CheckInJourneys?.SelectMany(x => x.Journey?.Segments?.Items)
                       ?.Count(seg => seg?.LegItems?.Items?.Any(leg => leg?.LegInfo?.Status == LegStatus.Cancel) == true) ?? -1;
                                if (numberofsegments != -1 && cancelledSegment != -1)
                                {
                                    if (numberofsegments == cancelledSegment)
                                    {
                                        ToastManager.Instance.ShowToast(new Toast()
                                        {
                                            Title = GoHelper.GetResourceString("Error"),
                                            Description = "Your flight has been cancelled. Please use the ‘Change Booking’ option to re-schedule your flight.",
                                            Type = ToastNotificationType.Error,
                                            Duration = 5
                                        });
                                    }
                                    else
                                    {
                                        var cahjourney =
                                         BookingManager.Instance.BookingDetail
                                    ?.CheckInJourneys?.SelectMany(x => x.Journey?.Segments?.Items);
                                        if (cahjourney != null)
                                        {
                                            // The flag stops both loops after the first cancelled
                                            // leg, so at most one per-leg toast appears.
                                            bool displayMessage = false;
                                            foreach (var seg in cahjourney)
                                            {
                                                var legitems = seg?.LegItems?.Items;
                                                if (legitems != null)
                                                {
                                                    foreach (var leg in legitems)
                                                    {
                                                        if (leg != null)
                                                        {
                                                            if (leg.LegInfo?.Status == LegStatus.Cancel)
                                                            {
                                                                // "G8" is used when the leg has no flight
                                                                // designators. Station names fall back to empty
                                                                // strings when the lookup finds nothing.
                                                                var flightnumber = leg?.FlightDesignators ?? "G8";
                                                                var origin = GoHelper.FetchStationData(leg.Origin)?.DisplayName ?? "";
                                                                var destination = GoHelper.FetchStationData(leg.Destination)?.DisplayName ?? "";
                                                                var message = string.Format("Your flight {0} , sector {1}-{2} has been cancelled. Please use the ‘Change Booking’ option to re-schedule your flight.", flightnumber, origin, destination);
                                                                ToastManager.Instance.ShowToast(new Toast()
                                                                {
                                                                    Title = GoHelper.GetResourceString("Error"),
                                                                    Description = message,
                                                                    Type = ToastNotificationType.Error,
                                                                    Duration = 5
                                                                });
                                                                displayMessage = true;
                                                            }
                                                        }
                                                        if (displayMessage)
                                                        {
                                                            break;
                                                        }
                                                    }
                                                }
                                                if (displayMessage)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // ManageWholeBooking and the ManageBooking flow are set before the
                            // ancillaries load and before the hub opens.
                            BookingManager.Instance.ManageWholeBooking = true;
                            BookingManager.Instance.Flow = BookingManager.Flows.ManageBooking;
                            LoadRetrievedBookingAncillaries();
                            BookingManager.Instance.Flow = BookingManager.Flows.ManageBooking;
                            await ProceedToHubAsync();
                        }
                        else if (GoResourceManager.GoInstance.GoPastBCS != null &&
                            (GoResourceManager.GoInstance.GoPastBCS?.Enabled ?? false) &&
                            BookingManager.Instance.BookingDetail.CheckInJourneys.Any(jou => jou.DepartureDate.Date >= GoResourceManager.GoInstance.GoPastBCS.StartDate.Date &&
                                jou.DepartureDate.Date <= GoResourceManager.GoInstance.GoPastBCS.EndDate.Date))
                        {
                            if (BookingManager.Instance.BookingDetail?.CheckInJourneys?.Any(jou => jou.Journey?.Segments?.Items?.Any(seg =>
                                                           seg?.LegItems?.Items?.Any(leg => leg?.LegInfo?.Status == LegStatus.Cancel) == true) == true) == true)
                            {
                                // Starts the trip details lookup only when a leg was cancelled.
                                // CallTripDetails is async void, so this method returns before
                                // that lookup ends.
                                CallTripDetails();
                            }
                            else
                            {
                                ToastManager.Instance.ShowToast(new Toast()
                                {
                                    Title = GoHelper.GetResourceString("ManageBookingNoLongerAllowedHeader"),
                                    Type = ToastNotificationType.Error,
                                    Description = GoHelper.GetResourceString("ManageBookingNoLongerAllowed")
                                });
                            }
                        }
                        else
                        {
                            ToastManager.Instance.ShowToast(new Toast()
                            {
                                Title = GoHelper.GetResourceString("ManageBookingNoLongerAllowedHeader"),
                                Type = ToastNotificationType.Error,
                                Description = GoHelper.GetResourceString("ManageBookingNoLongerAllowed")
                            });
                        }
                    }

                }
                else
                {
                    // The error text comes from ErrorMessageService for the failed result.
                    ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(ErrorMessageService.GetMessageAsResult(result)));
                    IsBusy = false;
                }
            }
            else
            {
                ToastManager.Instance.ShowToast(new Toast()
                {
                    Title = GoHelper.GetResourceString("BookingRetrievalDetails"),
                    Description = GoHelper.GetResourceString("CompleteAllFieldsErrorMessage")
                });

                IsBusy = false;
            }

            return result;
        }
        /// <summary>
        /// Loads the past booking change settings once, while GoResourceManager has none. The
        /// cached model is stored only when the fetch succeeds, so after a failure the next Init
        /// fetches again. Every exception is reported and swallowed.
        /// </summary>
        public async Task GetChangeBookingSetting()
        {
            try
            {
                if (GoResourceManager.GoInstance.GoPastBCS == null)
                {
                    var GoPastBCS = await DependencyService.Get<IGoResourceService>().GetMelnoRiaPastBookingChangeSettings();

                    if (GoPastBCS?.DidSucceed == true)
                    {
                        try
                        {
                            // A date that cannot be parsed comes back from ParseDate as the
                            // default DateTime, the earliest possible value.
                            var startdate = ParseDate(GoPastBCS?.ResponseObject?.StartDate);
                            var enddate = ParseDate(GoPastBCS?.ResponseObject?.EndDate);
                            List<string> faretype = new List<string>();
                            // The fare types from the response are used only when non-empty.
                            // Otherwise the model gets an empty list, not null.
                            if (GoPastBCS?.ResponseObject?.FareTypes?.FareType?.Any() == true)
                                faretype = GoPastBCS?.ResponseObject?.FareTypes?.FareType;

                            bool enabled = false;
                            try
                            {
                                // A conversion failure is reported and leaves Enabled false, and
                                // the model is still stored.
                                enabled = Convert.ToBoolean(GoPastBCS?.ResponseObject?.Enabled);
                            }
                            catch (Exception ex)
                            {
                                GoAppCenter.Instance.SendException(ex);
                                enabled = false;
                            }
                            GoResourceManager.GoInstance.GoPastBCS = new MelnoRiaPastBookingChangeSettingsModel()
                            {
                                StartDate = startdate,
                                EndDate = enddate,
                                Enabled = enabled,
                                FareTypes = faretype
                            };
                        }
                        catch (Exception ex)
                        {
                            GoAppCenter.Instance.SendException(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

        }
        /// <summary>
        /// Accepts only the exact "yyyy-MM-dd" form in the invariant culture. Null, empty or other
        /// formats are reported and give default(DateTime).
        /// </summary>
        public DateTime ParseDate(string date)
        {
            try
            {

                return DateTime.ParseExact(date, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);


            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return new DateTime();

        }
        /// <summary>
        /// Looks up trips by the trimmed reservation number and the contact's last name. The first
        /// trip is stored with both future flags cleared and the contact's e-mail and last name
        /// copied in, and then a new trip details page is pushed. Busy is cleared only on that
        /// path.
        /// </summary>
        public async void CallTripDetails()
        {
            var detailedTrips = await DependencyService.Get<IGoResourceService>().GetDetailedTripsOnpastfuture(ReservationNumber?.Trim(), ContactDetailsForPopup.Instance.name.last);
            if (detailedTrips.DidSucceed)
            {
                List<TripsDetailsModel> triplist = detailedTrips.ResponseObject as List<TripsDetailsModel>;
                if (triplist.Count > 0)
                {
                    GoResourceManager.GoInstance.TripsDetailsData = triplist.FirstOrDefault();

                    GoResourceManager.GoInstance.TripsDetailsData.IsFutureTrip = false;
                    GoResourceManager.GoInstance.TripsDetailsData.IsReturnFutureTrip = false;
                    GoResourceManager.GoInstance.TripsDetailsData.EmailAddress = ContactDetailsForPopup.Instance.emailAddress;
                    GoResourceManager.GoInstance.TripsDetailsData.LastName = ContactDetailsForPopup.Instance.name.last;

                    ITripsDetails tripsDetails = DependencyService.Get<ITripsDetails>(DependencyFetchTarget.NewInstance);
                    await View.Navigation.PushAsync(tripsDetails as Xamarin.Forms.Page);
                    IsBusy = false;
                }

            }
        }

        public async Task proceedWithCheckinFlow()
        {
            // Check-in state is cleared before any check, so a stopped flow leaves nothing behind.
            CheckInManager.Instance.Clear();

            var checkinRequirements = BookingManager.Instance.CheckinRequirements?.Values;
            // Returns with no message when there are no requirements.
            if (checkinRequirements == null)
                return;

            // With more than one requirement, this checks only whether there are exactly two
            // requirements and the first journey's sector is restricted. Otherwise the journeys
            // page opens through the "NavigateTo_Journeys" message with "Check_In" as its
            // argument.
            if (checkinRequirements.Count != 1)
            {
                if (checkinRequirements.Count == 2 &&
                    GoHelper.IsCheckinRestrictedSectors(BookingManager.Instance.BookingDetail?.CheckInJourneys?.FirstOrDefault()?.Journey?.Origin
                                                        , BookingManager.Instance.BookingDetail?.CheckInJourneys?.FirstOrDefault()?.Journey?.Destination))
                {
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Title = "Check-in Not Allowed",
                        Description = "Online Check-in is not available for this PNR at the moment. Please proceed to the airport for Check-in."
                    });
                    return;
                }

                MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Journeys", "Check_In");
                return;
            }

            if (checkinRequirements.FirstOrDefault() == null)
            {
                ToastManager.Instance.ShowToast(new Toast()
                {
                    Title = GoHelper.GetResourceString("Error"),
                    Description = GoHelper.GetResourceString("NoAvailableCheckInJourney")
                });
                return;
            }

            // Runs when any journey has a cancelled leg, but the counts come from the first
            // journey only, which is the single journey this path handles. After any cancellation
            // the method returns without checking in. The toast rule is the same as in the manage
            // booking branch: all segments cancelled gives a general toast, some cancelled gives
            // one per-leg toast.
            if (BookingManager.Instance.BookingDetail?.CheckInJourneys?.Any(jou => jou.Journey?.Segments?.Items?.Any(seg =>
                                                       seg?.LegItems?.Items?.Any(leg => leg?.LegInfo?.Status == LegStatus.Cancel) == true) == true) == true)
            {
                int numberofsegments = BookingManager.Instance.BookingDetail.CheckInJourneys.FirstOrDefault().Journey?.Segments?.Items?.Count ?? -1;

                int cancelledSegment = BookingManager.Instance.BookingDetail.CheckInJourneys.FirstOrDefault()?.Journey?.Segments?.Items?.Count(seg => seg?.LegItems?.Items?.Any(leg => leg?.LegInfo?.Status == LegStatus.Cancel) == true) ?? -1;

                if (numberofsegments != -1 && cancelledSegment != -1)
                {
                    if (numberofsegments == cancelledSegment)
                    {
                        ToastManager.Instance.ShowToast(new Toast()
                        {
                            Title = GoHelper.GetResourceString("Error"),
                            Description = "Your flight has been cancelled. Please use the ‘Change Booking’ option to re-schedule your flight.",
                            Type = ToastNotificationType.Error,
                            Duration = 5
                        });
                    }
                    else
                    {
                        var cahjourney =
                                 BookingManager.Instance.BookingDetail
                            ?.CheckInJourneys?.FirstOrDefault()?.Journey?.Segments?.Items;
                        if (cahjourney != null)
                        {
                            bool displayMessage = false;
                            foreach (var seg in cahjourney)
                            {
                                var legitems = seg?.LegItems?.Items;
                                if (legitems != null)
                                {
                                    foreach (var leg in legitems)
                                    {
                                        if (leg != null)
                                        {
                                            if (leg.LegInfo?.Status == LegStatus.Cancel)
                                            {
                                                var flightnumber = leg?.FlightDesignators ?? "G8";
                                                var origin = GoHelper.FetchStationData(leg.Origin)?.DisplayName ?? "";
                                                var destination = GoHelper.FetchStationData(leg.Destination)?.DisplayName ?? "";
                                                var message = string.Format("Your flight {0} , sector {1}-{2} has been cancelled. Please use the ‘Change Booking’ option to re-schedule your flight.", flightnumber, origin, destination);
                                                ToastManager.Instance.ShowToast(new Toast()
                                                {
                                                    Title = GoHelper.GetResourceString("Error"),
                                                    Description = message,
                                                    Type = ToastNotificationType.Error,
                                                    Duration = 5
                                                });
                                                displayMessage = true;
                                            }
                                        }
                                        if (displayMessage)
                                        {
                                            break;
                                        }
                                    }
                                }
                                if (displayMessage)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }

                return;
            }

            // The dummy flight, suspended leg, charter flight and restricted sector checks are
            // tested in this order. The first one that matches shows its toast and the flow stops.
            if (GoHelper.FindDummyFlight(BookingManager.Instance.BookingDetail?.CheckInJourneys?.FirstOrDefault()?.Journey))
            {
                ToastManager.Instance.ShowToast(new Toast()
                {
                    Title = GoHelper.GetResourceString("Error"),
                    Description = "Your flight has been cancelled. Please use the ‘Change Booking’ option to re-schedule your flight.",
                    Type = ToastNotificationType.Error,
                    Duration = 5

                });
            }
            else if (BookingManager.Instance.BookingDetail?.CheckInJourneys?.Any(jou => jou.Journey?.Segments?.Items?.Any(seg =>
                                                       seg?.LegItems?.Items?.Any(leg => leg?.LegInfo?.Status == LegStatus.Suspended) == true) == true) == true)
            {
                ToastManager.Instance.ShowToast(new Toast()
                {
                    Title = GoHelper.GetResourceString("Error"),
                    Description = "There is a change in your flight status. Kindly contact the Call centre for further updates.",
                    Type = ToastNotificationType.Error,
                    Duration = 5

                });
            }
            else if (GoHelper.FindCharterFlight(BookingManager.Instance.BookingDetail?.CheckInJourneys?.FirstOrDefault()?.Journey,
                                               BookingManager.Flows.CheckInChange))
            {
                ToastManager.Instance.ShowToast(new Toast()
                {
                    Title = "Alert",
                    Description = "Web/Mobile Check-in is exempted on this PNR. Kindly contact airport staff or visit the airport check-in counter.",
                    Type = ToastNotificationType.Info,
                    Duration = 5

                });
            }

            else if (GoHelper.IsCheckinRestrictedSectors(BookingManager.Instance.BookingDetail?.CheckInJourneys?.FirstOrDefault()?.Journey?.Origin
                                                                        , BookingManager.Instance.BookingDetail?.CheckInJourneys?.FirstOrDefault()?.Journey?.Destination))
            {
                ToastManager.Instance.ShowToast(new Toast()
                {
                    Title = "Check-in Not Allowed",
                    Description = "Online Check-in is not available for this PNR at the moment. Please proceed to the airport for Check-in."
                });
            }
            else
            {
                if (!IsBusy)
                    IsBusy = true;
                // Sends one request per segment of the first journey, built by
                // CheckinCountpayload. After success, the limits are read from
                // GoResourceManager.PaxCheckInCount.
                var result = await DependencyService.Get<IGoResourceService>().GetCheckinPassengerCount(CheckinCountpayload(BookingManager.Instance.BookingDetail?.CheckInJourneys?.FirstOrDefault()?.Journey));
                if (result?.DidSucceed == true)
                {
                    // When no value is cached, the seat limit defaults to 176 and the segment
                    // count to 0. The booking's passenger count is the number of passenger
                    // segments on the first segment.
                    var maxSeatCount = GoResourceManager.GoInstance?.PaxCheckInCount?.MaxSeatCount ?? 176;
                    var TotalNoOfPassenger = BookingManager.Instance.BookingDetail?.CheckInJourneys?.FirstOrDefault()?.Journey?.Segments?.Items?.FirstOrDefault()?.PassengerSegments?.Count();
                    var NoOfSeatCount = TotalNoOfPassenger ?? 0;
                    var SegmentCount = GoResourceManager.GoInstance?.PaxCheckInCount?.SegCount?.Max() ?? 0;
                    // Continues only while the largest segment count still leaves room for this
                    // booking. Example: a limit of 176 and 3 passengers leave 173, so 170
                    // continues and 174 takes the else branch.
                    if (SegmentCount <= (maxSeatCount - NoOfSeatCount))
                    {
                        IsBusy = false;
                        LoadRetrievedBookingAncillaries();
                        MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_CheckInDetails");
                    }
                    else
                    {
                        // Over the limit, SellBPSSR runs for the first journey. On success the
                        // user is told to check in at the airport. On failure only busy is
                        // cleared.
                        result = await SellBPSSR(BookingManager.Instance.BookingDetail?.CheckInJourneys?.FirstOrDefault()?.Journey);
                        if (result?.DidSucceed == true)
                        {
                            IsBusy = false;
                            ToastManager.Instance.ShowToast(new Toast()
                            {
                                Title = "Check-in Not Allowed",
                                Description = "For check-in, kindly visit the airport counter 03 hours prior to departure."
                            });
                        }
                        else
                        {
                            IsBusy = false;
                        }
                    }
                }
                else
                {
                    IsBusy = false;
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Title = GoHelper.GetResourceString("Error"),
                        Description = GoHelper.GetResourceString("NoAvailableCheckInJourney")
                    });
                }
            }
        }

        /// <summary>
        /// Messages are sent with this view model as sender. A subscription accepts them from any
        /// GoBookingRetrievalViewModel instance, because no source is given. The check-in details
        /// page is set up with the first check-in journey, and the journeys page receives the
        /// message argument. PushAsync is not awaited.
        /// </summary>
        public override void SubscribeToNavigationEvents()
        {
            MessagingCenter.Subscribe<GoBookingRetrievalViewModel>(this, "NavigateTo_CheckInDetails", args =>
            {
                var ckedetails = DependencyService.Get<ICheckInDetailsPage>(DependencyFetchTarget.NewInstance);
                ckedetails.Init(BookingManager.Instance.BookingDetail.CheckInJourneys[0].Journey);
                View.Navigation.PushAsync(ckedetails as Page);
            });

            MessagingCenter.Subscribe<GoBookingRetrievalViewModel, string>(this, "NavigateTo_Journeys",
            (GoBookingRetrievalViewModel brvm, string args) =>
            {
                var journeyPage = DependencyService.Get<IJourneysPage>(DependencyFetchTarget.NewInstance);
                journeyPage.Init(args);
                View.Navigation.PushAsync(journeyPage as Page);
            });
        }
        /// <summary>
        /// The message names and generic arguments must match the Subscribe calls exactly, or the
        /// handlers stay registered.
        /// </summary>
        public override void UnSubscribeToNavigationEvents()
        {
            MessagingCenter.Unsubscribe<GoBookingRetrievalViewModel>(this, "NavigateTo_CheckInDetails");
            MessagingCenter.Unsubscribe<GoBookingRetrievalViewModel, string>(this, "NavigateTo_Journeys");
        }

        /// <summary>
        /// async void and loaded only when missing. Errors are reported and swallowed.
        /// </summary>
        public async void FetchBoardingPassSetting()
        {
            try
            {
                if (GoResourceManager.GoInstance.BoardingPassBannerSettings == null)
                {
                    var BPBSRESULT = await DependencyService.Get<IGoResourceService>().GetMelnoRiaBoardingPassBannerSettings();
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Builds one request per segment, taking the flight number and carrier from that segment's
        /// first leg. A null journey or segment list is reported and gives an empty list, and so
        /// does a journey with no segments.
        /// </summary>
        public List<GetPassengerCheckinCountRequest> CheckinCountpayload(Journey journey)
        {
            try
            {
                var CheckinCountList = new List<GetPassengerCheckinCountRequest>();
                foreach (var segment in journey.Segments?.Items)
                {
                    var flightnumber = segment?.LegItems?.Items?.FirstOrDefault()?.FlightDesignator?.FlightNumber;
                    var carriercode = segment?.LegItems?.Items?.FirstOrDefault()?.FlightDesignator?.CarrierCode;
                    CheckinCountList.Add(new GetPassengerCheckinCountRequest()
                    {
                        DepartureStation = segment.DepartureStation,
                        ArrivalStation = segment.ArrivalStation,
                        DepartureDate = segment.DepartureTime,
                        CarrierCode = carriercode,
                        FlightNumber = flightnumber
                    });
                }
                if (CheckinCountList?.Count > 0)
                {
                    return CheckinCountList;
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return new List<GetPassengerCheckinCountRequest>();
        }

        /// <summary>
        /// Reports success without selling anything when no passenger needs the SSR. Otherwise
        /// success requires that availability was found, the sell succeeded and the booking commit
        /// succeeded. Every other outcome, including an exception, returns DidSucceed false.
        /// </summary>
        public async Task<Result> SellBPSSR(Journey journey)
        {
            try
            {
                var ssrResult = await GoSsrService.GoInstance.FetchAllSSRS();

                if (ssrResult.DidSucceed)
                {
                    string JourneyKey = journey.SellKey;

                    List<string> PaxKeys = new List<string>();
                    var passengersegments = journey?.Segments?.Items?.SelectMany(x => x.PassengerSegments)?.ToList();
                    // Lifted passenger segments, and those that already carry the BP05 or BP02
                    // code, are skipped. A passenger who is unlifted on two segments adds the same
                    // key twice.
                    foreach (var passSegment in passengersegments)
                    {
                        if (passSegment?.LiftStatus != LiftStatus.Lifted)
                        {
                            if (passSegment?.Ssrs?.Any(x => x.SsrCode == GoHelper.BP05SSRCode || x.SsrCode == GoHelper.BP02SSRCode) == true)
                                continue;

                            if (GoHelper.CheckNullString(passSegment?.PassengerKey, false))
                                PaxKeys.Add(passSegment.PassengerKey);
                        }
                    }

                    if (PaxKeys?.Count > 0)
                    {
                        // Availability is matched by the journey's SellKey and BPSSRCode, and kept
                        // only for the collected passenger keys. A duplicated key does not
                        // duplicate entries, because the keys are only tested with Any.
                        var availability = AncillaryManager.Instance.SsrAvailability
                                            ?.JourneySsrs?.Where(x => x.JourneyKey == JourneyKey)
                                            ?.SelectMany(ssr => ssr.Ssrs.Where(x => x.SsrCode == GoHelper.BPSSRCode)
                                            .SelectMany(z => z.PassengersAvailability.Where(x => PaxKeys.Any(key => key == x.Key)).Select(P => P.Value))).ToList();

                        if (availability != null && availability.Any())
                        {
                            // Sells the matched SSR keys in the booking's payment fee currency. A
                            // null CommitRequest is then passed to commit the booking.
                            var addResult = await DependencyService.Get<IGoSsrService>(DependencyFetchTarget.NewInstance)
                                                                   .SellBookingSsrs(availability.Select(x => x.SsrKey)?.ToList(), BookingManager.Instance.PaymentFee.CurrencyCode);
                            if (addResult?.DidSucceed == true)
                            {
                                var bookingResult = await BookingService.Instance.CommitBooking((global::MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.CommitRequest)null);
                                if (bookingResult?.DidSucceed == true)
                                {
                                    return new Result() { DidSucceed = true };
                                }
                            }
                        }
                    }
                    else
                    {
                        return new Result() { DidSucceed = true };
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return new Result() { DidSucceed = false };
        }
    }
}
