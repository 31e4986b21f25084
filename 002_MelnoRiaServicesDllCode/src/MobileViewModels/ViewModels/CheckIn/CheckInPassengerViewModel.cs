/*
 * Backs one passenger row on a check-in screen. It finds the passenger by PassengerKey in the
 * shared booking's passenger list, and a toggle marks whether that passenger is chosen for
 * check-in. Toggling adds or removes the key in CheckInManager's PassengerKeys, or puts it in
 * PassengersWithoutDocument when a travel document is required and no passport is on file. It then
 * sends an UpdateCheckInDetailsButton message. PassengerKey must be set before the passenger or
 * the toggle logic are used. Init must run before the travel-document command exists.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Prism.Commands;
using Prism.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Constants;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels.CheckIn
{
    public class CheckInPassengerViewModel : BaseViewModel, ICheckInPassengerViewModel
    {
        #region Private Variables

        private bool _isCheckedIn;
        private bool _isTravelDocRequired;
        /// <summary>
        /// Backing field for PassengerKey, despite its name.
        /// </summary>
        private string _passengerNumber;
        private bool _isSwitchToggled;
        private ICommand _navigateToTravelDocumentCommand;
        private bool _isShowDocuments;

        #endregion

        public CheckInPassengerViewModel() : base(false, false)
        {
        }

        #region Public Properties and Commands

        /// <summary>
        /// Looked up again on every read, so it follows the current booking list. It returns the
        /// first passenger whose key matches, or null when none does. The setter discards any
        /// value.
        /// </summary>
        public virtual Passenger Passenger
        {
            get
            {
                var passenger = BookingManager.Instance.PassengersModel.Passengers.FirstOrDefault(pax => pax.PassengerKey.Equals(this.PassengerKey));
                if (passenger != null)
                {
                    return passenger;
                }
                return null;
            }
            private set { }
        }

        public virtual string PassengerKey
        {
            get => _passengerNumber;
            set => SetObservableProperty(ref _passengerNumber, value);
        }

        public virtual bool IsCheckedIn
        {
            get => _isCheckedIn;
            set => SetObservableProperty(ref _isCheckedIn, value);
        }

        public virtual bool IsTravelDocRequired
        {
            get => _isTravelDocRequired;
            set => SetObservableProperty(ref _isTravelDocRequired, value);
        }

        /// <summary>
        /// True when any of the passenger's travel documents carries the passport type code. It
        /// reads Passenger without a null check, so PassengerKey must match a booked passenger
        /// first.
        /// </summary>
        public virtual bool HasTravelDocument
        {
            get => Passenger.TravelDocuments.Items.Exists(o => o.DocTypeCode == TravelDocumentTypeCodes.PassportCode);
            private set { }
        }

        public virtual bool HasRestrictedSsr { get; set; }

        #endregion

        public virtual bool IsSwitchToggled
        {
            get => _isSwitchToggled;
            // Passes the parameterless UpdateCheckinManager to SetObservableProperty as its
            // callback, so the check-in lists are updated from the bound toggle.
            set => SetObservableProperty(ref _isSwitchToggled, value, () => UpdateCheckinManager());
        }

        public virtual ICommand NavigateToTravelDocumentCommand
        {
            get => _navigateToTravelDocumentCommand;
            set => SetObservableProperty(ref _navigateToTravelDocumentCommand, value);
        }

        public virtual bool IsShowDocuments
        {
            get => _isShowDocuments;
            set => SetObservableProperty(ref _isShowDocuments, value);
        }

        #region Public Methods

        public bool HasRestrictions { get; set; }

        /// <summary>
        /// Control-driven variant: it shows or hides the add/edit button directly and bounces it
        /// when shown. Unlike the parameterless overload, its final message carries whether the
        /// check-in button should be enabled.
        /// </summary>
        public virtual async Task UpdateCheckinManager(Switch switchObject, Button addEditButton)
        {
            string passengerKey = Passenger?.PassengerKey;

            // With no document required, only PassengerKeys changes. The message is sent without
            // an enabled flag, and the method stops here.
            if (!IsTravelDocRequired)
            {
                if (switchObject.IsToggled)
                {
                    CheckInManager.Instance.PassengerKeys.Add(passengerKey);
                }
                else
                {
                    CheckInManager.Instance.PassengerKeys.Remove(passengerKey);
                }

                MessagingCenterWrapper.SendOnMainThread(this, MessagingCenterCodes.UpdateCheckInDetailsButton);
                return;
            }

            if (switchObject.IsToggled)
            {
                addEditButton.IsVisible = true;
                await UIHelper.BounceViewComponent(addEditButton);

                // A passenger with a passport counts as ready for check-in. Without one, the key
                // goes to PassengersWithoutDocument, which holds the button disabled until that
                // list is empty.
                if (HasTravelDocument)
                {
                    CheckInManager.Instance.PassengerKeys.Add(passengerKey);
                }
                else if (IsTravelDocRequired)
                {
                    CheckInManager.Instance.PassengersWithoutDocument.Add(passengerKey);
                }
            }
            else
            {
                addEditButton.IsVisible = false;

                // On untoggle, the key leaves PassengerKeys. It is removed from
                // PassengersWithoutDocument only when there is still no passport.
                if (CheckInManager.Instance.PassengerKeys.Contains(passengerKey))
                {
                    CheckInManager.Instance.PassengerKeys.Remove(passengerKey);
                }

                if (!HasTravelDocument)
                {
                    CheckInManager.Instance.PassengersWithoutDocument.Remove(passengerKey);
                }
            }

            // Enabled only when someone is selected and nobody selected lacks a document. For
            // example, 2 keys and 0 without a document gives true; 2 keys and 1 without a document
            // gives false.
            var isEnabled = CheckInManager.Instance.PassengerKeys.Count > 0 && CheckInManager.Instance.PassengersWithoutDocument.Count < 1;
            MessagingCenterWrapper.SendOnMainThread(this, Constants.MessagingCenterCodes.UpdateCheckInDetailsButton, isEnabled);
        }

        /// <summary>
        /// Binding-driven twin of the control-based overload. It reads IsSwitchToggled and sets
        /// IsShowDocuments for the view instead of touching controls. Its message never includes an
        /// enabled value.
        /// </summary>
        public virtual void UpdateCheckinManager()
        {
            string passengerKey = Passenger?.PassengerKey;

            if (!IsTravelDocRequired)
            {
                if (IsSwitchToggled)
                {
                    CheckInManager.Instance.PassengerKeys.Add(passengerKey);
                }
                else
                {
                    CheckInManager.Instance.PassengerKeys.Remove(passengerKey);
                }

                MessagingCenterWrapper.SendOnMainThread(this, MessagingCenterCodes.UpdateCheckInDetailsButton);
                return;
            }

            if (IsSwitchToggled)
            {
                IsShowDocuments = true;

                if (HasTravelDocument)
                {
                    CheckInManager.Instance.PassengerKeys.Add(passengerKey);
                }
                else if (IsTravelDocRequired)
                {
                    CheckInManager.Instance.PassengersWithoutDocument.Add(passengerKey);
                }
            }
            else
            {
                IsShowDocuments = false;

                if (CheckInManager.Instance.PassengerKeys.Contains(passengerKey))
                {
                    CheckInManager.Instance.PassengerKeys.Remove(passengerKey);
                }

                if (!HasTravelDocument)
                {
                    CheckInManager.Instance.PassengersWithoutDocument.Remove(passengerKey);
                }
            }

            MessagingCenterWrapper.SendOnMainThread(this, Constants.MessagingCenterCodes.UpdateCheckInDetailsButton);
        }

        /// <summary>
        /// The parameterless form is the one the command binds to. It opens the document page for
        /// this row's own passenger.
        /// </summary>
        public virtual void NavigateToTravelDocument() => navigateToTravelDocument();
        public virtual void NavigateToTravelDocument(string passengerKey) => navigateToTravelDocument(passengerKey);

        /// <summary>
        /// Declared async void, so callers cannot await the navigation or catch its exceptions. It
        /// resolves a fresh travel-document page and gives its view model the passenger, but only
        /// if the binding context implements ITravelDocumentViewModel. It then pushes the page
        /// without animation.
        /// </summary>
        private async void navigateToTravelDocument(string passengerKey = "")
        {
            var travelDocPage = DependencyService.Get<ITravelDocumentPage>(DependencyFetchTarget.NewInstance);
            var travelDocviewModel = travelDocPage?.BindingContext as ITravelDocumentViewModel;
            Passenger passenger = getPassengerModel(passengerKey);

            if (travelDocviewModel != null)
                travelDocviewModel.SetPassenger(passenger);

            // The casts require the application's main page to be a MasterDetailRootPage and the
            // resolved page to be a Page.
            await ((MasterDetailRootPage)Application.Current.MainPage).Detail.Navigation.PushSingleAsync((Page)travelDocPage, false);
        }

        private Passenger getPassengerModel(string passengerKey = "")
        {
            // A null or empty key falls back to this row's passenger. For example, "" resolves to
            // Passenger?.PassengerKey, while "P2" looks up the passenger keyed "P2".
            string paxKey = string.IsNullOrEmpty(passengerKey) ? Passenger?.PassengerKey : passengerKey;
            return BookingManager.Instance.PassengersModel.Passengers.FirstOrDefault(x => x.PassengerKey == paxKey);
        }
        #endregion

        #region Initialisation
        public override void Init()
        {
            base.Init();
            // Until Init runs, NavigateToTravelDocumentCommand is null. The Command wraps the
            // parameterless NavigateToTravelDocument.
            NavigateToTravelDocumentCommand = new Command(NavigateToTravelDocument);
        }
        #endregion
    }
}
