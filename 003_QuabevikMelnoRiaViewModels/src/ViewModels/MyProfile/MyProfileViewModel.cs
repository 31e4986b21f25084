/*
 * Backs the member profile screen: Init shows a loading dialog, fetches offers through
 * IGoResourceService and, when any exist, starts a seven-second timer that cycles ImagePosition
 * through them. It then loads the member profile, copies it through JSON, and fills the bindable
 * fields (DOB, Gender, email, name, phone, city and country). Menu taps arrive as strings through
 * NavigateCommand and go to DashBoardNavigation, which pushes a freshly resolved page onto
 * View.Navigation or runs logout or account deletion. View must be assigned before any command
 * executes, because every navigation goes through it. State is shared with the
 * UserManager.Instance and GoResourceManager.GoInstance singletons.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using Quabevik.MelnoRia.Views;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Xamarin.Forms;
using Newtonsoft.Json;

namespace Quabevik.MelnoRia.ViewModels.ViewModels.MyProfile
{
    public class MyProfileViewModel : BaseViewModel, IMyProfileViewModel
    {
        private string _phoneNumber;
        private string _city;
        private string _country;
        private DateTime _dob;
        private string _age;
        private string _genderBoyImage;
        private string _genderFemaleImage;
        private string _name;
        private string _emailAddress;
        /// <summary>
        /// Starts as an empty UserDetails, so it is non-null before Init runs; Init replaces it
        /// with a JSON copy of the fetched profile.
        /// </summary>
        public UserDetails userDetails = new UserDetails();
        private int _gender;
        private string _countryCode;
        private IGoResourceService _goResourceService;

        /// <summary>
        /// Starts as an empty list, so ObjOffers reads non-null until Init assigns the fetched
        /// offers.
        /// </summary>
        private List<Offersdata> _objOffers = new List<Offersdata>();
        /// <summary>
        /// Public backing field; assigning it directly skips the change notification that the
        /// Option setter raises.
        /// </summary>
        public ProfileMenuList _option;

        private bool _isCountryVisible;
        private string _countryName;
        private string _addressDetails;
        /// <summary>
        /// Starts true; the offer carousel timer keeps repeating only while this stays true, so
        /// setting CurrentPage to false stops it at its next tick.
        /// </summary>
        private bool _CurrentPage = true;
        public ProfileMenuList Option
        {
            get
            {
                return _option;
            }
            set
            {
                _option = value;
                this.OnPropertyChanged("Option");
            }
        }
        /// <summary>
        /// Besides Gender itself, the setter raises both image properties, because their getters
        /// derive their file names from Gender.
        /// </summary>
        public int Gender
        {
            get
            {
                return _gender;
            }
            set
            {
                _gender = value;
                this.OnPropertyChanged(nameof(Gender));
                this.OnPropertyChanged(nameof(GenderBoyImage));
                this.OnPropertyChanged(nameof(GenderFemaleImage));
            }
        }

        /// <summary>
        /// The getter recomputes from Gender on every read: 1 gives male_white.png and any other
        /// value gives male_grey.png, so a value passed to the setter is replaced at the next read.
        /// </summary>
        public virtual string GenderBoyImage
        {
            get
            {
                _genderBoyImage = "male_grey.png";
                if (Gender == 1)
                {
                    return _genderBoyImage = "male_white.png";
                }
                return _genderBoyImage;
            }
            set
            {
                _genderBoyImage = value;
                this.OnPropertyChanged(nameof(GenderBoyImage));
            }
        }

        /// <summary>
        /// Mirrors GenderBoyImage: Gender 2 gives female_white.png and every other value gives
        /// female_grey.png, recomputed on each read.
        /// </summary>
        public virtual string GenderFemaleImage
        {
            get
            {
                _genderFemaleImage = "female_grey.png";
                if (Gender == 2)
                {
                    return _genderFemaleImage = "female_white.png";
                }
                return _genderFemaleImage;
            }
            set
            {
                _genderFemaleImage = value;
                this.OnPropertyChanged(nameof(GenderFemaleImage));
            }
        }
        public string City
        {
            get { return _city; }
            set { SetObservableProperty(ref _city, value); }
        }

        /// <summary>
        /// The age comes from the stored profile's date of birth in UserManager, not from the DOB
        /// property. When that date is null, the getter returns the last stored _age, which is null
        /// until something sets it.
        /// </summary>
        public virtual string Age
        {
            get
            {
                if (UserManager.Instance.Profile.Person.DateOfBirth != null)
                {
                    var startDate = UserManager.Instance.Profile.Person.DateOfBirth.Value;

                    // DateTime.MinValue is year 1, so adding the elapsed span lands one year past
                    // the number of whole years lived. For example, someone born 30 years and 2
                    // months ago gives year 31. This getter subtracts 1 from that year.
                    _age = ((DateTime.MinValue + (DateTime.Now - startDate)).Year - 1).ToString();
                    return _age;
                }

                return _age;
            }
            set
            {
                _age = value;
                SetObservableProperty(ref _age, value, "Age");
            }

        }

        public string Name
        {
            get { return _name; }
            set { SetObservableProperty(ref _name, value); }
        }

        public string EmailAddress
        {
            get { return _emailAddress; }
            set { SetObservableProperty(ref _emailAddress, value); }
        }

        public string EmailAddressKey { get; set; }

        public virtual DateTime DOB
        {
            get
            {
                return _dob;
            }
            set
            {
                if (value != UserManager.Instance.Profile.Person.DateOfBirth && value != this._dob)
                {
                    _age = (DateTime.MinValue + (DateTime.Now - DOB)).Year.ToString();
                    _age = (Convert.ToInt32(_age) - 1).ToString();
                }
                // After storing the new date, the callback raises Age so bound views read the
                // getter again.
                SetObservableProperty(ref this._dob, value, nameof(DOB), () =>
                {
                    this.OnPropertyChanged(nameof(Age));
                });
            }
        }

        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set { SetObservableProperty(ref _phoneNumber, value); }
        }

        public string CountryCode
        {
            get { return _countryCode; }
            set { SetObservableProperty(ref _countryCode, value); }
        }

        public bool IsCountryVisible
        {
            get { return _isCountryVisible; }
            set { SetObservableProperty(ref _isCountryVisible, value); }
        }

        public string CountryName
        {
            get { return _countryName; }
            set { SetObservableProperty(ref _countryName, value); }
        }

        public string AddressDetails
        {
            get { return _addressDetails; }
            set { SetObservableProperty(ref _addressDetails, value); }
        }

        /// <summary>
        /// Set once in the constructor to eight entries, of which only Logout is hidden.
        /// </summary>
        public ObservableCollection<ProfileMenuList> ObjTrips { get; private set; }

        /// <summary>
        /// Raises a change on every assignment, with no equality check, so the view rebinds even
        /// when the same list is assigned.
        /// </summary>
        public List<Offersdata> ObjOffers
        {
            get { return _objOffers; }
            set
            {
                _objOffers = value;
                this.OnPropertyChanged(nameof(ObjOffers));
            }
        }

        private ICommand navigateCommand;

        public ICommand NavigateCommand
        {
            get
            {
                return navigateCommand;
            }
            set
            {
                SetObservableProperty(ref navigateCommand, value, nameof(NavigateCommand));
            }
        }

        private ICommand editCommand;

        public ICommand EditCommand
        {
            get
            {
                return editCommand;
            }
            set
            {
                SetObservableProperty(ref editCommand, value, nameof(EditCommand));
            }
        }

        private ICommand offerCommand;

        public ICommand OfferCommand
        {
            get
            {
                return offerCommand;
            }
            set
            {
                SetObservableProperty(ref offerCommand, value, nameof(OfferCommand));
            }
        }

        /// <summary>
        /// Index of the offer being shown; the timer in Init keeps it between 0 and ObjOffers.Count
        /// - 1 and wraps it back to 0.
        /// </summary>
        private int _ImagePosition;
        public int ImagePosition
        {
            get
            {
                return _ImagePosition;
            }
            set
            {

                SetObservableProperty(ref _ImagePosition, value, nameof(ImagePosition));
            }
        }

        public bool CurrentPage
        {
            get
            {
                return _CurrentPage;
            }
            set
            {
                SetObservableProperty(ref _CurrentPage, value, nameof(CurrentPage));
            }


        }

        /// <summary>
        /// Builds the menu and the three commands. The commands read View only when they run, so
        /// View can be assigned after construction.
        /// </summary>
        public MyProfileViewModel() : base(false, false)
        {
            var x = UserManager.Instance.PendingProfile.Person.Gender;
            ObjTrips = new ObservableCollection<ProfileMenuList>
            {
                new ProfileMenuList{ Source = "My Future Trips", IsVisible = true },
                new ProfileMenuList{ Source = "My Past Trips", IsVisible = true },
                new ProfileMenuList{ Source = "Passenger Details", IsVisible = true },
                new ProfileMenuList{ Source = "Refreshments", IsVisible = true },
                new ProfileMenuList{ Source = "My Cards", IsVisible = true },
                new ProfileMenuList{ Source = "My Document", IsVisible = true },
                new ProfileMenuList{ Source = "Change Password", IsVisible = true },
                new ProfileMenuList{ Source = "Logout", IsVisible = false }
            };
            // The command's string parameter must equal one of the literal menu names exactly,
            // because DashBoardNavigation compares with ==; any other string does nothing.
            NavigateCommand = new Command<string>(DashBoardNavigation);
            EditCommand = new Command(async () =>
            {
                // NewInstance resolves a fresh page on each tap, so a page already on the
                // navigation stack is never pushed a second time.
                var myProfilePage = DependencyService.Get<IEditProfilePage>(DependencyFetchTarget.NewInstance);
                await View.Navigation.PushAsync((Page)myProfilePage);
            });

            // The command parameter is ignored; every execution opens a new offers page.
            OfferCommand = new Command(async (param) =>
            {
                var offerPage = DependencyService.Get<IMyOffersPage>(DependencyFetchTarget.NewInstance);
                await View.Navigation.PushAsync((Page)offerPage);
            });
        }
        private async void NavigatelstView(ProfileMenuList profileMenuList)
        {
            if (profileMenuList == null)
            {
                return;
            }
            if (profileMenuList.Source == "My Past Trips")
            {
                var myProfilePage = DependencyService.Get<IPastTripsPage>(DependencyFetchTarget.NewInstance);
                await View.Navigation.PushAsync((Page)myProfilePage);

            }
            else if (profileMenuList.Source == "My Future Trips")
            {
                await View.Navigation.PushAsync((Page)DependencyService.Get<IFutureTripsPage>(DependencyFetchTarget.NewInstance));
            }
            else if (profileMenuList.Source == "Refreshments")
            {
                var myProfilePage = DependencyService.Get<IBookingRefreshments>(DependencyFetchTarget.NewInstance);
                await View.Navigation.PushAsync((Page)myProfilePage);

            }
            else if (profileMenuList.Source == "My Cards")
            {
                var myProfilePage = DependencyService.Get<IVaultPage>(DependencyFetchTarget.NewInstance);
                await View.Navigation.PushAsync((Page)myProfilePage);

            }
            else if (profileMenuList.Source == "My Document")
            {
                var myProfilePage = DependencyService.Get<IAddMemberProfileDocumentPage>(DependencyFetchTarget.NewInstance);
                await View.Navigation.PushAsync((Page)myProfilePage);

            }
            else if (profileMenuList.Source == "Passenger Details")
            {
                if (GoResourceManager.GoInstance.UserDetails != null || UserManager.Instance.Profile.Person.Key != null)
                {
                    var myProfilePage = DependencyService.Get<IPassengerListPage>(DependencyFetchTarget.NewInstance);
                    await View.Navigation.PushAsync((Page)myProfilePage);
                }
                else
                {
                    ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast { Title = "Member Profile", Description = "Unable to fetch PassengerList", Type = Plugin.Toasts.ToastNotificationType.Info });
                }
            }
            else if (profileMenuList.Source == "My Cards")
            {
                var myProfilePage = DependencyService.Get<IVaultPage>(DependencyFetchTarget.NewInstance);
                await View.Navigation.PushAsync((Page)myProfilePage);
            }
            else if (profileMenuList.Source == "Manage Seat Preference")
            {
                var myProfilePage = DependencyService.Get<ISeatPreferencePage>(DependencyFetchTarget.NewInstance);
                await View.Navigation.PushAsync((Page)myProfilePage);
            }
            else if (profileMenuList.Source == "Change Password")
            {
                await View.Navigation.PushAsync(new ChangePasswordPage());
            }
            else if (profileMenuList.Source == "Logout")
            {
                await LogoutUser();
                Commands.NavigateHomeCommand.Execute(null);

            }
            Option = null;
        }

        /// <summary>
        /// Declared async void, so callers cannot await it. Any exception is sent to GoAppCenter,
        /// and the finally block hides the loading dialog on every path.
        /// </summary>
        public async override void Init()
        {
            base.Init();
            try
            {
                UserDialogsManager.Instance.ShowLoadingDialog("Loading");

                _goResourceService = DependencyService.Get<IGoResourceService>();

                GoResponse<OfferResponseDetails> Offers = await _goResourceService.GetOffers();
                // Each null-conditional link yields a null count, and a null compared with 0 is
                // false, so a null response, null data or null list all skip the carousel.
                if ((Offers?.data?.offersdata?.Count > 0))
                {
                    ObjOffers = Offers.data.offersdata;
                    if (ObjOffers != null && ObjOffers?.Count > 0)
                    {
                        ImagePosition = 0;
                        // Device.StartTimer repeats while the callback returns true. With 3
                        // offers, ImagePosition steps 0, 1, 2, 0 and so on every 7 seconds.
                        Device.StartTimer(TimeSpan.FromSeconds(7), () =>
                        {
                            try
                            {
                                // Using >= rather than == also resets the index to 0 if the list
                                // has shrunk below the current position.
                                if (ImagePosition >= ObjOffers.Count - 1)
                                {
                                    ImagePosition = 0;
                                }
                                else
                                {
                                    ImagePosition += 1;
                                }
                            }
                            catch (Exception ans)
                            {
                                GoAppCenter.Instance.SendException(ans);
                            }
                            return CurrentPage;
                        });
                    }

                }
                else if (Offers != null && Offers.data != null)
                {
                    // Reached only when data exists but its offer list is null or empty; the
                    // server message is shown, or the default text when that message is null. A
                    // null response or null data shows nothing.
                    ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast { Title = "My Offers", Description = Offers?.data?.message ?? "Currently, there are no offers available for you" });
                }


                // Loads the profile only after the offers step; a profile failure shows no toast
                // and leaves the fields unchanged.
                var result = await GetMemberProfile();

                if (result.DidSucceed)
                {
                    // The as cast yields null when a successful result carries something other
                    // than UserDetails, which leads to the toast in the else branch.
                    var response = result.ResponseObject as UserDetails;


                    if (response != null)
                    {
                        // Serializing and then deserializing produces a separate UserDetails
                        // object, so later changes to userDetails do not reach the object the
                        // service returned.
                        var userDetailsData = JsonConvert.SerializeObject(response);
                        userDetails = JsonConvert.DeserializeObject<UserDetails>(userDetailsData);
                        // details is read without a null check. If it is null, the exception goes
                        // to the outer catch and none of the remaining fields are filled.
                        DOB = userDetails.details.dateOfBirth;
                        Gender = userDetails.details.gender;
                        EmailAddress = userDetails?.emailAddresses?.FirstOrDefault()?.email;
                        // The email key is also written back into UserManager's profile email
                        // address after the fields below are filled.
                        EmailAddressKey = userDetails?.emailAddresses?.FirstOrDefault()?.personEmailKey;
                        Name = userDetails?.name?.first;
                        PhoneNumber = userDetails?.phoneNumbers?.FirstOrDefault()?.number;
                        string Address = String.Empty;
                        // Combines city and country code into one string: Paris and FR give "Paris
                        // | FR", only FR gives "FR", only Paris gives "Paris". Values that are
                        // empty or only whitespace count as absent.
                        Address = !string.IsNullOrEmpty(userDetails?.addresses?.FirstOrDefault()?.city) && !string.IsNullOrWhiteSpace(userDetails?.addresses?.FirstOrDefault()?.city) ? userDetails?.addresses?.FirstOrDefault()?.city : String.Empty;
                        Address += !string.IsNullOrEmpty(userDetails?.addresses?.FirstOrDefault()?.countryCode) && !string.IsNullOrWhiteSpace(userDetails?.addresses?.FirstOrDefault()?.countryCode) ? (!string.IsNullOrEmpty(Address) ? " | " : String.Empty) + userDetails?.addresses?.FirstOrDefault()?.countryCode : string.Empty;
                        // City receives the combined city and country string, not the city alone.
                        City = Address;
                        CountryCode = userDetails?.addresses?.FirstOrDefault()?.countryCode;
                        // Looks up the name by exact code match in the ordered country list; the
                        // result is null when that list is null or has no match, and empty when
                        // there is no code.
                        CountryName = !string.IsNullOrEmpty(CountryCode) ? ResourcesManager.Instance.CountriesOrderedByName?.Where(u => u.Code == CountryCode)?.FirstOrDefault()?.Name : "";
                        // The country row shows only when both the looked-up name and the combined
                        // City string are non-empty.
                        IsCountryVisible = !string.IsNullOrEmpty(CountryName) && !string.IsNullOrEmpty(City);

                        ((PersonEmailAddress)UserManager.Instance.Profile.Person.PersonalEmailAddress).Key = EmailAddressKey;

                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast { Title = "Member Profile", Description = "Memeber Profile", Type = Plugin.Toasts.ToastNotificationType.Info });

                    }
                }


                UserDialogsManager.Instance.HideLoadingDialog();
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);

            }
            finally
            {
                UserDialogsManager.Instance.HideLoadingDialog();

            }
        }

        private IMyProfilePage _view;
        public virtual IMyProfilePage View
        {
            get
            {
                return _view;
            }
            set
            {
                _view = value;
            }
        }
        /// <summary>
        /// Returns the service result when it succeeded. Otherwise it returns a new failed Result
        /// with a null ResponseObject, so callers never see the service's own failure object.
        /// </summary>
        public virtual async Task<Result> GetMemberProfile()
        {
            _goResourceService = DependencyService.Get<IGoResourceService>();
            Result response = await _goResourceService.GetMemberProfile();
            if (response.DidSucceed)
            {
                return response;
            }
            return new Result { DidSucceed = false, ResponseObject = null };
        }

        /// <summary>
        /// Runs entirely synchronously despite async. IsBusy brackets the analytics logout and
        /// GoHelper.LogoutUser, and both run before callers navigate home.
        /// </summary>
        public virtual async Task LogoutUser()
        {
            IsBusy = true;
            DependencyService.Get<INetCoreAnalytics>().Logout(string.Empty);

            GoHelper.LogoutUser();
            IsBusy = false;
        }

        /// <summary>
        /// Dispatches on the exact menu string; unmatched strings do nothing. Declared async void,
        /// so the command cannot observe its completion or its exceptions.
        /// </summary>
        private async void DashBoardNavigation(string PageType)
        {
            if (PageType == "My Past Trips")
            {
                // My Past Trips and Travel Certificate both open IPastTripsPage. Only the title
                // and visibility flags set on GoResourceManager.GoInstance differ between them, so
                // these must be set before the page is pushed.
                GoResourceManager.GoInstance.PageTitle = "Past Trips";
                GoResourceManager.GoInstance.IsPastTripViewlVisible = true;
                GoResourceManager.GoInstance.IsTravelPageVisible = false;
                GoResourceManager.GoInstance.IsGuestTravelCertVisible = false;
                var myProfilePage = DependencyService.Get<IPastTripsPage>(DependencyFetchTarget.NewInstance);
                await View.Navigation.PushAsync((Page)myProfilePage);


            }
            else if (PageType == "My Future Trips")
            {
                await View.Navigation.PushAsync((Page)DependencyService.Get<IFutureTripsPage>(DependencyFetchTarget.NewInstance));
            }
            else if (PageType == "Refreshments")
            {
                var myProfilePage = DependencyService.Get<IBookingRefreshments>(DependencyFetchTarget.NewInstance);
                await View.Navigation.PushAsync((Page)myProfilePage);

            }
            else if (PageType == "Passenger Details")
            {
                // The passenger list opens when either the shared user details or the profile
                // person's key is present; otherwise only an info toast is shown.
                if (GoResourceManager.GoInstance.UserDetails != null || UserManager.Instance.Profile.Person.Key != null)
                {
                    var myProfilePage = DependencyService.Get<IPassengerListPage>(DependencyFetchTarget.NewInstance);
                    await View.Navigation.PushAsync((Page)myProfilePage);
                }
                else
                {
                    ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast { Title = "Member Profile", Description = "Unable to fetch PassengerList", Type = Plugin.Toasts.ToastNotificationType.Info });
                }
            }
            else if (PageType == "My Cards")
            {
                var myProfilePage = DependencyService.Get<IVaultPage>(DependencyFetchTarget.NewInstance);
                await View.Navigation.PushAsync((Page)myProfilePage);

            }
            else if (PageType == "My Document")
            {
                var myProfilePage = DependencyService.Get<IAddMemberProfileDocumentPage>(DependencyFetchTarget.NewInstance);
                await View.Navigation.PushAsync((Page)myProfilePage);

            }
            else if (PageType == "Manage Seat Preference")
            {
                var myProfilePage = DependencyService.Get<ISeatPreferencePage>(DependencyFetchTarget.NewInstance);
                await View.Navigation.PushAsync((Page)myProfilePage);
            }
            else if (PageType == "Change Password")
            {
                await View.Navigation.PushAsync(new ChangePasswordPage());
            }
            else if (PageType == "Travel Certificate")
            {
                GoResourceManager.GoInstance.IsTravelPageVisible = true;
                GoResourceManager.GoInstance.IsPastTripViewlVisible = false;
                GoResourceManager.GoInstance.IsGuestTravelCertVisible = false;
                GoResourceManager.GoInstance.PageTitle = "Travel Certificate";
                var myProfilePage = DependencyService.Get<IPastTripsPage>(DependencyFetchTarget.NewInstance);
                await View.Navigation.PushAsync((Page)myProfilePage);
            }
            else if (PageType == "Logout")
            {
                // Logout completes before NavigateHomeCommand runs, so the home screen opens with
                // the session already cleared.
                await LogoutUser();
                Commands.NavigateHomeCommand.Execute(null);
            }
            else if (PageType == "Delete Account")
            {
                // DisplayAlert returns true only for Proceed; Cancel leaves the account and the
                // screen unchanged.
                if (await View.DisplayAlert("Are you sure, you want to delete your account?", "Please note, you might loose your trips and other data.", "Proceed", "Cancel"))
                {
                    IsBusy = true;
                    // On success the code shows a toast, logs out and goes home; on failure it
                    // shows a warning and the user stays on this screen. Both branches reset
                    // IsBusy.
                    if ((await UserManagerService.Instance.DeleteUser()).DidSucceed)
                    {
                        ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast { Type = Plugin.Toasts.ToastNotificationType.Success, Title = "Success", Description = "Your account is successfully deleted." });

                        await LogoutUser();
                        Commands.NavigateHomeCommand.Execute(null);
                        IsBusy = false;
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast
                        {
                            Type = Plugin.Toasts.ToastNotificationType.Warning,
                            Title = "Failure",
                            Description = "Please try again after sometime"
                        });
                        IsBusy = false;
                    }
                }
            }

        }
    }
}
