/*
 * Drives the payment screen of a booking or check-in flow. It fills the pickers with payment
 * methods and countries, builds the card and address entry fields at runtime once a choice is
 * made, and tracks validity flags that validator behaviours write through bindings. Submitting
 * runs ProcessPayment, which checks IsComplete, sends the booking contact, builds the payment
 * model for the chosen method type, submits the payment, commits the booking and then polls the
 * payment status. The selected method, booking contact and payment live in the BookingManager
 * singleton, and login and profile data come from UserManager. The listener, field-building and
 * navigation methods all reach through View, so a view must be assigned before they run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MelnoRia.Services.DllCode.ViewAbstractions.Behaviours;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.Payments;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using static MelnoRia.Services.DllCode.MobileViewModels.Utilities.Commands;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels.CheckIn;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Plugin.Toasts;
using Xamarin.Forms;
using AppResources = MelnoRia.Services.DllCode.ViewAbstractions.AppResources;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class PaymentViewModel : BaseViewModel, IPaymentViewModel
    {
        #region Fields

        string _accountNumber;
        Country _billingCountry;
        string _city;
        string _contactNumber;
        List<Country> _countries;
        string _cvv;
        int _defaultSelectedCountry;
        int _defaultSelectedPaymentType;
        string _emailAddress;
        DateTime? _expirationDate;
        /// <summary>
        /// -1 means no month is chosen. Month indexes run from 0 to 11, and SetExpDate leaves
        /// ExpirationDate alone while this or the year index is negative.
        /// </summary>
        int _expirationMonthIndex = -1;
        int _expirationYearIndex = -1;
        bool _hasStoredAddress;
        bool _isAccountNumberValid;
        bool _isAddressComplete;
        bool _isComplete;
        bool _isCountrySelected;
        bool _isCvVandCidValid;
        bool _isEmailAddressComplete;
        bool _isPaymentCardNameValid;
        bool _isPaymentTypeComplete;
        bool _isPaymentTypeSelected;
        bool _isPostCodeComplete;
        bool _isStoredDefaultPaymentUsed;
        bool _isStreetAddressComplete;
        /// <summary>
        /// Years offered by the expiration picker, filled by Init starting from the current year;
        /// every expiration year index points into this list.
        /// </summary>
        List<int> _pickerYear = new List<int>();
        string _name;
        int _paymentAttempts;
        List<PaymentMethod> _paymentMethods;
        string _postalCode;
        int _selectedCountryIndex;
        int _selectedPaymentIndex;
        PaymentMethod _selectedPaymentMethod;
        /// <summary>
        /// Key of the stored form of payment, copied onto the card payment model;
        /// ClearStoredPaymentInfo sets it to empty.
        /// </summary>
        string _storedPaymentKey;
        string _streetAddress;
        readonly IErrorMessageService _errorMessageService;

        #endregion

        #region Properties

        /// <summary>
        /// When false, IsComplete ignores address and email, and ProcessPayment skips sending the
        /// booking contact.
        /// </summary>
        public virtual bool ShouldCollectAddressAndContact { get; set; } = true;
        public virtual ICommand ProcessPaymentAction { get; private set; }
        public virtual ICommand CardScannerTapGestureCommand { get; set; }
        public virtual List<int> PickerYears
        {
            get => _pickerYear;
            set => _pickerYear = value;
        }
        
        /// <summary>
        /// Gate for PollPaymentStatus: ProcessPayment sets it after a successful commit, polling
        /// clears it as it starts, and a decline under the attempt limit sets it again.
        /// </summary>
        public virtual bool ShouldProcessPaymentStatusResult { get; set; }

        /// <summary>
        /// The amount to pay in whole currency units, with group separators (12,345).
        /// </summary>
        public virtual string TotalWholeNumber => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:#,##0}", Math.Truncate(TotalCost));

        public virtual List<PaymentMethod> PaymentMethods
        {
            get => _paymentMethods;
            // Once the new list is stored, each method whose type is not in the supported set gets
            // the localized disabled label appended to its Name. The PaymentMethod objects
            // themselves are renamed, so the picker items built from these names and every name
            // lookup in this class see the suffixed text.
            set => SetObservableProperty(ref _paymentMethods, value, nameof(PaymentMethods), () =>
            {
                foreach (var method in _paymentMethods)
                {
                    if (!Constants.SupportedPaymentMethodTypes.Contains((PaymentMethodType)method.PaymentMethodType))
                    {
                        method.Name = $"{method.Name} ({AppResources.Disabled})";
                    }
                }
            });
        }
        public virtual List<Country> Countries
        {
            get => _countries;
            set => SetObservableProperty(ref _countries, value);
        }
        public virtual PaymentMethod SelectedPaymentMethod
        {
            // Reads from the booking manager rather than the backing field, so a method set there
            // elsewhere is seen here; the setter's callback copies the new value into the manager.
            get => BookingManager.Instance.PaymentMethod;
            set => SetObservableProperty(ref _selectedPaymentMethod, value, nameof(SelectedPaymentMethod), () =>
            {
                BookingManager.Instance.PaymentMethod = _selectedPaymentMethod;
            });
        }
        public virtual string AccountNumber
        {
            get => _accountNumber;
            set => SetObservableProperty(ref _accountNumber, value);
        }
        public virtual string CvVandCid
        {
            get => _cvv;
            set => SetObservableProperty(ref _cvv, value);
        }
        
        public virtual int ExpirationYearIndex
        {
            get => _expirationYearIndex;
            set => SetObservableProperty(ref _expirationYearIndex, value);
        }
        public virtual int ExpirationMonthIndex
        {
            get => _expirationMonthIndex;
            set => SetObservableProperty(ref _expirationMonthIndex, value);
        }
        public virtual DateTime? ExpirationDate
        {
            get => _expirationDate;
            set => SetObservableProperty(ref _expirationDate, value);
        }
        public virtual string Name
        {
            get => _name;
            set => SetObservableProperty(ref _name, value);
        }
        public virtual Country BillingCountry
        {
            get => _billingCountry;
            set => SetObservableProperty(ref _billingCountry, value);
        }
        public virtual string StreetAddress
        {
            get => _streetAddress;
            set => SetObservableProperty(ref _streetAddress, value, nameof(StreetAddress), () =>
            {
                // Keeps the street flag in step with the text, so clearing the field also makes
                // IsAddressComplete false.
                IsStreetAddressComplete = !string.IsNullOrEmpty(value);
            });
        }
        public virtual string City
        {
            get => _city;
            set => SetObservableProperty(ref _city, value);
        }
        public virtual string PostalCode
        {
            get => _postalCode;
            set => SetObservableProperty(ref _postalCode, value);
        }
        public virtual string EmailAddress
        {
            get => _emailAddress;
            set => SetObservableProperty(ref _emailAddress, value);
        }
        public virtual string ContactNumber
        {
            get => _contactNumber;
            set => SetObservableProperty(ref _contactNumber, value);
        }
        /// <summary>
        /// Count of declined payments for this view model; NotifyPaymentDecline increments it and
        /// compares it against the limit of five.
        /// </summary>
        public virtual int PaymentAttempts
        {
            get => _paymentAttempts;
            set => SetObservableProperty(ref _paymentAttempts, value);
        }
        public virtual int DefaultSelectedPaymentType
        {
            get => _defaultSelectedPaymentType;
            set => SetObservableProperty(ref _defaultSelectedPaymentType, value);
        }
        public virtual int DefaultSelectedCountry
        {
            get => _defaultSelectedCountry;
            set => SetObservableProperty(ref _defaultSelectedCountry, value);
        }
        public virtual bool IsAccountNumberValid
        {
            get => _isAccountNumberValid;
            set => SetObservableProperty(ref _isAccountNumberValid, value);
        }
        public virtual bool IsPaymentCardNameValid
        {
            get => _isPaymentCardNameValid;
            set => SetObservableProperty(ref _isPaymentCardNameValid, value);
        }
        public virtual bool IsCvVandCidValid
        {
            get => _isCvVandCidValid;
            set => SetObservableProperty(ref _isCvVandCidValid, value);
        }
        public virtual bool IsPaymentTypeSelected
        {
            get => _isPaymentTypeSelected;
            set => SetObservableProperty(ref _isPaymentTypeSelected, value);
        }
        /// <summary>
        /// Expiry counts as valid once any date exists; ProcessPayment calls SetExpDate to build
        /// that date from the pickers just before it checks completeness.
        /// </summary>
        public virtual bool IsExpiryValid => ExpirationDate.HasValue;
        public virtual bool IsPaymentTypeComplete
        {
			// Computed on every read. Card payments (external account) need the selection plus a
			// valid card number, holder name, CVV and expiry; prepaid needs only the selection;
			// every other type is never complete, so ProcessPayment stops before building a
			// payment for those types.
			get
			{
				if (SelectedPaymentMethod != null)
				{
					switch ((PaymentMethodType)SelectedPaymentMethod.PaymentMethodType)
					{
						case PaymentMethodType.ExternalAccount:
							return IsPaymentTypeSelected && IsCvVandCidValid && IsAccountNumberValid && IsPaymentCardNameValid && IsExpiryValid;
						case PaymentMethodType.PrePaid:
							return IsPaymentTypeSelected;
						default:
							return false;
					}
				}

				return false;
			}

			protected set => SetObservableProperty(ref _isPaymentTypeComplete, value);
		}
        public virtual bool IsStreetAddressComplete
        {
            get => _isStreetAddressComplete;
            set => SetObservableProperty(ref _isStreetAddressComplete, value);
        }
        public virtual bool IsCityComplete => !string.IsNullOrEmpty(City);
        public virtual bool IsPostCodeComplete
        {
            get => _isPostCodeComplete;
            set => SetObservableProperty(ref _isPostCodeComplete, value);
        }
        public virtual bool IsCountrySelected
        {
            get => _isCountrySelected;
            set => SetObservableProperty(ref _isCountrySelected, value);
        }
        public virtual bool IsAddressComplete
        {
            // All four parts must hold: IsCountrySelected is set when the address fields are
            // built, street follows its setter, city is tested directly and the post code flag
            // comes from its validator.
            get => IsCountrySelected && IsStreetAddressComplete && IsCityComplete && IsPostCodeComplete;
            set => SetObservableProperty(ref _isAddressComplete, value);
        }
        public virtual bool IsEmailAddressComplete
        {
            get => _isEmailAddressComplete;
            set => SetObservableProperty(ref _isEmailAddressComplete, value);
        }
        public virtual bool IsComplete
        {
            // Reading this property has a side effect: while address collection is on,
            // CheckCollectAddressAndContact writes a freshly built booking contact into the
            // booking manager.
            get
            {
                if (CheckCollectAddressAndContact())
                {
                    return IsPaymentTypeComplete && IsAddressComplete && IsEmailAddressComplete;
                }

                return IsPaymentTypeComplete;
            }

            private set => SetObservableProperty(ref _isComplete, value);
        }
        /// <summary>
        /// The null-conditional chain makes a missing profile, person or forms-of-payment list
        /// compare as false, so only a logged-in user with at least one stored form of payment
        /// qualifies.
        /// </summary>
        public virtual bool CanUseStoredPayment => UserManager.Instance.IsLoggedIn && UserManager.Instance.Profile?.Person?.FormsOfPayment?.Items.Count > 0;
        public virtual bool IsStoredDefaultPaymentUsed
        {
            get => _isStoredDefaultPaymentUsed;
            // Hides the scanner icon while stored details are in use; the card number and name
            // entries are then built disabled.
            set => SetObservableProperty(ref _isStoredDefaultPaymentUsed, value, nameof(IsStoredDefaultPaymentUsed), () => { IsCardScannerAvailable = !value; });
        }
        /// <summary>
        /// Bound to the country picker's SelectedIndex in AttachListenersToCountryPicker, so
        /// assigning it here moves the picker; -1 clears the selection.
        /// </summary>
        public virtual int SelectedCountryIndex
        {
            get => _selectedCountryIndex;
            set => SetObservableProperty(ref _selectedCountryIndex, value);
        }
        /// <summary>
        /// Bound to the payment picker's SelectedIndex in AttachListenersToPaymentPicker, so
        /// checkForDefaultStoredPayment and SetDataFromScanner can select a method by index; -1
        /// means none.
        /// </summary>
        public virtual int SelectedPaymentIndex
        {
            get => _selectedPaymentIndex;
            set => SetObservableProperty(ref _selectedPaymentIndex, value);
        }
        public virtual bool HasStoredAddress
        {
            get => _hasStoredAddress;
            set => SetObservableProperty(ref _hasStoredAddress, value);
        }
        public virtual string StoredPaymentKey
        {
            get => _storedPaymentKey;
            set => SetObservableProperty(ref _storedPaymentKey, value);
        }
        public virtual IPaymentPage View { get; set; }
        public virtual bool IsCardScannerAvailable
        {
            get => _isCardScannerAvailable;
            set => SetObservableProperty(ref _isCardScannerAvailable, value);
        }
        /// <summary>
        /// AttemptStoredPayment treats true as one pending skip: its next call clears the flag and
        /// returns without trying stored payment.
        /// </summary>
        protected virtual bool IsCardScannerPresented
        {
            get => _isCardScannerPresented;
            set => SetObservableProperty(ref _isCardScannerPresented, value);
        }
        bool _isCardScannerAvailable;
        bool _isCardScannerPresented;
        #endregion

        /// <summary>
        /// Resolves the error message service from the container up front. ProcessPayment is async
        /// void, so the command returns before the payment work finishes.
        /// </summary>
        public PaymentViewModel() : base(true, false)
        {
            _errorMessageService = IOCHelper.Instance.Resolve<IErrorMessageService>();
            Title = AppResources.PaymentTxt;
            ProcessPaymentAction = new Command(() =>
            {
                ProcessPayment();
            });
        }

        #region Methods
        /// <summary>
        /// Must run before the pickers are filled, because BindingContextChanged reads
        /// PaymentMethods and Countries; the -1 indexes start both pickers with nothing chosen.
        /// </summary>
        public override void Init()
        {
            PaymentMethods = BookingManager.Instance.PaymentFactoryModel.PaymentMethods;
            Countries = ResourcesManager.Instance.CountriesOrderedByName;
            ExpirationDate = null;
            SelectedPaymentIndex = -1;
            SelectedCountryIndex = -1;
            HasStoredAddress = false;
            initializePickerYears();
        }

        /// <summary>
        /// Appends MaxCreditCardYearGap consecutive years starting at the current year; a gap of 3
        /// gives this year and the next two. Years are appended to the existing list, not replacing
        /// it.
        /// </summary>
        void initializePickerYears()
        {
            for (int i = 0; i < Constants.MaxCreditCardYearGap; i++)
            {
                PickerYears.Add(DateTime.Today.Year + i);
            }
        }

        /// <summary>
        /// Only sets the stored-payment flag; the stored details themselves are loaded by
        /// UpdateStoredPaymentInfo(true).
        /// </summary>
        public virtual bool TryStoredPayment()
        {
            if (CanUseStoredPayment)
            {
                IsStoredDefaultPaymentUsed = true;
                return true;
            }

            return false;
        }
        /// <summary>
        /// True loads the default stored card, address and contact; false resets the picker
        /// indexes, expiry, address, contact and stored key.
        /// </summary>
        public virtual void UpdateStoredPaymentInfo(bool useStoredPayment)
        {
            if (useStoredPayment)
            {
                checkForDefaultStoredPayment();
            }
            else
            {
                ClearStoredPaymentInfo();
            }
        }
        /// <summary>
        /// Besides reporting whether address and contact are collected, it rebuilds the booking
        /// contact from the current fields on every call when they are, so both IsComplete and
        /// ProcessPayment refresh it.
        /// </summary>
        public virtual bool CheckCollectAddressAndContact()
        {
            if (ShouldCollectAddressAndContact)
            {
                BookingManager.Instance.BookingContact = UpdateAddressAndContact();
            }

            return ShouldCollectAddressAndContact;
        }

        /// <summary>
        /// Reloads the booking before anything else, so the remembered journey and the itinerary
        /// use the latest server state. For a logged-in user, the first check-in journey is
        /// remembered and tagged with the record locator. The itinerary message is handled by the
        /// subscription in SubscribeToNavigationEvents, which passes isPaymentPending on to the
        /// itinerary page.
        /// </summary>
        public virtual async Task OnPaymentSuccess(bool isPaymentPending)
        {
            await BookingService.Instance.RetrieveInStateBooking();

            if (UserManager.Instance.IsLoggedIn)
            {
                UserManager.Instance.RecentlyInteractedMemberJourney = BookingManager.Instance.BookingDetail?.CheckInJourneys?.FirstOrDefault()?.Journey;
                if (UserManager.Instance.RecentlyInteractedMemberJourney != null && BookingManager.Instance.BookingDetail != null)
                {
                    UserManager.Instance.RecentlyInteractedMemberJourney.RecordLocator = BookingManager.Instance.BookingDetail.RecordLocator;
                }
            }

            MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Itinerary", isPaymentPending);
            MessagingCenterWrapper.SendOnMainThread(this, "Bookings_Refresh_Required");
        }
        public virtual void ClearPaymentFields()
        {
            // Stored card details are prefilled and their entries disabled, so they are kept.
            // Otherwise the card number, CVV and name are blanked whenever the fields are rebuilt
            // for a new method.
            if (!IsStoredDefaultPaymentUsed)
            {
                AccountNumber = "";
                CvVandCid = "";
                Name = "";
            }
        }
        /// <summary>
        /// The fee is read back from the booking manager after the service call. A positive fee
        /// raises an informational toast that names the selected method, and a failed call shows
        /// the error toast. The returned flag lets PaymentTypeSelected reset the picker when the
        /// call fails.
        /// </summary>
        public virtual async Task<bool> FetchPaymentFee()
        {
            IsBusy = true;

            Result result = await PaymentService.Instance.GetPaymentTypeFee();
            if (result.DidSucceed)
            {
                PaymentFee fee = BookingManager.Instance.PaymentFee;
                if (fee.FeeAmount > 0)
                {
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Title = AppResources.PaymentFeeApplied,
                        Description = AppResources.PaymentFeeOfConcat + fee.FeeAmount.ToString() + " " + fee.CurrencyCode + AppResources.HasBeeAppliedForConcat + SelectedPaymentMethod.Name
                    });
                }
            }
            else
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
            }

            IsBusy = false;

            return result.DidSucceed;
        }
        /// <summary>
        /// Chooses a builder by the selected method's type. Each builder fills a fresh payment
        /// model, which is then stored in the booking manager.
        /// </summary>
        public virtual void ConstructBookingPaymentModel()
        {
            var bookingPayment = new MelnoRia.Services.DllCode.MobileServices.Models.Payment();

            switch ((PaymentMethodType)SelectedPaymentMethod.PaymentMethodType)
            {
                case PaymentMethodType.PrePaid:
                    UpdatePrepaidBookingPayment(bookingPayment);
                    break;
                case PaymentMethodType.ExternalAccount:
                    UpdateExternalBookingPayment(bookingPayment);
                    break;
                case PaymentMethodType.CustomerAccount:
                    UpdateCustomerAccountBookingPayment(bookingPayment);
                    break;
                case PaymentMethodType.Voucher:
                    UpdateVoucherBookingPayment(bookingPayment);
                    break;
                default:
                    ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(new Result() { ErrorCode = AppResources.PaymentMethodType, ErrorMessage = AppResources.PaymentMethodTypeNotRecognized }));
                    break;
            }

            BookingManager.Instance.BookingPayment = bookingPayment;
        }

        public virtual void AttachListenersToPaymentPicker()
        {
            // Picker indexes equal PaymentMethods indexes because BindingContextChanged fills the
            // items from that list in order. Picking an entry with the disabled text moves the
            // selection to the first method without it, which raises this event again for that
            // entry before the warning toast shows.
            View.PaymentTypePicker.SelectedIndexChanged += (object sender, EventArgs e) =>
            {
                if (View.PaymentTypePicker.SelectedIndex >= 0 && PaymentMethods[View.PaymentTypePicker.SelectedIndex].Name.Contains("Disabled"))
                {
                    for (int i = 0; i < PaymentMethods.Count; i++)
                    {
                        if (!PaymentMethods[i].Name.Contains("Disabled"))
                        {
                            View.PaymentTypePicker.SelectedIndex = i;
                            break;
                        }
                    }
                    ToastManager.Instance.ShowToast(new Toast() { Title = AppResources.PaymentType, Description = AppResources.PaymentDisabledMsg, Type = ToastNotificationType.Warning });
                }
                else
                {
                    // A valid pick clears the fields of the previous method;
                    // UpdatesFieldForPaymentType builds the new ones once the choice is handled.
                    View.PaymentDetailFields.Children.Clear();
                }

                IsPaymentTypeSelected = true;

                // Android, or stored-payment use, handles the choice immediately; otherwise the
                // iOS handler below runs it when the picker loses focus.
                if (Device.RuntimePlatform == Device.Android || IsStoredDefaultPaymentUsed)
                {
                    OnPaymentTypeSelected(sender);
                }
            };
            ((Picker)View.PaymentTypePicker).SetBinding(Picker.SelectedIndexProperty, "SelectedPaymentIndex");
            ((VisualElement)View.PaymentTypePicker).Unfocused += (object sender, FocusEventArgs e) =>
            {
                //For iOS only
                if (Device.RuntimePlatform == Device.iOS)
                {
                    OnPaymentTypeSelected(sender);
                }
            };
        }
        /// <summary>
        /// Does nothing further unless stored payment is usable. It then bounces the first stack
        /// layout among the detail fields that holds the CVV entry, matched by its StyleId, and
        /// stops at that first match.
        /// </summary>
        public virtual void AttemptStoredPayment()
        {
            if (IsCardScannerPresented)
            {
                IsCardScannerPresented = false;
                return;
            }

            TryStoredPayment();

            if (CanUseStoredPayment)
            {
                foreach (var grid in View.PaymentDetailFields.Children)
                {
                    if (grid is StackLayout paymentMethod)
                    {
                        foreach (var child in paymentMethod.Children)
                        {
                            if (child.StyleId == "CVVEntry")
                            {
                                grid.BounceViewComponent().Forget();
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The itinerary subscription always registers. The boarding-pass subscription registers
        /// only in the check-in flow and listens for messages sent by CheckInPaymentViewModel. Both
        /// push a modal page through the view's navigation, so View must be set.
        /// UnsubscribeToNavigationEvents removes them again under the same flow test.
        /// </summary>
        public virtual void SubscribeToNavigationEvents()
        {
            MessagingCenter.Subscribe<PaymentViewModel, bool>(this, "NavigateTo_Itinerary", async (vm, arg) =>
            {
                // NewInstance gives a fresh itinerary page each time, and the message argument
                // tells it whether the payment is still pending.
                var page = DependencyService.Get<IItineraryPage>(DependencyFetchTarget.NewInstance);
                page.IsPaymentPending = arg;

                await View.Navigation.PushModalAsync(new BaseNavigationPage((Page)page));
            });

            View.SubscribeToNavigationEvents();

            if (BookingManager.Instance.Flow == BookingManager.Flows.CheckIn)
            {
                MessagingCenter.Subscribe<CheckInPaymentViewModel>(this, "NavigateTo_BoardingPass", async (vm) =>
                {
                    var page = DependencyService.Get<IBoardingPassPage>();
                    await View.Navigation.PushModalAsync((Page)page);
                });
            }
        }
        public virtual void UnsubscribeToNavigationEvents()
        {
			MessagingCenter.Unsubscribe<PaymentViewModel, bool>(this, "NavigateTo_Itinerary");

            View.UnsubscribeToNavigationEvents();
            if (BookingManager.Instance.Flow == BookingManager.Flows.CheckIn)
            {
                MessagingCenter.Unsubscribe<CheckInPaymentViewModel>(this, "NavigateTo_BoardingPass");
            }
        }
        
        /// <summary>
        /// Rebuilds both pickers' items from PaymentMethods and Countries in list order; the index
        /// and name lookups elsewhere rely on item i being list entry i. Does nothing until a view
        /// is attached.
        /// </summary>
        public virtual void BindingContextChanged()
        {
            if (View == null)
            {
                return;
            }
            View.PaymentTypePicker.Items.Clear();
            foreach(var paymentMethod in PaymentMethods)
            {
                View.PaymentTypePicker.Items.Add(paymentMethod.Name);
            }
            View.CountryPicker.Items.Clear();
            foreach (var country in Countries)
            {
                View.CountryPicker.Items.Add(country.Name);
            }
        }
        /// <summary>
        /// SelectedIndexChanged always handles the choice; on iOS the handler also runs when the
        /// picker loses focus, so it can run twice there.
        /// </summary>
        public virtual void AttachListenersToCountryPicker()
        {
            View.CountryPicker.SelectedIndexChanged += (object sender, EventArgs e) =>
            {
                OnCountrySelected(sender);
            };
            ((VisualElement)View.CountryPicker).Unfocused += (object sender, FocusEventArgs e) =>
            {
                //For iOS only
                if (Device.RuntimePlatform == Device.iOS)
                {
                    OnCountrySelected(sender);
                }
            };
            ((Picker)View.CountryPicker).SetBinding(Picker.SelectedIndexProperty, "SelectedCountryIndex");

        }
        #endregion
        #region Helpers
        /// <summary>
        /// Loads the profile's default form of payment: the method and its picker index by method
        /// code, then card number, holder name, key and expiry. A method code absent from
        /// PaymentMethods gives a null method and an index of -1. Address fields are filled only
        /// when a default address with a country code exists, but email and phone are taken from
        /// the profile defaults either way.
        /// </summary>
        protected virtual void checkForDefaultStoredPayment()
        {
            if (CanUseStoredPayment)
            {
                PersonFOP defaultStoredPayment = UserManager.Instance.Profile.Person.FormsOfPayment?.Items.FirstOrDefault(p => p.Default);
                Address defaultAddress = UserManager.Instance.Profile.Person.Addresses.Items.FirstOrDefault(a => a.Default == true)?.Address;

                if (defaultStoredPayment != null)
                {
                    SelectedPaymentMethod = PaymentMethods.FirstOrDefault(p => p.PaymentMethodCode == defaultStoredPayment.PaymentMethodCode);
                    SelectedPaymentIndex = PaymentMethods.FindIndex(p => p.PaymentMethodCode == defaultStoredPayment.PaymentMethodCode);

                    AccountNumber = defaultStoredPayment.AccountNumber;
                    Name = defaultStoredPayment.AccountName;
                    StoredPaymentKey = defaultStoredPayment.Key;

                    ExpirationDate = defaultStoredPayment.Expiration;

                    if (ExpirationDate.HasValue)
                    {
                        // An expiry year outside the picker range gives -1, which leaves the year
                        // unselected; months 1 to 12 map to indexes 0 to 11, so March becomes 2.
                        int yearIndex = PickerYears.IndexOf(ExpirationDate.Value.Year);
                        ExpirationYearIndex = yearIndex >= 0 ? yearIndex : -1;
                        ExpirationMonthIndex = ExpirationDate.Value.Month - 1;
                    }

                    if (defaultAddress != null && defaultAddress.CountryCode != null)
                    {
                        Country selectedCountry = Countries.FirstOrDefault(c => c.Code == defaultAddress.CountryCode);
                        BillingCountry = selectedCountry;
                        StreetAddress = defaultAddress.AddressLine1;
                        City = defaultAddress.City;
                        PostalCode = defaultAddress.PostalCode;
                        // Countries is the same ordered list the country picker was filled from,
                        // so this index selects the matching item.
                        SelectedCountryIndex = Countries.FindIndex(c => c.Code == defaultAddress.CountryCode);

                        HasStoredAddress = true;
                    }

                    EmailAddress = UserManager.Instance.Profile.Person.EmailAddresses.Items.FirstOrDefault(e => e.Default == true)?.EmailAddress;
                    ContactNumber = UserManager.Instance.Profile.Person.PhoneNumbers.Items.FirstOrDefault(n => n.Default == true)?.Number;
                }
            }
        }
        /// <summary>
        /// Card number, holder name and CVV are not reset here; ClearPaymentFields clears those
        /// when the detail fields are rebuilt.
        /// </summary>
        protected virtual void ClearStoredPaymentInfo()
        {
            SelectedPaymentIndex = -1;
            ExpirationDate = null;
            SelectedCountryIndex = -1;
            EmailAddress = string.Empty;
            ContactNumber = string.Empty;
            StreetAddress = string.Empty;
            City = string.Empty;
            PostalCode = string.Empty;
            StoredPaymentKey = string.Empty;
            HasStoredAddress = false;
        }
        /// <summary>
        /// Runs as async void from ProcessPaymentAction, and every exit path resets IsBusy. The
        /// order matters: the expiry is built from the pickers before IsComplete is read, the
        /// contact is sent before the payment, and the booking is committed only after the payment
        /// is accepted.
        /// </summary>
        protected virtual async void ProcessPayment()
        {
            IsBusy = true;
            SetExpDate();
            if (!IsComplete)
            {
                ToastManager.Instance.ShowToast(new Toast()
                {
                    Title = AppResources.PaymentFieldsTxt,
                    Description = AppResources.CheckAllFields,
                });
                IsBusy = false;
                return;
            }

            if (CheckCollectAddressAndContact())
            {
                bool updateExistingContact = false;

                // In the booking flow, an existing primary contact is updated. A failed check that
                // carries an error message stops payment, while one without a message falls
                // through to creating a new contact. Fare-code and flight-change flows always
                // update, and any other flow creates a contact.
                switch (BookingManager.Instance.Flow)
                {
                    case BookingManager.Flows.Booking:
                        var verifyPrimaryContactExistsResult = await PaymentService.Instance.VerifyPrimaryContactExists();
                        if (verifyPrimaryContactExistsResult.DidSucceed)
                        {
                            updateExistingContact = true;
                        }
                        else if (verifyPrimaryContactExistsResult.DidSucceed == false && String.IsNullOrEmpty(verifyPrimaryContactExistsResult.ErrorMessage) == false)
                        {
                            ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(verifyPrimaryContactExistsResult));
                            IsBusy = false;
                            return;
                        }
                        break;
                    case BookingManager.Flows.AddFarecodes:
                    case BookingManager.Flows.ChangeFlight:
                        updateExistingContact = true;
                        break;
                }

                var submitBookingContactResult = await PaymentService.Instance.SubmitBookingContact(updateExistingContact);
                if (!submitBookingContactResult.DidSucceed)
                {
                    ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(submitBookingContactResult));
                    IsBusy = false;
                    return;
                }
            }

            ConstructBookingPaymentModel();

            var submitPaymentResult = await PaymentService.Instance.SubmitPayment();
            if (!submitPaymentResult.DidSucceed)
            {
                // Payment and commit failures pass through the error message service to get a
                // user-facing message before the toast is shown.
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(_errorMessageService.GetMessageAsResult(submitPaymentResult)));
                IsBusy = false;
                return;
            }

            var commitBookingResult = await BookingService.Instance.CommitBooking();
            if (!commitBookingResult.DidSucceed)
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(_errorMessageService.GetMessageAsResult(commitBookingResult)));
                IsBusy = false;
                return;
            }

            // Arms the polling gate, which PollPaymentStatus checks and then clears.
            ShouldProcessPaymentStatusResult = true;
            await PollPaymentStatus();
            IsBusy = false;
        }

        public virtual async Task PollPaymentStatus()
        {
            if (ShouldProcessPaymentStatusResult)
            {
                ShouldProcessPaymentStatusResult = false;
                IsBusy = true;
                // Runs up to eight rounds (0 through 7) and waits 3 seconds after each round that
                // settles nothing, so about 24 seconds of waiting plus the calls. Approved and
                // Declined end the loop; any other status, or a failed attachment fetch, keeps it
                // going. Running out of rounds is handled as a success with the payment still
                // pending.
                for (var pollingAttempts = 0; pollingAttempts <= 7; pollingAttempts++)
                {
                    var result = await BookingService.Instance.GetPaymentAttachments();
                    if (result.DidSucceed)
                    {
                        PaymentStatus paymentStatus = await CheckPaymentStatus();
                        switch (paymentStatus)
                        {
                            case PaymentStatus.Approved:
                                await OnPaymentSuccess(false);
                                IsBusy = false;
                                return;
                            case PaymentStatus.Declined:
                                await NotifyPaymentDecline();
                                IsBusy = false;
                                return;
                        }
                    }
                    await Task.Delay(3000);
                }

                await OnPaymentSuccess(true);
                IsBusy = false;
            }
        }

        protected virtual async Task<PaymentStatus> CheckPaymentStatus()
        {
            try
            {
                // A null response object maps to NoStatus. Any exception, including a response
                // object that cannot be cast to PaymentStatus, maps to Unkown. Neither status ends
                // polling.
                return (PaymentStatus?)(await BookingService.Instance.RetrieveBookingPayments()).ResponseObject ?? PaymentStatus.NoStatus;
            }
            catch
            {
                return PaymentStatus.Unkown;
            }
        }

		/// <summary>
		/// Reloads the booking, then counts the decline. At five or more declines, an error toast
		/// appears (its wording depends on whether this is the booking flow) and the user is sent
		/// home. From one to four, the toast shows the tries left; the second decline shows 5 - 2 =
		/// 3. The last branch runs only if the counter was below zero before the increment.
		/// </summary>
		protected virtual async Task NotifyPaymentDecline()
		{
			await BookingService.Instance.RetrieveInStateBooking();

			PaymentAttempts++;
			if (PaymentAttempts >= 5)
			{
                ShouldProcessPaymentStatusResult = false;
                ToastManager.Instance.ShowToast(new Toast()
				{
					Title = AppResources.PaymentTxt,
					Description = BookingManager.Instance.Flow == BookingManager.Flows.Booking ? AppResources.PaymentDeclined : AppResources.PaymentDeclinedShort,
					Duration = 5 ,
                    Type = ToastNotificationType.Error
                });
				NavigateHomeCommand.Execute(null);
			}
			else if (PaymentAttempts > 0 && PaymentAttempts < 5)
			{
                // Re-arms the gate so that a later PollPaymentStatus call polls again.
                ShouldProcessPaymentStatusResult = true;
                ToastManager.Instance.ShowToast(new Toast()
				{
					Title = AppResources.PaymentTxt,
					Description = AppResources.PaymentDeclinedConcat + (5 - PaymentAttempts).ToString() + " " + AppResources.AttemptsRemaining,
					Duration = 5,
                    Type = ToastNotificationType.Warning
                });
			}
			else
			{
                ShouldProcessPaymentStatusResult = true;
                ToastManager.Instance.ShowToast(new Toast()
				{
					Title = AppResources.PaymentTxt,
					Description = AppResources.PaymentDeclineCheckAllFields,
					Duration = 5,
					Type = ToastNotificationType.Warning
				});
			}
		}

        /// <summary>
        /// Builds the contact from the address and contact fields. The name comes from the first
        /// passenger and is null when there is no passenger model or list. The contact number fills
        /// both the home and work phone, and a null BillingCountry gives a null country code.
        /// </summary>
        public virtual BookingContact UpdateAddressAndContact()
        {
            return new BookingContact
            {
                AddressLine1 = StreetAddress,
                City = City,
                CountryCode = BillingCountry?.Code,
                CultureCode = "en-US",
                DistributionOption = DistributionOption.Email,
                EmailAddress = EmailAddress,
                HomePhone = ContactNumber,
                MarketingNotificationPreference = NotificationPreference.None,
                Name = BookingManager.Instance.PassengersModel?.Passengers?[0]?.Name,
                PostalCode = PostalCode,
                TypeCode = "P",
                WorkPhone = ContactNumber
            };
        }

        /// <summary>
        /// A prepaid payment carries only the method, quoted amount and currency; the amount is
        /// also sent as the AMT field, formatted with the current culture.
        /// </summary>
        protected virtual void UpdatePrepaidBookingPayment(MelnoRia.Services.DllCode.MobileServices.Models.Payment bookingPayment)
        {
            bookingPayment.PaymentMethodCode = SelectedPaymentMethod.PaymentMethodCode;
            bookingPayment.PaymentMethodType = (PaymentMethodType)SelectedPaymentMethod.PaymentMethodType;
            bookingPayment.QuotedAmount = QuotedAmount;
            bookingPayment.QuotedCurrencyCode = Currency;

            bookingPayment.PaymentFields = new List<Field>
            {
                new Field
                {
                    FieldName = "AMT",
                    FieldValue = QuotedAmount.ToString()
                }
            };
        }

        /// <summary>
        /// A card payment copies the expiry, the stored key (null or empty unless a stored card was
        /// loaded) and the card number onto the model. It also repeats amount, number, holder name,
        /// CVV and expiry as named fields. A DateTime? with no value gives an empty string, but
        /// ProcessPayment requires a date before reaching here.
        /// </summary>
        protected virtual void UpdateExternalBookingPayment(MelnoRia.Services.DllCode.MobileServices.Models.Payment bookingPayment)
        {
            bookingPayment.PaymentMethodCode = SelectedPaymentMethod.PaymentMethodCode;
            bookingPayment.PaymentMethodType = (PaymentMethodType)SelectedPaymentMethod.PaymentMethodType;
            bookingPayment.QuotedAmount = QuotedAmount;
            bookingPayment.QuotedCurrencyCode = Currency;
            bookingPayment.Expiration = ExpirationDate;
            bookingPayment.Key = StoredPaymentKey;
            bookingPayment.AccountNumber = AccountNumber;

            bookingPayment.PaymentFields = new List<Field>
            {
                new Field
                {
                    FieldName = "AMT",
                    FieldValue = QuotedAmount.ToString()
                },
                new Field
                {
                    FieldName = "ACCTNO",
                    FieldValue = AccountNumber
                },
                new Field
                {
                    FieldName = "CC::AccountHolderName",
                    FieldValue = Name
                },
                new Field
                {
                    FieldName = "CC::VerificationCode",
                    FieldValue = CvVandCid
                },
                new Field
                {
                    FieldName = "EXPDAT",
                    FieldValue = ExpirationDate.ToString()
                }
            };
        }
        protected virtual void UpdateVoucherBookingPayment(MelnoRia.Services.DllCode.MobileServices.Models.Payment bookingPayment)
        {
            throw new NotImplementedException("updateVoucherBookingPayment in PaymentViewModel is not Implemented");
        }
        protected virtual void UpdateCustomerAccountBookingPayment(MelnoRia.Services.DllCode.MobileServices.Models.Payment bookingPayment)
        {
            throw new NotImplementedException("updateCustomerAccountBookingPayment in PaymentViewModel is not Implemented");
        }
        /// <summary>
        /// Builds the first day of the chosen month and year from the picker indexes; year index 1
        /// in [Y, Y+1, ...] with month index 4 gives 1 May of Y+1. A negative or too-large year
        /// index, or a negative month index, leaves ExpirationDate as it was.
        /// </summary>
        protected virtual void SetExpDate()
        {
            if (PickerYears != null && PickerYears.Count <= ExpirationYearIndex || ExpirationYearIndex < 0 || ExpirationMonthIndex < 0)
            {
                return;
            }

            int year = PickerYears[ExpirationYearIndex];
            int month = ExpirationMonthIndex + 1;

            ExpirationDate = new DateTime(year, month, 1);
        }
        /// <summary>
        /// The sender must be a Picker. The chosen item's text is matched to a country by name, and
        /// a match becomes the billing country and rebuilds the address fields. With no selection,
        /// the address fields are cleared.
        /// </summary>
        public virtual void OnCountrySelected(object sender)
        {
            Picker picker = sender as Picker;
            if (picker.SelectedIndex >= 0)
            {
                string name = picker.Items[picker.SelectedIndex];
                foreach (Country country in Countries)
                {
                    if (name == country.Name)
                    {
                        BillingCountry = country;
                        UpdatesFieldsForAddress();
                        break;
                    }
                }
            }
            else
            {
                View.PaymentAddressDetails.Children.Clear();
            }
        }
        /// <summary>
        /// async void wrapper, so the awaitable PaymentTypeSelected can run from event handlers.
        /// </summary>
        public virtual async void OnPaymentTypeSelected(object sender)
        {
            await PaymentTypeSelected(sender);
        }
        /// <summary>
        /// A null sender or no selection does nothing. The item text is matched against
        /// PaymentMethods names, which include any disabled suffix, and then the detail fields are
        /// rebuilt. A fee is fetched only when the method has both a fee code and a method code. If
        /// that fetch fails, the picker returns to index 0, which raises SelectedIndexChanged and
        /// runs selection again.
        /// </summary>
        public virtual async Task PaymentTypeSelected(object sender)
        {
            Picker picker = sender as Picker;
            if (picker?.SelectedIndex >= 0)
            {
                string name = picker.Items[picker.SelectedIndex];
                foreach (PaymentMethod paymentMethod in PaymentMethods)
                {
                    if (name == paymentMethod.Name)
                    {
                        SelectedPaymentMethod = paymentMethod;
                    }
                }

                UpdatesFieldForPaymentType();

                if (SelectedPaymentMethod?.FeeCode != null && SelectedPaymentMethod.PaymentMethodCode != null)
                {
                    if (!await FetchPaymentFee())
                    {
                        picker.SelectedIndex = 0;
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds the payment detail fields from the selected method's field keys; only the four
        /// keys handled below produce controls, and other keys are skipped. Entries bind by
        /// property name, so the view's binding context must be this view model. Card number and
        /// holder name are disabled while stored payment is used, but the CVV entry stays editable.
        /// </summary>
        public virtual void UpdatesFieldForPaymentType()
        {
            PaymentMethod paymentMethod = SelectedPaymentMethod;
            View.PaymentDetailFields.Children?.Clear();
            ClearPaymentFields();

            foreach (var methodField in paymentMethod.PaymentMethodFields)
            {
                if (methodField.Key == "ACCTNO")
                {
                    var grid = new Grid()
                    {
                        Padding = new Thickness(0, 10, 0, 0),
                        ColumnSpacing = 8
                    };

                    grid.ColumnDefinitions.Add(new ColumnDefinition
                    {
                        Width = new GridLength(1, GridUnitType.Star)
                    });

                    grid.ColumnDefinitions.Add(new ColumnDefinition
                    {
                        Width = GridLength.Auto
                    });

                    var textField = new CustomEntry();
                    textField.SetBinding(Entry.TextProperty, "AccountNumber");
                    textField.Placeholder = methodField.Value.Name ?? "";
                    textField.HeightRequest = 40;
                    textField.Keyboard = Keyboard.Numeric;
                    textField.IsEnabled = !IsStoredDefaultPaymentUsed;

                    // Behaviours do not inherit their control's binding context, so the view's
                    // context is given directly. The validator is bound to IsAccountNumberValid,
                    // which IsPaymentTypeComplete reads.
                    var fullCardNumberValidator = new FullCardNumberValidatorBehaviour
                    {
                        BindingContext = View.BindingContext
                    };
                    fullCardNumberValidator.SetBinding(FullCardNumberValidatorBehaviour.IsValidProperty, "IsAccountNumberValid");
                    textField.Behaviors.Add(fullCardNumberValidator);
                    grid.AddChild(textField, 0, 0);

                    // The scanner icon is visible only while IsCardScannerAvailable is true, and a
                    // tap runs CardScannerTapGestureCommand.
                    var scannerImage = new Image()
                    {
                        Source = "camera.png",
                        HeightRequest = 30,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        HorizontalOptions = LayoutOptions.End
                    };

                    scannerImage.SetBinding(VisualElement.IsVisibleProperty, "IsCardScannerAvailable");

                    var tapGestureRecognizer = new TapGestureRecognizer();
                    tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "CardScannerTapGestureCommand");
                    scannerImage.GestureRecognizers.Add(tapGestureRecognizer);
                    grid.AddChild(scannerImage, 0, 1);

                    View.PaymentDetailFields.Children.Add(UIHelper.CreateSeperator());
                    View.PaymentDetailFields.Children.Add(grid);
                }
                else if (methodField.Key == "CC::VerificationCode")
                {
                    var textField = new CustomEntry();
                    textField.SetBinding(Entry.TextProperty, "CvVandCid");
                    textField.Placeholder = methodField.Value.Name ?? "";
                    textField.HeightRequest = 40;
                    textField.Keyboard = Keyboard.Numeric;
                    // This StyleId is what AttemptStoredPayment searches for when it bounces the
                    // CVV field.
                    textField.StyleId = "CVVEntry";

                    // The validator is told the card is AMEX when the method code is AX, and its
                    // result is bound to IsCvVandCidValid.
                    var cidCvvValidator = new CIDCVVValidatorBehaviour
                    {
                        BindingContext = View.BindingContext,
                        IsAMEX = paymentMethod.PaymentMethodCode == "AX"
                    };
                    cidCvvValidator.SetBinding(CIDCVVValidatorBehaviour.IsValidProperty, "IsCvVandCidValid");
                    textField.Behaviors.Add(cidCvvValidator);

                    View.PaymentDetailFields.Children.Add(UIHelper.CreateSeperator());
                    View.PaymentDetailFields.Children.Add(textField);
                }
                else if (methodField.Key == "EXPDAT")
                {
                    // A component is taken from the dependency service, and its year list binds to
                    // PickerYears, the list that the expiration year index points into.
                    ICreditCardExpirationComponent expirationGrid = DependencyService.Get<ICreditCardExpirationComponent>();
                    expirationGrid.SetYearsListBinding(nameof(PickerYears));
                    View.PaymentDetailFields.Children.Add((Xamarin.Forms.View)expirationGrid);
                }
                else if (methodField.Key == "CC::AccountHolderName")
                {
                    var textField = new CustomEntry();
                    textField.SetBinding(Entry.TextProperty, "Name");
                    textField.Placeholder = methodField.Value.Name ?? "";
                    textField.HeightRequest = 40;
                    textField.Keyboard = Keyboard.Default;
                    textField.IsEnabled = !IsStoredDefaultPaymentUsed;

                    var nameValidator = new NameValidatorBehaviour
                    {
                        BindingContext = View.BindingContext
                    };
                    nameValidator.SetBinding(NameValidatorBehaviour.IsValidProperty, "IsPaymentCardNameValid");
                    textField.Behaviors.Add(nameValidator);

                    View.PaymentDetailFields.Children.Add(UIHelper.CreateSeperator());
                    View.PaymentDetailFields.Children.Add(textField);
                }
            }
			// Chains previous and next keyboard actions through the new fields, starting from the
			// payment picker. The last navigable field then moves on to the country picker, or the
			// payment picker does so when no field was built. The first field gets focus after a
			// short delay.
			UIHelper.ConfigurePreviousAndNextActions(View.PaymentDetailFields, View.PaymentTypePicker);
			var possibleNavigatableVisualElementPaymentDetailFields = View.PaymentDetailFields.Children.LastOrDefault(x => x is INavigatableVisualElement) as INavigatableVisualElement;
			if (possibleNavigatableVisualElementPaymentDetailFields != null)
			{
                possibleNavigatableVisualElementPaymentDetailFields.NextEntry = View.CountryPicker;
			}
			else
			{
                View.PaymentTypePicker.NextEntry = View.CountryPicker;
			}

            var firstNavigatableVisualElementPaymentDetailFields = View.PaymentDetailFields.Children.FirstOrDefault(x => x is INavigatableVisualElement);
            FocusFieldWithDelay(firstNavigatableVisualElementPaymentDetailFields);
        }

        /// <summary>
        /// Waits 200 ms on a background task, then calls Focus on the main thread. The method is
        /// async void, so callers do not wait for it, and a null element is ignored.
        /// </summary>
        public virtual async void FocusFieldWithDelay(VisualElement ve)
        {
            if (ve != null)
            {
                await Task.Run(async () =>
                {
                    await Task.Delay(200);
                    Device.BeginInvokeOnMainThread(() => 
                    {
                        ve.Focus();
                    });
                });
            }
        }
        /// <summary>
        /// Marks the country as chosen, then rebuilds the street, city and postal code entries,
        /// each after a separator. Only the postal code has a validator, limited to 10 characters
        /// and bound to IsPostCodeComplete; street and city completeness come from their setter and
        /// text. Keyboard navigation runs from the country picker through these entries to the
        /// email entry, and back from the email entry.
        /// </summary>
        public virtual void UpdatesFieldsForAddress()
        {
            View.PaymentAddressDetails.Children.Clear();
            IsCountrySelected = true;

            var addressField = new CustomEntry();
            addressField.SetBinding(Entry.TextProperty, "StreetAddress");
            addressField.Placeholder = AppResources.AddressTxt;
            addressField.HeightRequest = 40;
            addressField.StyleId = "AddressEntry";
            addressField.Keyboard = Keyboard.Default;
            View.PaymentAddressDetails.Children.Add(UIHelper.CreateSeperator());
            View.PaymentAddressDetails.Children.Add(addressField);

            var cityField = new CustomEntry();
            cityField.SetBinding(Entry.TextProperty, "City");
            cityField.Placeholder = AppResources.City;
            cityField.HeightRequest = 40;
            cityField.StyleId = "CityEntry";
            cityField.Keyboard = Keyboard.Default;
            View.PaymentAddressDetails.Children.Add(UIHelper.CreateSeperator());
            View.PaymentAddressDetails.Children.Add(cityField);

            var postCodeField = new CustomEntry();
            postCodeField.SetBinding(Entry.TextProperty, "PostalCode");
            postCodeField.Placeholder = "Postal Code or Zip Code";
            postCodeField.HeightRequest = 40;
            postCodeField.Keyboard = Keyboard.Text;
            postCodeField.StyleId = "PostCodeEntry";

            var postCodeValidator = new AlphanumericValidatorBehavior
            {
                BindingContext = View.BindingContext,
                CharacterLimit = 10
            };
            postCodeValidator.SetBinding(AlphanumericValidatorBehavior.IsValidProperty, "IsPostCodeComplete");
            postCodeField.Behaviors.Add(postCodeValidator);

            View.PaymentAddressDetails.Children.Add(UIHelper.CreateSeperator());
            View.PaymentAddressDetails.Children.Add(postCodeField);

			UIHelper.ConfigurePreviousAndNextActions(View.PaymentAddressDetails, View.CountryPicker);
            var firstNavigatableVisualElementPaymentAddressDetails = View.PaymentAddressDetails.Children.FirstOrDefault(x => x is INavigatableVisualElement);
			FocusFieldWithDelay(firstNavigatableVisualElementPaymentAddressDetails);
            var lastNavigatableVisualElementPaymentAddressDetails = View.PaymentAddressDetails.Children.LastOrDefault(x => x is INavigatableVisualElement) as INavigatableVisualElement;
            lastNavigatableVisualElementPaymentAddressDetails.NextEntry = View.EmailAddressEntry;
            View.EmailAddressEntry.PreviousEntry = lastNavigatableVisualElementPaymentAddressDetails;
        }

        /// <summary>
        /// Fills the card fields from a scan result. An expiry year outside the picker gives index
        /// -1, and month 7 gives index 6. The card type must equal a method name exactly, including
        /// any disabled suffix, or the index is -1. A null result sets number and name to null and
        /// all three indexes to -1.
        /// </summary>
        protected virtual void SetDataFromScanner(CreditCardInfo cardInfo)
        {
            int expYearIndex = -1;
            int expMonthIndex = -1;
            int methodTypeIndex = -1;

            if (cardInfo?.ExpiryYear > 0 && cardInfo?.ExpiryMonth > 0)
            {
                expYearIndex = PickerYears.IndexOf(cardInfo.ExpiryYear);
                expMonthIndex = cardInfo.ExpiryMonth - 1;
            }

            if (!string.IsNullOrEmpty(cardInfo?.CardType))
            {
                methodTypeIndex = PaymentMethods.FindIndex(type => type.Name == cardInfo.CardType);
            }


            AccountNumber = cardInfo?.CardNumber;
            Name = cardInfo?.CardholderName;
            SelectedPaymentIndex = methodTypeIndex;
            ExpirationYearIndex = expYearIndex;
            ExpirationMonthIndex = expMonthIndex;
        }
        #endregion
    }
}
