/*
 * Runs the security-consent step of check-in and removes payment pages from navigation when the
 * page appears. The proceed command runs checkInJourney, which goes through a fixed sequence: log
 * consent if it was given, sell a boarding-pass SSR, save auto check-in passenger rows per
 * segment, commit the booking, run the base check-in, update SSR details, call the email service
 * and send the boarding pass mail. Most helpers catch their own exceptions, report them to
 * GoAppCenter and return a failed Result instead of throwing. State is shared through singletons
 * such as CheckInManager, BookingManager, SaveCheckinModel and HLOKRequest.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Views.Pages;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels.CheckIn;
using Journey = MelnoRia.Services.DllCode.MobileViewModels.Models.Journey;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoCheckInSecurityViewModel : CheckInSecurityViewModel, ICheckInSecurityViewModel
    {
        private readonly IErrorMessageService _errorMessageService;
        /// <summary>
        /// Matched by exact runtime type in checkIfContainsPaymentPage, so a subclass of one of
        /// these pages is not treated as a payment page.
        /// </summary>
        readonly List<System.Type> _paymentPageTypes = new List<System.Type>() { typeof(PaymentPage), typeof(PaymentCreditCardPage), typeof(PaymentNetBankingPage), typeof(PaymentPayTmPage), typeof(PaymentVoucherPage), typeof(PaymentPnrCreditPage), typeof(UPIPaymentPage) };
        public GoCheckInSecurityViewModel() : base()
        {
            _errorMessageService = IOCHelper.Instance.Resolve<IErrorMessageService>("");
        }

        public override void Init()
        {
            // Init resets the agreement to false, so every initialisation starts with the consent
            // box unticked.
            ProceedCommand = new Command(checkInJourney);
            SecurityInformationAgreementOK = false;
        }

        /// <summary>
        /// Async void because it is the Command action; exceptions that escape it are not returned
        /// to any caller.
        /// </summary>
        async void checkInJourney()
        {
            var journey = CheckInManager.Instance.Journey;
            // Security consent is recorded only when the passenger ticked the agreement.
            if (SecurityInformationAgreementOK)
                CheckinLogCalled("yes");
            // The Results of this step and the next two are held in locals but not checked, so the
            // sequence continues whatever they report.
            var result = await SellBPSSR(journey);

            var CheckInPassenger = await SaveAutoCheckinPassengerData();

            var Commit = await BookingService.Instance.CommitBooking(null);

            // The check-in itself: requirements, the check-in post, the boarding passes and their page.
            await base.checkInJourney();

            // Passes the contact's CountryCode as CurrencyCode, or null when there is no booking
            // contact.
            string currency = BookingManager.Instance.BookingContact?.CountryCode;

            await DependencyService.Get<IGoResourceService>().UpdateSSRDetails(
               SSRCode: GoHelper.BP05SSRCode,
               Remarks: null,
               CurrencyCode: currency,
               SubTotal: null,
               Status: "Success");

            await DependencyService.Get<IGoOperationService>().BP05EmailService(SaveCheckinModel.Instance.pnrCheckIn_ID);

            // Not awaited, so checkInJourney can finish before the mail is sent; failures are
            // handled inside that method.
            sendBoardingPassInMail();
        }

        public async void sendBoardingPassInMail()
        {
            try
            {
                var JourneyDetail = new MelnoRiaBoardingPassRequest();
                JourneyDetail.RecordLocator = CheckInManager.Instance.Journey.RecordLocator;
                JourneyDetail.Origin = CheckInManager.Instance.Journey.Origin;
                JourneyDetail.EmailAddress = BookingManager.Instance.BookingContact.EmailAddress;
                JourneyDetail.departureTime = CheckInManager.Instance.Journey.DepartureDate;
                List<Quabevik.MelnoRia.Services.Name> PassengerNames = new List<Quabevik.MelnoRia.Services.Name>();
                // Keeps boarding passes that have at least one segment departing from the journey
                // origin. A pass whose only segment departs from a connecting station is excluded.
                // Each kept pass adds one name, so two passengers give two names.
                foreach (var x in CheckInManager.Instance.BoardingPassesCollection.BoardingPasses.Where(x => x.Segments.Any(xx => xx.Designator.Origin == JourneyDetail.Origin)).ToList().Select(z => z.Passenger.Name).ToList())
                {
                    PassengerNames.Add(new Quabevik.MelnoRia.Services.Name { first = x.First, last = x.Last, title = x.Title });
                }
                JourneyDetail.PassengerNames = PassengerNames;
                JourneyDetail.isDuplicate = false;
                await DependencyService.Get<IGoOperationService>().SendBoardingPass(JourneyDetail);
            }
            catch (System.Exception ex)
            {
                try
                {
                    // Passes false for ResultObject, so the situation text becomes the exception
                    // message and the details read "Internal issue".
                    CheckinException(new Result(), "Issue in Boarding pass mail", false);
                }
                catch { }
               
                GoAppCenter.Instance.SendException(ex);
            }
        }

        public override void Appearing()
        {
            base.Appearing();
            // Payment pages are removed after the base appearing logic, so back navigation from
            // this page skips them.
            removePaymentPages();
        }

        public async void CheckinLogCalled(string status)
        {
            try
            {
                var response = await DependencyService.Get<IGoResourceService>().UpdateCheckinDetails(CheckinLogStatus.IsSecurity.ToString(), status);
                // The flag changes only on a confirmed success; a null or failed response leaves
                // the previous value.
                if(response?.DidSucceed == true)
                {
                    // "yes" maps to true and any other status maps to false.
                    SaveCheckinModel.Instance.isSecurityInfoAccept = status == "yes" ? true : false;
                }
            }
            catch (System.Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        public async void CheckinException(Result ExceptionResult, string Situation, bool ResultObject = true)
        {
            try          
            {
                // With a null Instance, the lifted comparison null > 0 is false, so nothing is
                // recorded before a check-in id exists.
                if (SaveCheckinModel.Instance?.pnrCheckIn_ID > 0)
                {
                    // Runs before the service call because it fills
                    // SaveCheckinModel.Instance.CheckinException, and that call takes no
                    // arguments.
                    ParseException(ExceptionResult, Situation, ResultObject);
                    var response = await DependencyService.Get<IGoResourceService>().CheckinException();
                }
            }
            catch (System.Exception e)
            {
                GoAppCenter.Instance.SendException(e);
            }
        }

        public void ParseException(Result ExceptionResult, string Situation, bool ResultObject)
        {
            try
            {
                string message = string.Empty;
                if (ResultObject)
                {
                    // Example: ErrorType "VALIDATION" gives "Validation Error  Message: " followed
                    // by OriginalMessage. ErrorType "server" with ErrorCode 500 gives "Code: 500
                    // Message: " followed by ErrorMessage.
                    bool isValidation = (!string.IsNullOrEmpty(ExceptionResult.ErrorType) && ExceptionResult.ErrorType.Equals("validation", System.StringComparison.OrdinalIgnoreCase));
                    message = ((isValidation) ? "Validation Error " : "Code: " + ExceptionResult.ErrorCode)
                               + " Message: "
                               + ((isValidation) ? ExceptionResult.OriginalMessage : ExceptionResult.ErrorMessage);
                }
                else
                {
                    // With no Result to read, the situation text becomes the message and the
                    // details field gets a generic label.
                    message = Situation;
                    Situation = "Internal issue";
                }

                SaveCheckinModel.Instance.CheckinException = new SaveCheckinException
                {
                    pnR_CheckinId = SaveCheckinModel.Instance.pnrCheckIn_ID,
                    page = "Security Page",
                    details = Situation,
                    exceptionMessage = message
                };
            }
            catch
            {
                // Reached if building the message throws, for example when ExceptionResult is null
                // and ResultObject is true.
                SaveCheckinModel.Instance.CheckinException = new SaveCheckinException
                {
                    pnR_CheckinId = SaveCheckinModel.Instance.pnrCheckIn_ID,
                    page = "Security Page",
                    details = Situation,
                    exceptionMessage = "Unable to parse the exception details"
                };
            }
        }

        public async Task<Result> SendHLOKForm()
        {
            try
            {
                // Sends only during the check-in flow and only when a PNR is pending.
                if (!string.IsNullOrEmpty(HLOKRequest.Instance?.pnr) && BookingManager.Flows.CheckIn == BookingManager.Instance.Flow)
                {
                    var response = await DependencyService.Get<IGoResourceService>().G8SendHLOKForm(HLOKRequest.Instance);
                    if (response?.DidSucceed == true)
                    {
                        // The PNR is cleared after both success and failure, so a later call does
                        // nothing until a new PNR is set.
                        HLOKRequest.Instance.pnr = string.Empty;
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(new Toast()
                        {
                            Title = "Warning",
                            Description = "Unable to submit the declaration form. Please inform to Skyline Customer Care.",
                            Type = Plugin.Toasts.ToastNotificationType.Error,
                            Duration = 10
                        });
                        HLOKRequest.Instance.pnr = string.Empty;
                    }
                    // Reports success even when the submission failed, because the toast has
                    // already told the user.
                    return new Result() { DidSucceed = true };
                }
            }
            catch (System.Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            // Returned when the form was not sent because of the flow or an empty PNR, or when an
            // exception occurred.
            return new Result() { DidSucceed = false };
        }

        public async Task<Result> SaveAutoCheckinPassengerData()
        {
            try
            {
                var resourceService = DependencyService.Get<IGoResourceService>();

                var journey = CheckInManager.Instance.Journey;

                // One save call per segment. A null journey or null segment list makes the foreach
                // throw, which the catch turns into a failed Result.
                foreach (var segment in journey?.Segments?.Items)
                {
                    string ArrivalCity = segment.ArrivalStation;
                    // Comes from the booking key, so it is the same on every iteration.
                    double PNR_ID = GoHelper.DecodeBookingIdFromKey(BookingManager.Instance.BookingDetail.BookingKey);
                    string DepartureCity = segment.DepartureStation;
                    // Uses a 24-hour clock; a departure at 2:05 pm gives a time part of
                    // "14:05:00".
                    string DepTime = segment.DepartureTime.ToString("yyyy-MM-dd HH:mm:ss");
                    string EmailId = ContactDetailsForPopup.Instance?.emailAddress ?? string.Empty;
                    string Flight = segment?.FlightDesignator?.FlightNumber ?? string.Empty;
                    long JourneyID = GoHelper.DecodeIdFromKey(journey?.SellKey);
                    string RecordLocator = BookingManager.Instance.BookingDetail.RecordLocator;
                    List<long> SelectedBoardingPasses = CheckInManager.Instance.PassengerKeys.Select(x => GoHelper.DecodeIdFromKey(x)).ToList();
                    // Every segment gets the same list; keys that decode to 101 and 102 give
                    // "101,102".
                    string SelectedPassengersIDS = string.Join(",", SelectedBoardingPasses);
                    await resourceService.SaveAutoCheckInPassengerDetails(ArrivalCity, PNR_ID, DepTime, DepartureCity, EmailId, Flight, JourneyID, RecordLocator, SelectedPassengersIDS);
                }
                return new Result() { DidSucceed = true };
            }
            catch (System.Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return new Result() { DidSucceed = false };
        }

        public async Task<Result> SellBPSSR(Journey journey)
        {
            try
            {
                // If the SSR fetch fails, no branch returns, so control falls through to the
                // failed Result at the end.
                var ssrResult = await ((SSRService)GoSsrService.GoInstance).FetchAllSSRS();
                if (ssrResult.DidSucceed)
                {
                    string JourneyKey = journey.SellKey;
                    List<string> PaxKeys = new List<string>();
                    var Segments = journey?.Segments?.Items?.SelectMany(x => x.PassengerSegments)?.ToList();
                    foreach (var xSegment in Segments)
                    {
                        // A passenger segment qualifies if it is not flown and has neither the
                        // BP05 nor the BP02 SSR. It is also added only if its key is among the
                        // keys selected for check-in. A passenger on two segments can be added
                        // twice; the Any filter below still yields one availability per entry.
                        if ((xSegment is null || xSegment.LiftStatus != LiftStatus.Flown) && xSegment?.Ssrs.Any(x => x.SsrCode == GoHelper.BP05SSRCode || x.SsrCode == GoHelper.BP02SSRCode) != true)
                        {
                            if (GoHelper.CheckNullString(xSegment?.PassengerKey, false))
                            {
                                if (CheckInManager.Instance.PassengerKeys?.Contains(xSegment?.PassengerKey) == true)
                                {
                                    PaxKeys.Add(xSegment.PassengerKey);
                                }
                            }
                        }
                    }

                    // With no qualifying passengers there is nothing to sell, and the method
                    // reports success at the end of this branch.
                    if (PaxKeys?.Count > 0)
                    {
                        // Collects the availability of the boarding-pass SSR on this journey for
                        // each selected passenger, matched by passenger key.
                        List<PassengerSsrAvailability> availableSsr = AncillaryManager.Instance.SsrAvailability?.
                            JourneySsrs?.
                            Where(x => JourneyKey == x.JourneyKey)?.
                            SelectMany((ssr) => ssr.Ssrs.Where(x => x.SsrCode == GoHelper.BPSSRCode)?.
                            SelectMany(z => z.PassengersAvailability.Where(x => PaxKeys.Any(key => key == x.Key)).Select(P => P.Value)))?.ToList();
                        if (availableSsr != null && availableSsr.Any())
                        {                         
                            // Sells with a new service instance in the payment fee's currency.
                            // Success requires both the sale and the commit after it to succeed.
                            var sellResult = await DependencyService.Get<IGoSsrService>(DependencyFetchTarget.NewInstance).SellBookingSsrs(availableSsr?.Select(x => x.SsrKey)?.ToList(), BookingManager.Instance.PaymentFee.CurrencyCode);

                            if (sellResult?.DidSucceed ?? false)
                            {
                                var commitResult = await BookingService.Instance.CommitBooking(null);
                                if (commitResult?.DidSucceed ?? false)
                                    return new Result() { DidSucceed = true };
                            }
                        }
                        // Returned when no availability was found, or when the sale or commit
                        // failed.
                        return new Result() { DidSucceed = false };
                    }

                    return new Result { DidSucceed = true };
                }
            }
            catch (System.Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return new Result() { DidSucceed = false };
        }

        private void removePaymentPages()
        {
            // Casts MainPage to MasterDetailPage, which throws InvalidCastException if the root
            // page is of any other type.
            var navigation = ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation;
            // ToList copies the matches before any removal, so the navigation stack is not changed
            // while it is being enumerated.
            foreach (var page in navigation.NavigationStack.Where(checkIfContainsPaymentPage).ToList())
                navigation.RemovePage(page);
        }

        bool checkIfContainsPaymentPage(Page o)
        {
            return _paymentPageTypes.Contains(o.GetType());
        }
    }
}
