/*
 * Drives an insurance add-on offered inside a booking hub. InitializeInsurance must run first: it
 * stores the hub, loads the first quote and any insurance already bought, and pre-fills the
 * contact fields and country list. Ticking the terms box checks those contact fields, writes them
 * to the shared booking contact, and then buys the insurance. Unticking the box, deselecting the
 * insurance, or a false "InsuranceRemove" message removes it. While a purchase or removal runs,
 * the hub's IsBusy is set, and CanContinue tells the hub whether it may move on.
 */
namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    #region Using Namespaces.
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Input;

    using global::MelnoRia.Services.DllCode.MobileServices.Models;
    using global::MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
    using global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
    using global::MelnoRia.Services.DllCode.ViewAbstractions;
    using global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
    using global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
    using global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
    using global::MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
    using Plugin.Vibrate;
    using Xamarin.Forms;
    using Quabevik.MelnoRia.Services.Helpers;
    using Quabevik.MelnoRia.ViewModels.Managers;
    using global::MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
    using Quabevik.MelnoRia.Services.Services;
    using Country = global::MelnoRia.Services.DllCode.MobileServices.Models.Country;

    #endregion
    public class GoInsuranceHubViewModel : HubViewModel, Interfaces.IGoInsuranceHubViewModel
    {
        #region Fields
        /// <summary>
        /// Resolved once in the constructor and used to look up the validation warning texts by
        /// key.
        /// </summary>
        private IResources _goResources;

        private bool _isInsuranceAvailable;

        private bool _isInsurancePurchased;
        /// <summary>
        /// Starts true, so the insurance is offered as chosen until the user deselects it.
        /// </summary>
        private bool _isInsuranceSelected = true;

        private bool _isInsuranceTermsAndConditionsAccepted;

        private string _insuranceName;

        private double? _insurancePrice;

        private string _insuranceDescription;

        private string _insuranceStreetAddress;

        private string _insuranceCity;

        private string _insurancePostalCode;

        private int _insuranceSelecteCountryIndex;

        private string _insuranceSelecteCountryCode;

        private string _insuranceEmail;

        private bool _insuranceEmailEnabled;

        private bool _isEmailValid;

        private bool _isInsuranceExpandedComponentVisible;

        private List<ICountryViewModel> _countries;


        private ICommand _proceedToInsuranceTermsAndConditions;

        private bool _isInsuranceVisible = true;

        /// <summary>
        /// Starts true and is cleared only when the insurance is first deselected, so vibration
        /// stays silent until the user has made a choice.
        /// </summary>
        private bool _initialization = true;

      

        #endregion

        

        /// <summary>
        /// Set by InitializeInsurance and used afterwards to toggle the hub's busy state and
        /// refresh its button. The setters and handlers that dereference it expect it to be set
        /// already.
        /// </summary>
        protected IHubViewModel GoHubInstance { get; set; }
        public bool IsInitialized { get; set; }

        /// <summary>
        /// The condition reduces to one blocking case: insurance is available and selected but the
        /// terms are not accepted. For example, available=true, selected=true, accepted=false
        /// returns false; making any one of the first two false, or accepting, returns true.
        /// </summary>
        public override bool CanContinue()
        {
            if ((IsInsuranceAvailable && IsInsuranceSelected && IsInsuranceTermsAndConditionsAccepted) || (!IsInsuranceAvailable || !IsInsuranceSelected))
            {
                return true;
            }
            return false;

        }

        #region Properties

        public bool IsInsurancePurchased
        {
            get => _isInsurancePurchased;

            set
            {
                // ProceedCommandCanExecute is cast to Command and executed after each change, so
                // it has to be assigned before this setter or the ones below run.
                SetObservableProperty(ref _isInsurancePurchased, value);
                ((Command)ProceedCommandCanExecute).Execute(null);
            }
        }


        public bool Initialization

        {
            get => _initialization;
            set => SetObservableProperty(ref _initialization, value);
        }

        public bool IsInsuranceSelected
        {
            get => _isInsuranceSelected;

            set
            {
                // Deselecting also clears the terms acceptance, which runs the removal path of
                // UpdatetheInsurance. It also writes the field directly, so Initialization changes
                // without raising a notification.
                SetObservableProperty(ref _isInsuranceSelected, value, onChanged: () =>
                 {
                     if (!value)
                     {
                         IsInsuranceTermsAndConditionsAccepted = false;
                         _initialization = false;
                     }
                     IsInsuranceExpandedComponentVisible = value;
                     if (!Initialization)
                     {
                         // The 70 ms pulse is given only for toggles made after initialization has
                         // ended.
                         CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(70));
                     }
                 });
                ((Command)ProceedCommandCanExecute).Execute(null);
                // This dereferences GoHubInstance without a null check, so the hub must be set
                // before IsInsuranceSelected is assigned.
                GoHubInstance.UpdateButtonTextAndAction();
            }
        }

        public bool IsInsuranceAvailable
        {
            get => _isInsuranceAvailable;

            set
            {
                // The expanded section is opened before the flag is stored. Setting false leaves
                // the section's visibility as it was.
                if (value)
                {
                    IsInsuranceExpandedComponentVisible = true;
                }
                SetObservableProperty(ref _isInsuranceAvailable, value);
                ((Command)ProceedCommandCanExecute).Execute(null);
            }
        }

        public bool IsInsuranceExpandedComponentVisible
        {
            get => _isInsuranceExpandedComponentVisible;

            set => SetObservableProperty(ref _isInsuranceExpandedComponentVisible, value);
        }


        public string InsuranceName
        {
            get => _insuranceName;
            set => SetObservableProperty(ref _insuranceName, value);
        }

        public double? InsurancePrice
        {
            get => _insurancePrice;

            set => SetObservableProperty(ref _insurancePrice, value);
        }

        /// <summary>
        /// Read from the booking manager's availability on every access rather than stored.
        /// </summary>
        public string Currency => BookingManager.Instance.Availability.BookingCurrencyCode;
        public string InsuranceDescription
        {
            get => _insuranceDescription;

            set => SetObservableProperty(ref _insuranceDescription, value);
        }
        /// <summary>
        /// Shares the backing field with InsuranceDescription, so both names read and write the
        /// same text.
        /// </summary>
        public string InsuranceDes
        {
            get => _insuranceDescription;

            set => SetObservableProperty(ref _insuranceDescription, value);
        }


        public virtual bool IsInsuranceVisible
        {
            get => _isInsuranceVisible;

            set => SetObservableProperty(ref _isInsuranceVisible, value);
        }

        public ICommand FetchInsuranceOptionsCommand { get; set; }



        public ICommand ProceedCommandCanExecute { get; set; }

        public ICommand ProceedToInsuranceTermsAndConditions
        {
            get => _proceedToInsuranceTermsAndConditions;

            set => SetObservableProperty(ref _proceedToInsuranceTermsAndConditions, value);
        }

        #endregion

        public GoInsuranceHubViewModel()
        {
            // The section is hidden when the helper reports an international source station for
            // the trip.
            _isInsuranceVisible = !GoHelper.CheckSourceStationIsInternationalinTripForInsurance();
            //Commands
            ProceedToInsuranceTermsAndConditions = new Command(proceedToTermsAndConditions, () => !IsBusy);
            // Can run only while the view model is idle and insurance is available.
            FetchInsuranceOptionsCommand = new Command(FetchInsuranceOptions, () => !IsBusy && IsInsuranceAvailable);
            PropertyChanged += GoInsuranceHubViewModel_PropertyChanged;
            InsuranceDescription = AppResources.InsuranceProtectYourTrip;
            _goResources =
                   DependencyService.Get<IResources>();
            // Removing any earlier subscription for this instance before subscribing keeps the
            // handler registered once.
            MessagingCenter.Unsubscribe<PricingDetailItemViewModel, bool>(this, "InsuranceRemove");
            MessagingCenter.Subscribe<PricingDetailItemViewModel, bool>(this, "InsuranceRemove", (sender, status) =>
            {
                try
                {
                    // Only a false status acts. It withdraws acceptance, which purges the
                    // insurance through the setter, and records the removal on the shared resource
                    // manager.
                    if (!status)
                    {
                       
                        IsInsuranceTermsAndConditionsAccepted = status;
                        GoResourceManager.GoInstance.InsuranceRemoved = true;
                    }
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }
            });

        }

        public override async void FetchInsuranceOptions()
        {
            // A fetch requested while busy is ignored. Exceptions raised by the base fetch are
            // reported rather than rethrown.
            if(!IsBusy)
            {
                try
                {
                    base.FetchInsuranceOptions();
                }
                catch(Exception e)
                {
                    GoAppCenter.Instance.SendException(e);
                }
            }
        }

        public string InsuranceStreetAddress
        {
            get => _insuranceStreetAddress;
            set => SetObservableProperty(ref _insuranceStreetAddress, value);
        }

        public string InsuranceCity
        {
            get => _insuranceCity;
            set => SetObservableProperty(ref _insuranceCity, value);
        }

        public string InsurancePostalCode
        {
            get => _insurancePostalCode;
            set => SetObservableProperty(ref _insurancePostalCode, value);
        }

        /// <summary>
        /// Changing the index also updates the country code. This happens only when the country
        /// list has been built and the index is non-negative, so -1 leaves the code as it was.
        /// </summary>
        public int InsuranceSelectedCountryIndex
        {
            get => _insuranceSelecteCountryIndex;

            set
            {
                SetObservableProperty(ref _insuranceSelecteCountryIndex, value);

                if (_countries != null &&
                    _countries.Count > 0 &&
                    InsuranceSelectedCountryIndex >= 0)
                {
                    InsuranceSelectedCountryCode = _countries[InsuranceSelectedCountryIndex]?.Code;
                }
            }
        }

        public string InsuranceSelectedCountryCode
        {
            get => _insuranceSelecteCountryCode;

            set => SetObservableProperty(ref _insuranceSelecteCountryCode, value);
        }

        public string InsuranceEmail
        {
            get => _insuranceEmail;

            set => SetObservableProperty(ref _insuranceEmail, value);
        }

        public bool InsuranceEmailEnabled
        {
            get => _insuranceEmailEnabled;
            set => SetObservableProperty(ref _insuranceEmailEnabled, value);
        }

        #region Validations for the Insurance 
        /// <summary>
        /// The checks run in a fixed order and return the first warning found: street, city, postal
        /// code, country, then email. An empty string means every check passed, and the acceptance
        /// setter compares against exactly that.
        /// </summary>
        public string InsuranceContactsValidationMessage
        {

            get
            {
                if (!IsStreetAddressValid)
                {
                    return _goResources.GetString("StreetWarning");
                }

                if (!IsCityValid)
                {
                    return _goResources.GetString("CityWarning");
                }

                if (!IsPostalCodeValid)
                {
                    return _goResources.GetString("PostalWarning");
                }

                if (!IsCountryValid)
                {
                    return _goResources.GetString("CountryHUBWarning");
                }

                if (!IsEmailValid)
                {
                    return _goResources.GetString("EmailWarning");
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// A stored flag, not computed from InsuranceEmail. InitializeInsurance sets it to true
        /// when the booking contact already has an email.
        /// </summary>
        public bool IsEmailValid
        {
            get => _isEmailValid;

            set => SetObservableProperty(ref _isEmailValid, value);
        }

        public bool IsCityValid => !string.IsNullOrWhiteSpace(InsuranceCity);

        /// <summary>
        /// Unlike the other checks, which use IsNullOrWhiteSpace, this uses IsNullOrEmpty, so a
        /// whitespace-only country code counts as valid.
        /// </summary>
        public bool IsCountryValid => !string.IsNullOrEmpty(InsuranceSelectedCountryCode);

        public bool IsPostalCodeValid => !string.IsNullOrWhiteSpace(InsurancePostalCode);

        public bool IsStreetAddressValid => !string.IsNullOrWhiteSpace(InsuranceStreetAddress);

        #endregion

        private async void proceedToTermsAndConditions()
        {
        }

        private async void GoInsuranceHubViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only changes to the selection are handled, and only after InitializeInsurance has
            // supplied the hub.
            if (e.PropertyName == nameof(IsInsuranceSelected))
            {
                if (GoHubInstance != null)
                {
                    await processInsurancePurchaseChange();
                }
            }
        }

        private async Task processInsurancePurchaseChange()
        {
            try
            {
                GoHubInstance.IsBusy = true;
                // Removal happens only when insurance was bought and is now deselected. Selecting
                // it again does not buy anything here; buying waits for the terms to be accepted.
                if (IsInsurancePurchased && !IsInsuranceSelected)
                {
                    await GoInsuranceManager.Instance.PurgeInsurance();
                    IsInsurancePurchased = false;
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            // Clearing busy sits after the try/catch, so the hub is released even when the purge
            // throws.
            GoHubInstance.IsBusy = false;
        }


        public bool IsInsuranceTermsAndConditionsAccepted
        {
            get => _isInsuranceTermsAndConditionsAccepted;

            set
            {
                // The message is computed before the value is applied, so acceptance is checked
                // against the contact fields as they are at that moment.
                var validationmessage = InsuranceContactsValidationMessage;
                if (value && validationmessage!=string.Empty)
                {
                    //I have put this condion to avoid the accept of setting the property...
                    var goResources =DependencyService.Get<IResources>();
                    ToastManager.Instance.ShowToast(new Toast()
                    { Title = goResources.GetString("InsuranceText"), Type = Plugin.Toasts.ToastNotificationType.Info, Description = validationmessage });
                    // Storing the requested true and then false makes two changes, so a bound
                    // switch that the user just turned on is flipped back off after the toast.
                    SetObservableProperty(ref _isInsuranceTermsAndConditionsAccepted, value);
                    SetObservableProperty(ref _isInsuranceTermsAndConditionsAccepted, !value);
                } 
                else
                {
                    SetObservableProperty(ref _isInsuranceTermsAndConditionsAccepted, value);
                    ((Command)ProceedCommandCanExecute).Execute(null);
                    // Every accepted change goes on to buy or remove. Because this method is async
                    // void, the setter returns before that work completes.
                    UpdatetheInsurance(value);
                }
               
            }
        }
        public async void UpdatetheInsurance(bool sell)
        {
            try
            {
                if (sell)
                {
                    // A sale needs insurance that is available, selected and not yet bought. In
                    // any other state, accepting changes nothing on the booking.
                    if (IsInsuranceAvailable && !IsInsurancePurchased && IsInsuranceSelected)
                    {
                        GoHubInstance.IsBusy = true;
                        // The contact details are saved before the purchase. If saving fails, the
                        // purchase is skipped, busy is cleared and an error toast is shown from
                        // the result.
                        var res = await UpdateBookingContactDetails();
                        if (res.DidSucceed)
                        {
                            await GoInsuranceManager.Instance.PurchaseInsurance(null, null);
                            IsInsurancePurchased = true;
                        }
                        else
                        {
                            GoHubInstance.IsBusy = false;
                            Toast.GenerateStandardErrorToast(res);
                            return;
                        }
                         GoHubInstance.IsBusy = false;
                    }
                }
                else
                {
                    // The inner finally clears busy even when the purge throws. The outer catch
                    // then reports the exception.
                    try
                    {
                        GoHubInstance.IsBusy = true;
                        await GoInsuranceManager.Instance.PurgeInsurance();
                        IsInsurancePurchased = false;
                    }
                    finally
                    {
                        GoHubInstance.IsBusy = false;
                    }
                }
            }
            catch(Exception e)
            {
                GoAppCenter.Instance.SendException(e);
            }
        }

        public virtual async Task InitializeInsurance(IHubViewModel goHubInstance)
        {
            GoHubInstance = goHubInstance;
            GoHubInstance.IsBusy = true;
           
            // Only the first quote returned is used. A null or empty quote list leaves insurance
            // unavailable.
            var insurance = (await GoInsuranceManager.Instance.GetQuote())?.FirstOrDefault();
            if (GoInsuranceManager.InsurancePreCheck() && insurance!=null)
            {
                GoInsuranceManager.Instance.RetrievePurchasedInsurance();
                var selectedinusurance = GoInsuranceManager.Instance.BookingAddOnsInsurance?.FirstOrDefault();
                // Insurance already on the booking counts as purchased. In that case it is not
                // marked available, so the price, name and contact pre-fill below are skipped.
                IsInsurancePurchased = selectedinusurance != null;
                if (!IsInsurancePurchased)
                    IsInsuranceAvailable = true;

                if (IsInsuranceAvailable) {
                    // The price and name come from the first variation's first catalog entry.
                    InsurancePrice = insurance?.ProductVariations?.First()?.Catalog?.First()?.Amounts?.EstimatedPrice;
                    InsuranceName = insurance?.ProductVariations?.First()?.Catalog?.First()?.Descriptions?.ShortProperty;
                    // Appends " at <currency> <price>" to the text shared with
                    // InsuranceDescription. Each call of this method appends again.
                    InsuranceDes = InsuranceDes + "  at " + Currency + " " + InsurancePrice;
                    IsInsuranceSelected = true;
                } 
            }
            await BookingService.Instance.RetrieveInStateBooking();
           
            if (IsInsuranceAvailable)
            {
                try
                {
                    InsuranceStreetAddress = UserManager.Instance.Profile?.Person?.HomeAddress?.Address?.AddressLine1;
                    InsuranceCity = UserManager.Instance.Profile?.Person?.HomeAddress?.Address?.City;

                    InsurancePostalCode = UserManager.Instance.Profile?.Person?.HomeAddress?.Address?.PostalCode;

                    initializeCountries();

                    var countryCode = UserManager.Instance.Profile?.Person?.HomeAddress?.Address?.CountryCode;

                    InsuranceSelectedCountryCode = countryCode;

                    // A missing profile code is null, which is not equal to string.Empty, so
                    // FindIndex still runs. FindIndex returns -1 when no country matches, and the
                    // setter then leaves the code as it was.
                    InsuranceSelectedCountryIndex =
                        countryCode != string.Empty
                            ? _countries.FindIndex(c => c.Code == countryCode)
                            : -1;


                    InsuranceEmail = BookingManager.Instance.BookingContact?.EmailAddress ?? string.Empty;

                    // With no email on the booking contact, the field is opened for typing. An
                    // existing email is locked and treated as valid.
                    if (string.IsNullOrWhiteSpace(InsuranceEmail))
                    {
                        InsuranceEmailEnabled = true;
                    }
                    else
                    {
                        InsuranceEmailEnabled = false;
                        IsEmailValid = true;
                    }


                }
                catch (Exception e) {
                    GoAppCenter.Instance.SendException(e);
                }
            }

            // Reached only if nothing above throws outside the inner try. Only then are
            // IsInitialized set and busy cleared.
            IsInitialized = true;
            GoHubInstance.IsBusy = false;
        }



        private void initializeCountries()
        {

            var mapper = DependencyService.Get<IClassMapping>();

            _countries = new List<ICountryViewModel>();
            var resourcecountries = new List<Country>();
           
            // When the helper reports Indian-national visibility, the list is narrowed to entries
            // whose code is "IN".
            if (GoHelper.IndianNationalVisiblilty())
            {
              resourcecountries = ResourcesManager.Instance.CountriesOrderedByName.Where(e => e.Code == "IN").ToList();
            }
            else
            {
                resourcecountries = ResourcesManager.Instance.CountriesOrderedByName;
            }

              
            var defaultNationality = "IN";

            // Entries with code "IN" are placed first, and the rest follow in their name order.
            // For example, [Australia, India, Japan] becomes [India, Australia, Japan].
            foreach (var country in resourcecountries.Where(x => x.Code == defaultNationality).Concat(resourcecountries.Where(y => y.Code != defaultNationality)))
            {
                _countries.Add(mapper.Map<ICountryViewModel>(country));
            }
            
        }

        /// <summary>
        /// Copies the five insurance contact fields onto the shared booking contact, so the change
        /// is visible to any other code using it, even if the service call then fails.
        /// </summary>
        public async Task<Result> UpdateBookingContactDetails()
        {
          
            BookingManager.Instance.BookingContact.AddressLine1 = InsuranceStreetAddress;
            BookingManager.Instance.BookingContact.City = InsuranceCity;
            BookingManager.Instance.BookingContact.PostalCode = InsurancePostalCode;
            BookingManager.Instance.BookingContact.CountryCode = InsuranceSelectedCountryCode;
            BookingManager.Instance.BookingContact.EmailAddress = InsuranceEmail;
            // Asks for a new instance of the passenger service to send the contact update. Only
            // the success flag is carried into the returned Result.
            var result = await DependencyService.Get<Services.Interfaces.IGoPassengerService>(DependencyFetchTarget.NewInstance).AddOrUpdatePrimaryContactAsync(BookingManager.Instance.BookingContact);

            return new Result() { DidSucceed = result.DidSucceed };
        }

    }
}
