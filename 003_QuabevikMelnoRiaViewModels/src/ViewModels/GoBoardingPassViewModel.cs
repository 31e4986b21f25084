/*
 * Adds wallet and email actions to the base boarding pass screen for the pass currently on show.
 * BuildPassengerBoardingPassViewModel keeps each built segment pass in a list, and
 * CurrentStoredBoardingPass finds the shown pass's entry by its place in the flattened carousels.
 * PrepareData and SendEmailBoardingPass read their barcode, origin and passenger names from that
 * list. The constructor fills a shared email address from the booking contact or the popup
 * contact, and wires the commands to AddPass, the email form toggles and SendEmailBoardingPass.
 * SetInitialSegment shows the first carousel and, in the check-in flow, submits a pending form and
 * logs the check-in.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Behaviours;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Plugin.Toasts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Name = Quabevik.MelnoRia.Services.Name;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoBoardingPassViewModel : BoardingPassViewModel
    {
        #region Private Fields

        /// <summary>
        /// Set only inside GetPass, which resolves it from DependencyService again on every call.
        /// </summary>
        private IGoResourceService _goResourceService;
        /// <summary>
        /// Backing field for EmailID; SendEmailBoardingPass checks this field directly to refuse an
        /// empty address.
        /// </summary>
        private string _emailAddress;
        private bool _IsEmailValid;
        /// <summary>
        /// This flag and the next are always set as opposites, switching the screen between the
        /// home and email buttons and the send and cancel email form.
        /// </summary>
        private bool _IsHomeAndEmailvisible;
        private bool _IsSendAndCancelVisible;
        /// <summary>
        /// Subtracted from departure to get boarding time: a 14:05 departure gives a 13:25 boarding
        /// time.
        /// </summary>
        private const int BoardingTimeOffsetInMin = 40;

        /// <summary>
        /// Filled by BuildPassengerBoardingPassViewModel; its order must match the flattened
        /// carousels for CurrentStoredBoardingPass to pick the right entry.
        /// </summary>
        private List<GoPassengerSegmentBoardingPass> _passengerSegmentBoardingPasses =
            new List<GoPassengerSegmentBoardingPass>();

        #endregion Private Fields

        #region properties

        public IBoardingPassPage View { get; set; }

        public override PassengerBoardingPassViewModel CurrentBoardingPass
        {
            get => base.CurrentBoardingPass;
            set => base.CurrentBoardingPass = value;
        }

        /// <summary>
        /// The stored entry of the pass on show. The passes were stored in carousel order, so it
        /// stands at the shown pass's place in the carousels, whichever segment is on show.
        /// </summary>
        private GoPassengerSegmentBoardingPass CurrentStoredBoardingPass =>
            _passengerSegmentBoardingPasses[PaxBoardingPassesCarousels.SelectMany(x => x).ToList().IndexOf(CurrentBoardingPass)];

        public override List<PassengerBoardingPassViewModel> CurrentSegment
        {
            get => base.CurrentSegment;
            set => base.CurrentSegment = value;
        }

        public bool IsSendAndCancelVisible
        {
            get { return _IsSendAndCancelVisible; }
            set { SetObservableProperty(ref _IsSendAndCancelVisible, value); }
        }

        public bool IsHomeAndEmailvisible
        {
            get { return _IsHomeAndEmailvisible; }
            set { SetObservableProperty(ref _IsHomeAndEmailvisible, value); }
        }

        public virtual string EmailID
        {
            get
            {
                return _emailAddress;
            }
            // Validity is worked out before the value is stored. A null or empty address counts as
            // valid, so a cleared field shows no error, but SendEmailBoardingPass still refuses
            // it.
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    IsEmailValid = EmailValidatorBehavior.IsThisValid(value);
                }
                else
                {
                    IsEmailValid = true;
                }
                SetObservableProperty(ref _emailAddress, value);
            }
        }

        public bool IsEmailValid
        {
            get { return _IsEmailValid; }
            // Raises the change notice on every set, even when the value is unchanged.
            set
            {
                _IsEmailValid = value;
                OnPropertyChanged(nameof(IsEmailValid));
            }
        }

        #endregion properties

        #region commands

        /// <summary>
        /// Gets the command.. to add the boarding pass to wallet
        /// </summary>
        /// <value>The on accept.</value>
        public virtual ICommand OnAddToWallet { get; private set; }

        /// <summary>
        /// Shows a loading dialog around SendEmailBoardingPass; the dialog is hidden once that call
        /// returns.
        /// </summary>
        public virtual ICommand OnSendEmail { get; private set; }

        /// <summary>
        /// Opens the email form, prefilled with the stored address.
        /// </summary>
        public virtual ICommand SendAndCancelgreedVisible { get; private set; }

        public virtual ICommand OnCancel { get; private set; }

        #endregion commands

        /// <summary>
        /// The shared email address is cleared first, so it stays empty when neither contact has an
        /// address.
        /// </summary>
        public GoBoardingPassViewModel()
        {
            GoResourceManager.GoInstance.EmailAddressForBoardingPass = "";
            FillEmaildForPopulation();
            // Create add wallet commands
            OnAddToWallet = new Command(() =>
            {
                AddPass();
            });
            

            // Starts as valid so the empty form opens without an error.
            IsEmailValid = true;

            SendAndCancelgreedVisible = new Command(() =>
            {
                ShowSendAndCancelgreedVisible();
            });

            OnCancel = new Command(() =>
            {
                OnCancelTapped();
            });
            IsHomeAndEmailvisible = true;
            IsSendAndCancelVisible = false;

            OnSendEmail = new Command(
                                      async () =>
                                      {
                                          UserDialogsManager.Instance.ShowLoadingDialog("Sending....");

                                          await SendEmailBoardingPass();

                                          UserDialogsManager.Instance.HideLoadingDialog();
                                      });
        }

        /// <summary>
        /// The booking contact's address wins; the popup contact's address is used only when the
        /// booking one is null or empty. If both are missing, the shared address is left as it was.
        /// </summary>
        private void FillEmaildForPopulation()
        {
            if (BookingManager.Instance?.BookingContact?.EmailAddress != null)
            {
                if(BookingManager.Instance?.BookingContact?.EmailAddress != "")
                {
                    GoResourceManager.GoInstance.EmailAddressForBoardingPass = BookingManager.Instance?.BookingContact?.EmailAddress;

                    return;
                }                
            }
            if (ContactDetailsForPopup.Instance?.emailAddress != null)
            {
                if(ContactDetailsForPopup.Instance?.emailAddress != "")
                {
                    GoResourceManager.GoInstance.EmailAddressForBoardingPass = ContactDetailsForPopup.Instance?.emailAddress;
                }
            }
        }

        /// <summary>
        /// Returns to the home buttons and clears the entered address, which also resets
        /// IsEmailValid to true through the EmailID setter.
        /// </summary>
        public void OnCancelTapped()
        {
            IsHomeAndEmailvisible = true;
            IsSendAndCancelVisible = false ;
            EmailID = "";
        }
        /// <summary>
        /// Opens the email form with the shared address, or an empty field when the resource
        /// manager or its address is null.
        /// </summary>
        public void ShowSendAndCancelgreedVisible()
        {
            IsHomeAndEmailvisible = false;
            IsSendAndCancelVisible = true;
            EmailID = GoResourceManager.GoInstance?.EmailAddressForBoardingPass ?? "";
        }

        #region Private Methods

        /// <summary>
        /// Adds the pass.
        /// </summary>
        /// <returns>The pass.</returns>
        public async void AddPass()
        {
            UserDialogsManager.Instance.ShowLoadingDialog("Loading...");

            WalletPass pass = null;
            try
            {
                pass = await GetPass();
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            UserDialogsManager.Instance.HideLoadingDialog();

            // Waits one second after the dialog is hidden before handing the data to the platform
            // wallet service.
            await Task.Delay(1000);

            // A null pass and a pass with null data both end in the same default toast.
            if (pass != null && pass.data != null)
            {
                DependencyService.Get<IPassKit>().AddPass(pass.data);
            }
            else
            {
                ToastManager.Instance.ShowToast(new Toast());
            }
        }

        /// <summary>
        /// Gets the pass.
        /// </summary>
        /// <returns>The pass.</returns>
        private async Task<WalletPass> GetPass()
        {
            string SellKey = JourneyBoardingPass.SellKey;

            _goResourceService = DependencyService.Get<IGoResourceService>();

            return await _goResourceService.GetBoardingPass(PrepareData());
        }

        /// <summary>
        /// Builds the wallet request from the shown pass's view model, except for the barcode,
        /// which comes from the stored entry.
        /// </summary>
        private WalletPassRequest PrepareData()
        {
            WalletPassRequest request = new WalletPassRequest();

            // The pass on show's own stored entry, so a later segment's pass carries its own
            // barcode, not that of the passenger's first segment.
            GoPassengerSegmentBoardingPass pass = CurrentStoredBoardingPass;
            request.BarCode = pass.SignedBarcodeData;

            request.Origin = CurrentBoardingPass.Origin;
            request.Destination = CurrentBoardingPass.Destination;
            request.OriginCode = CurrentBoardingPass.OriginName;
            request.DestinationCode = CurrentBoardingPass.DestinationName;
            request.PNR = CurrentBoardingPass.RecordLocator;
            // "HH" is the 24-hour clock, so 14:05 is sent as "14:05".
            request.DepartureTime = CurrentBoardingPass.DepartureTime?.ToString("HH:mm");
            // Boarding time is null unless BuildPassengerBoardingPassViewModel could derive it
            // from a set departure time.
            request.BoardingTime = CurrentBoardingPass.BoardingTime?.ToString("HH:mm");
            // Gives a two-digit day, the short month name in the current culture and a two-digit
            // year. A missing date is sent as null.
            request.Date = CurrentBoardingPass.DepartureDate?.ToString("dd MMM yy");
            request.FlightDesignator = CurrentBoardingPass.FlightDesignator;
            request.Name = CurrentBoardingPass.FullNameWithTitle;
            request.Seat = CurrentBoardingPass.SeatNumber;
            request.Gate = CurrentBoardingPass.DepartureGate;

            return request;
        }

        public async Task<Result> SendEmailBoardingPass()
        {
            // Both checks must pass: a non-empty address that the validator accepted.
            if (IsEmailValid && !string.IsNullOrEmpty(_emailAddress))
            {
                MelnoRiaBoardingPassRequest PayloadRequest = new MelnoRiaBoardingPassRequest();
                PayloadRequest.RecordLocator = CurrentBoardingPass.RecordLocator;
                PayloadRequest.EmailAddress = EmailID;
                PayloadRequest.departureTime = CurrentBoardingPass.DepartureDate.Value;
                // Only passengers whose origin equals the origin of the pass on show are named in
                // the email, so origin, names and date come from the same segment.
                PayloadRequest.Origin = CurrentStoredBoardingPass.Origin;

                List<Name> names = new List<Name>();

                // Distinct drops an entry that was added more than once as the same object, so a
                // rebuilt segment doesn't repeat a passenger's name.
                foreach (var passenger in _passengerSegmentBoardingPasses.Where(cxp => cxp.Origin == PayloadRequest.Origin).Distinct().ToList())
                {
                    names.Add(new Name()
                    {
                        first = passenger.PassengerFirstName,
                        last = passenger.PassengerLastName,
                        title = passenger.PassengerTitle
                    });
                }

                PayloadRequest.PassengerNames = names;

                // True only when the screen was reached through the get-boarding-pass flow.
                PayloadRequest.isDuplicate = BookingManager.Instance.Flow == BookingManager.Flows.GetBoardingPass;

                IGoOperationService goOperationService = DependencyService.Get<IGoOperationService>();

                try
                {
                    // Either outcome shows a toast and then closes the form back to the home
                    // buttons. If the call throws, the exception is only logged and the form stays
                    // open.
                    if ((await goOperationService.SendBoardingPass(PayloadRequest)).DidSucceed)
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = ToastNotificationType.Success,
                            Title = "Success",
                            Description = "Boarding pass has been sent to your email id"
                        });
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = ToastNotificationType.Error,
                            Title = "Invalid Email ID",
                            Description = "Your request can not be process now! Please try again later"
                        });
                    }
                  

                    IsHomeAndEmailvisible = true;
                    IsSendAndCancelVisible = false;
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }
            }
            else
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Type = ToastNotificationType.Error,
                    Title = "Invalid Email ID",
                    Description = "Please enter the Valid Email ID "
                });
                // Keeps the form open so the user can correct the address.
                IsHomeAndEmailvisible = false;
                IsSendAndCancelVisible = true;
            }
            return null;
        }

        /// <summary>
        /// Runs as async void and swallows every exception. IsBoardingPass is updated only when the
        /// service reports success, and it is true only for the exact status "yes".
        /// </summary>
        public async void CheckinLogCalled(string status)
        {
            try
            {
                if ((await DependencyService.Get<IGoResourceService>().UpdateCheckinDetails(CheckinLogStatus.IsBoardingPass.ToString(), status))?.DidSucceed == true)
                {
                    SaveCheckinModel.Instance.IsBoardingPass = status == "yes";
                }
            }
            catch { }
        }

        /// <summary>
        /// Shows the first carousel when there is one; with no carousels, CurrentSegment is left as
        /// it was.
        /// </summary>
        public override async void SetInitialSegment()
        {
            try
            {
                if (PaxBoardingPassesCarousels.Count > 0)
                {
                    CurrentSegment = PaxBoardingPassesCarousels[0];
                }

                // The declaration form is sent only in the check-in flow while a PNR is pending.
                if(!string.IsNullOrEmpty(HLOKRequest.Instance?.pnr) && BookingManager.Flows.CheckIn == BookingManager.Instance.Flow)
                {
                    try
                    {
                        if ((await DependencyService.Get<IGoResourceService>().G8SendHLOKForm(HLOKRequest.Instance))?.DidSucceed == true)
                        {
                            // The PNR is cleared after both success and failure responses, so the
                            // form isn't sent again. After an exception it is kept.
                            HLOKRequest.Instance.pnr = String.Empty;
                        }
                        else
                        {
                            ToastManager.Instance.ShowToast(new Toast { Title = "Warning", Description = "Unable to submit the declaration form. Please inform to Skyway Airlines Customer Care.", Type = ToastNotificationType.Warning, Duration = 10});
                            HLOKRequest.Instance.pnr = String.Empty;
                        }
                    }
                    catch (Exception ex)
                    {
                        GoAppCenter.Instance.SendException(ex);
                    }
                }
                try
                {
                    if (BookingManager.Flows.CheckIn == BookingManager.Instance.Flow)
                    {
                        // Logs the check-in as producing a boarding pass; failures inside are
                        // swallowed by CheckinLogCalled itself.
                        CheckinLogCalled("yes");
                    }
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }

            }
            catch(Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

        }

        public override PassengerBoardingPassViewModel BuildPassengerBoardingPassViewModel(GoPassengerSegmentBoardingPass paxSegmentBoardingPass)
        {
            paxSegmentBoardingPass.Services = string.Empty;
            // Stores the flow check as the text "True" or "False", replacing the empty value set
            // just before.
            paxSegmentBoardingPass.Services = (BookingManager.Instance.Flow == BookingManager.Flows.GetBoardingPass).ToString();

            PassengerBoardingPassViewModel viewModel = base.BuildPassengerBoardingPassViewModel(paxSegmentBoardingPass);
            // Uses the slash-style name in place of whatever the base class set.
            viewModel.FullNameWithTitle = paxSegmentBoardingPass.FullNameSlashStyle;

            // A missing or default departure leaves BoardingTime as the base class built it.
            if (viewModel.DepartureTime.HasValue && viewModel.DepartureTime != default(DateTime))
            {
                viewModel.BoardingTime = viewModel.DepartureTime.Value.Subtract(new TimeSpan(0, BoardingTimeOffsetInMin, 0));
            }

            // Each built pass is kept, in carousel order, so that PrepareData and
            // SendEmailBoardingPass can find the shown pass's entry by its place and
            // SendEmailBoardingPass can list passengers; building the same segment again adds it a
            // second time.
            _passengerSegmentBoardingPasses.Add(paxSegmentBoardingPass);

            return viewModel;
        }

        protected override string GetStationDisplayText(string station)
        {
            // Gives an empty string when the database manager, the station or its display name is
            // missing.
            return DatabaseManager.Instance?.GetStationByIATACode(station)?.DisplayName ?? string.Empty;
        }

        #endregion Private Methods
    }
}
